/*
 * Rebuilds a client's local database file from a recovery file in the documents directory. The
 * user enters a numeric UserID and ClientUID. Continue validates them, hides the keyboard, and, if
 * the recovery file exists, starts a background thread running unencryptFile. That method reads
 * the whole file, decompresses it, and decrypts the result with a key made from the two numbers.
 * It then writes PribeVio_{ClientUID}.db3, replacing any existing file. Progress and errors reach
 * the screen through print, which posts each message to the UI thread and scrolls the output to
 * its end.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using File = System.IO.File;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Text;

using Core.BL;
using PribeVio.AL.DataManagers;
using PribeVio.AL;
using System.Threading;
using Android.Views.InputMethods;

namespace PribeVio.Screens
{
    [Activity(Label = "Support Tools")]
    public class act_supportTools : Activity
    {
        TextView txtOutput { get { return FindViewById<TextView>(Resource.Id.txtOutput); } }

        EditText edtxtUserId { get { return FindViewById<EditText>(Resource.Id.edtxtUserId); } }

        EditText edtxtClientUid { get { return FindViewById<EditText>(Resource.Id.edtxtClientUid); } }

        Button btnContinue { get { return FindViewById<Button>(Resource.Id.btnContinue); } }

        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.act_support_tools);

            btnContinue.Click -= btnContinue_Click; //made sure no two event handlers for button
            btnContinue.Click += btnContinue_Click;

            // Makes the output view scrollable, which the ScrollTo calls in print depend on.
            txtOutput.MovementMethod = new Android.Text.Method.ScrollingMovementMethod();

        }

        void btnContinue_Click(object sender, EventArgs e)
        {
            string userId = edtxtUserId.Text.Trim();
            string clientUid = edtxtClientUid.Text.Trim();
            string filePath = Path.Combine(IC_Common_Android.DIRECTORY_DOCUMENTS, "PribeVioRecovery.dat");


            // UserID is checked first, so when both fields are empty only "UserID required" is
            // printed.
            if (string.IsNullOrEmpty(userId))
            {
                print("UserID required");
                return;
            }
            else if (string.IsNullOrEmpty(clientUid))
            {
                print("ClientUID required");
                return;
            }

            int clientUidResult = 0;
            int userIdResult = 0;
            // Both values must parse as Int32. For example, "12a" or "99999999999" fails and
            // prints the integer message.
            if (int.TryParse(clientUid, out clientUidResult) && int.TryParse(userId, out userIdResult))
            {
                try
                {
                    // Keyboard-hiding failures are ignored so the restore still proceeds.
                    InputMethodManager inputManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    edtxtClientUid.ClearFocus();
                    inputManager.HideSoftInputFromWindow(edtxtClientUid.WindowToken, 0);
                    edtxtUserId.ClearFocus();
                    inputManager.HideSoftInputFromWindow(edtxtUserId.WindowToken, 0);
                }
                catch (System.Exception) { }

                // Existence is checked on the UI thread before any background work starts.
                if (File.Exists(filePath))
                {
                    print("Creating new database file...");
                    // File I/O, decompression and decryption run off the UI thread, and print
                    // marshals their messages back.
                    Thread thread = new Thread(new ThreadStart(delegate
                    {
                        unencryptFile(userIdResult, clientUidResult, filePath);
                    }
                    ));
                    thread.Start();

                }
                else
                {
                    print("Unable to locate external database");
                }

            }
            else
            {
                print("UserID and ClientUID must be integers");
            }

        }

        private void unencryptFile(int userId, int clientUid, string sourcePath)
        {

            // Holds the decompressed output despite its name, and starts empty so it is never null
            // when decryption runs.
            byte[] compressedBytes = new byte[0];
            try { 
                // A missing or unreadable file raises an IOException, which the outer handler
                // reports.
                using (FileStream fs = new FileStream(sourcePath, FileMode.Open))
                {
                    print("begin decompression");
                    // Sizes the buffer to the whole file and fills it with a single Read call.
                    byte[] dataBytes = new byte[fs.Length];
                    fs.Read(dataBytes, 0, dataBytes.Length);


                    try
                    {
                        // Only overflow and out-of-memory failures are caught here; other
                        // exception types from decompression are not handled in this method.
                        compressedBytes = IC_Tools.DecompressMyData(dataBytes);
                    }
                    catch (System.OverflowException e)
                    {
                        print("Decompression failed...aborting");
                        return;
                    }
                    catch (System.OutOfMemoryException e)
                    {
                        print("Decompression failed...aborting");
                        return;
                    }
                    print("finished decompression");

                }

            }
            catch (System.IO.IOException e)
            {
                print("Could not open file...aborting");
                return;
            }
            catch (System.Security.SecurityException e)
            {
                print("PribeVio does not have permission to open this file");
                print("aborting...");
                return;
            }
            catch (System.UnauthorizedAccessException e)
            {
                print("PribeVio does not have permission to open this file");
                print("aborting...");
                return;
            }
            print(String.Format("creating key with UserID {0} and ClientUID {1}", userId, clientUid));
            // The key comes from the shared helper, called with ClientUID first and UserID second.
            byte[] key = IC_Common_Android.GenerateKey(clientUid, userId); ;

            print("applying key");
            byte[] dbBytes = null;
            try
            {
                dbBytes = IC_Common_Android.DecryptBytes(compressedBytes, key);
            }
            catch (System.ArgumentNullException e)
            {
                print("the encrypted byte array is null");
                print("aborting...");
                return;
            }
            catch (System.Security.Cryptography.CryptographicException e)
            {
                print("the process failed to generate a valid key");
                print("aborting...");
                return;
            }
            catch (System.InvalidOperationException e)
            {
                print("A non-compliant FIPS algorithm was found");
                print("aborting...");
                return;
            }
            // A null or empty decryption result is reported as a failure.
            if (dbBytes != null && dbBytes.Length > 0)
            {
                // Drops the decompressed buffer before the file is written.
                compressedBytes = null;

                // For example, ClientUID 15 gives PribeVio_15.db3 in the documents directory.
                string fileName = String.Format("PribeVio_{0}.db3", clientUid);
                string destFilePath = Path.Combine(IC_Common_Android.DIRECTORY_DOCUMENTS, fileName);
                try
                {
                    // An existing database file is deleted first and then written in full by
                    // WriteAllBytes.
                    if (File.Exists(destFilePath))
                    {
                        print(String.Format("file {0} already exists. File will now be overwritten",fileName) );
                        File.Delete(destFilePath);
                    }

                    print(String.Format("creating file: {0}",fileName));
                    File.WriteAllBytes(destFilePath, dbBytes);
                }
                catch (System.IO.IOException e)
                {
                    print("Could not write database file...aborting");
                    return;
                }
                catch (System.UnauthorizedAccessException e)
                {
                    print("PribeVio does not have permission to write this file");
                    print("aborting...");
                    return;
                }
                print("successfully created new database file");
                print("restore complete!");
            }
            else
            {
                print("Decryption failed...aborting");
            }

        }

        /// <summary>
        /// Parses both strings, using 0 for any that fails, and seeds Random with their sum. It
        /// appends eight digits, each random.Next() % 10, and encodes them as UTF-16, giving 16
        /// bytes.
        /// </summary>
        private static byte[] GenerateKey(string userId, string clientUid)
        {
            int userIdAsInt = 0;
            int clientUidAsInt = 0;
            int.TryParse(userId, out userIdAsInt);
            int.TryParse(clientUid, out clientUidAsInt);
            Random random = new Random(userIdAsInt + clientUidAsInt);
            StringBuilder output = new StringBuilder();
            for (int i = 0; i < 8; i++)
            {
                output.Append((random.Next() % 10).ToString());
            }
            String fileKey = output.ToString();

            byte[] encodedKey = System.Text.Encoding.Unicode.GetBytes(fileKey);
            return encodedKey;
        }

        /// <summary>
        /// Can be called from the background thread because the text update is posted with
        /// RunOnUiThread.
        /// </summary>
        private void print(String msg)
        {
            RunOnUiThread(() =>
            {
                txtOutput.Text += String.Format("\n{0}", msg);
                // Top of the line after the last minus the view height. For example, 20 lines of
                // 40 pixels in a 600-pixel view give 800 - 600 = 200, scrolling so the last line
                // sits at the bottom; zero or less keeps the view at the top.
                int scrollAmount = txtOutput.Layout.GetLineTop(txtOutput.LineCount) - txtOutput.Height;
                if (scrollAmount > 0)
                    txtOutput.ScrollTo(0, scrollAmount);
                else
                    txtOutput.ScrollTo(0, 0);
                
                Log.d("", String.Format("Scroll Amount: {0}",scrollAmount));
            });
        }

    }
}
