/*
 * Static helpers for the Android app. They derive device, folder and logged-in-user values from
 * the config and employee managers. They export the local database, encrypted with a key built
 * from the client and user IDs, together with photo attachments to external storage. They also
 * load, rotate and shrink photos, turn exceptions into toasts or dialogs, and write scrap and UTI
 * operation results into the local store. The nested classes supply the progress, alert and yes/no
 * dialogs, a spinner adapter and the navigation-drawer adapter, and these call back into the
 * static members; shared state lives in static fields such as the sync manager,
 * LastUsageHandheldDate and the alert fragment's title and message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Telephony;
using Square.Picasso;
using PribeVio.AL.DataManagers;
using Core.BL;
using Encoding = System.Text.Encoding;
using Core.BL.Contracts;
using AppExtension;
using PribeVio.Screens;

namespace PribeVio.AL
{
    public class IC_Common_Android
    {
        private const string TAG = "IC_Common_Android";
        /// <summary>
        /// Backing store for MySyncManager; it stays null until some caller assigns a manager
        /// through the setter.
        /// </summary>
        static SyncManager _syncManager;
        /// <summary>
        /// The getter returns the stored manager unchanged, so it returns null before the first
        /// assignment. The drawer's Forms In Progress action reads SleepBeforeRetry from it when
        /// AutoSync is on, so a manager must be assigned before that menu item is used.
        /// </summary>
        public static SyncManager MySyncManager
        {
            get
            {
                if (_syncManager == null)
                {
                    return null;
                }
                else
                {
                    return _syncManager;
                }
            } 
            set
            {
                _syncManager = value;
            }
        }

        /// <summary>
        /// Plain public static flags with no locking; whichever thread writes last wins, so readers
        /// on other threads may see either value.
        /// </summary>
        public static bool SyncManagerEventsSet = false;
        public static bool SyncInProgress = false;
        /// <summary>
        /// Read by AboutFragment, which converts it to local time for the "Previous Login" line and
        /// shows "----" while it has no value.
        /// </summary>
        public static DateTime? LastUsageHandheldDate;

        /// <summary>
        /// Fixed item lists for the certificate and inspection units spinner; the entries are
        /// ordinary strings, so they can be passed straight to IC_DropDownAdapter.
        /// </summary>
        public static readonly string[] CertInspUnitsDropDownAdapter = { "YEARS", "MONTHS", "WEEKS", "DAYS", "HOURS OF USAGE", "KILOMETERAGE", "MILEAGE" };
        /// <summary>
        /// Inspection status choices; "[None]" sits at position 0, so a null selection in
        /// IC_DropDownAdapter.GetPosition lands on it.
        /// </summary>
        public static readonly string[] CertInspStatusDropDownAdapter = { "[None]", "PASS", "FAIL", "UTI", "Not Required" };
        /// <summary>
        /// The same four statuses as StatusDropDownAdapter with a single-space entry in front, so
        /// position 0 shows an empty-looking default.
        /// </summary>
        public static readonly string[] StatusDropDownAdapterBlankDefault = { " ", "Active", "Out of Service", "Scrapped", "Deleted" };
        public static readonly string[] StatusDropDownAdapter = { "Active", "Out of Service", "Scrapped", "Deleted" };

        /// <summary>
        /// Builds the reader name as "android_" followed by the build serial. Any exception while
        /// reading the serial falls back to the fixed "Unidentified Android Device" text.
        /// </summary>
        public static string READERID
        {
            get
            {
                string reader = "Unidentified Android Device";
                try
                {
                    reader = "android_" + Android.OS.Build.Serial;
                }
                catch (Exception)
                {
                    reader = "Unidentified Android Device";
                }
                return reader;
            }
        }

            /// <summary>
            /// The app's private Personal folder from System.Environment;
            /// PRIBEVIO_DATA_FOLDER_FILES builds on it.
            /// </summary>
            public static string PRIBEVIO_DATA_FOLDER
            {
                get
                {
                    return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                }
            }

        /// <summary>
        /// Points at a "PribeVio" subfolder of the shared public Pictures directory. This getter
        /// does not create the folder; CreateDirectoryForPictures does that.
        /// </summary>
        public static Java.IO.File PRIBEVIO_PUBLIC_PICTURES_FOLDER
        {
            get
            {
                return new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures), "PribeVio");
            }
        }

        /// <summary>
        /// Every read creates the "pribevio_files" subfolder if it is missing, so callers always
        /// get an existing directory. exportDatabase, copyImageInAppData and CopyFileToAppDataDir
        /// all work inside it.
        /// </summary>
        public static string PRIBEVIO_DATA_FOLDER_FILES
        {
            get
            {
                string path = System.IO.Path.Combine(IC_Common_Android.PRIBEVIO_DATA_FOLDER, "pribevio_files");
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// gets the directory for document folder: {android_external_storage_directory}/PribeVio/
        /// </summary>
        public static string DIRECTORY_DOCUMENTS
        {
            get
            {
                // Created on demand like PRIBEVIO_DATA_FOLDER_FILES, so ERRORLOG_FILEPATH and
                // exportDatabase can write into it without checking first.
                string path = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.Path, "PribeVio");
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// gets the filepath for the error log: {android_external_storage_directory}/PribeVio/ErrorLog.txt
        /// </summary>
        public static string ERRORLOG_FILEPATH
        {
            get
            {
                return System.IO.Path.Combine(IC_Common_Android.DIRECTORY_DOCUMENTS, "ErrorLog.txt");
            }
        }

        /// <summary>
        /// Each read builds a new MyConfigManager and reloads the configuration, so it always
        /// reflects the stored value. A null LastLoggedClientUID is reported as 0.
        /// </summary>
        public static int CurrentLoggedInClientUID
        {
            get
            {
                var configMgr = new MyConfigManager();
                var cfgData = configMgr.GetConfigurationData();
                return cfgData.LastLoggedClientUID ?? 0;
            }
        }


        /// <summary>
        /// Resolves the last logged-in username to an employee through MyEmployeesManager. Any
        /// failure, such as no matching employee, leaves the result at 0. GenerateKey takes this
        /// value, so a 0 here changes the export key.
        /// </summary>
        public static int CurrentLoggedInUserID
        {
            get
            {
                int userID = 0;
                var configMgr = new MyConfigManager();
                var cfgData = configMgr.GetConfigurationData();
                var username = cfgData.LastLoggedUserName;
                try
                {
                    var empMgr = new MyEmployeesManager();
                    var empInfo = empMgr.GetEmployeeByUsername(username);
                    userID = empInfo.EmployeeID;
                }
                catch (Exception)
                {

                }
                return userID;
            }
        }

        /// <summary>
        /// File name of the encrypted database copy that exportDatabase places in
        /// DIRECTORY_DOCUMENTS.
        /// </summary>
        public const string DATABASE_EXPORTNAME = "PribeVioRecovery.dat";
        
         /// <summary>
         /// Reverses a Base64-encoded gzip stream into a UTF-16 (Encoding.Unicode) string. An empty
         /// input returns an empty string right away. Any exception inside the try, such as bad
         /// Base64 or corrupt gzip data, also yields an empty string instead of propagating.
         /// </summary>
         public static String Decompress(string CompressedString)
            {
                if (CompressedString.Length == 0)
                {
                    return string.Empty;
                }

                else
                {
                    var DecompressedString = String.Empty;
                    try
                    {
                        MemoryStream MemStream = new MemoryStream(Convert.FromBase64String(CompressedString));
                        GZipStream GZip = new GZipStream(MemStream, CompressionMode.Decompress);
                        byte[] Bytes = new byte[4];
                        // Under the gzip standard, the last four bytes of a member hold the
                        // uncompressed length. The code seeks there to size the output buffer,
                        // then rewinds to 0 so GZipStream reads from the header; without the
                        // rewind the decompressor would start at the trailer.
                        MemStream.Position = MemStream.Length - 4;
                        MemStream.Read(Bytes, 0, 4);
                        Int32 BufSize = BitConverter.ToInt32(Bytes, 0);
                        MemStream.Position = 0;
                        Byte[] Buffer = new byte[BufSize];
                        // Worked example: a 10-character string encodes to 20 UTF-16 bytes, so the
                        // trailer holds 20, Buffer is 20 bytes long and GetString turns those 20
                        // bytes back into 10 characters.
                        GZip.Read(Buffer, 0, BufSize);
                        GZip.Dispose();
                        MemStream.Dispose();
                        DecompressedString = Encoding.Unicode.GetString(Buffer);
                    }
                    catch (Exception) 
                    {
                    }
                    return DecompressedString;
                }

                
            }

        


        /// <summary>
        /// Export runs in a fixed order. First the previous export file is removed. Then the
        /// database is copied with a key, so copyFile encrypts it, and the copy is handed to the
        /// media scanner so it shows up to other apps and connected computers. After that every
        /// top-level .jpg in the files folder is copied in plain form. Finally a confirmation toast
        /// is shown.
        /// </summary>
        public static void exportDatabase(Activity activity)
        {
            var path = System.IO.Path.Combine(IC_Common_Android.DIRECTORY_DOCUMENTS, DATABASE_EXPORTNAME);
            Log.d("exportDatabase", "recovering database");
            if (!System.IO.Directory.Exists(DIRECTORY_DOCUMENTS))
            {
                System.IO.Directory.CreateDirectory(DIRECTORY_DOCUMENTS);
            }
            // The earlier export is deleted first so a failed copy cannot leave the previous file
            // looking current.
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }

            // The key comes from the currently logged-in client and user. The same two IDs must go
            // through GenerateKey again to get a key that DecryptBytes can use on this file.
            copyFile(Core.DL.Database.DatabaseFilePath, path, GenerateKey(CurrentLoggedInClientUID, CurrentLoggedInUserID));
            Android.Media.MediaScannerConnection.ScanFile(activity, new string[] { path }, null, null);

            Log.d("exportDatabase", "database copied");

            var files = new System.IO.DirectoryInfo(IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES).EnumerateFiles("*.jpg", System.IO.SearchOption.TopDirectoryOnly);

            if (files != null)
            {
                // Each attachment has its own try, so a failed copy is logged and the loop moves
                // on to the remaining files.
                foreach (var f in files)
                {
                    try
                    {
                        string dest = System.IO.Path.Combine(IC_Common_Android.DIRECTORY_DOCUMENTS, f.Name);
                        // No key is passed, so photos are copied byte for byte with no encryption.
                        copyFile(f.FullName, dest);
                        Android.Media.MediaScannerConnection.ScanFile(activity, new string[] { dest }, null, null);
                        Log.d("exportDatabase", string.Format("file {0} copied", f.Name));
                    }
                    catch (Exception e)
                    {
                        Log.e("exportDatabase", "Error recovering attachments", e);
                    }
                    
                }
            }

            // Toasts must be shown on the UI thread. Posting through RunOnUiThread lets
            // exportDatabase itself run on a worker thread.
            activity.RunOnUiThread(() => 
            {
                Android.Widget.Toast.MakeText(activity, string.Format("Internal Database Recovered"), ToastLength.Short).Show();
            });

        }

        /// <summary>
        /// Copies originalPath to newFilename and returns false on delete, write or copy failures.
        /// Any existing target is removed first. When a key is given, the finished copy is then
        /// encrypted and rewritten in place, so the plain copy exists on disk only briefly.
        /// </summary>
        public static bool copyFile(string originalPath, string newFilename, byte[] key = null)
        {
            var fi = new System.IO.FileInfo(originalPath);
            //check if new filename is a full path
            if (string.IsNullOrEmpty(new System.IO.FileInfo(newFilename).DirectoryName) && !string.IsNullOrEmpty(fi.DirectoryName))
            {
                // newFilename is a relative path
                newFilename = System.IO.Path.Combine(fi.DirectoryName, newFilename);
                Log.d("PribeVio", "Updated path for target file: " + newFilename);
            }

            // first delete target file if exists
            if (System.IO.File.Exists(newFilename))
            {
                // A Java IOException while deleting the old target stops the copy and returns
                // false, so the old file is never partly overwritten.
                try
                {
                    new Java.IO.File(newFilename).Delete();
                }
                catch (Java.IO.IOException e)
                {
                    Log.e("PribeVio", "Exception deleting target file: " + newFilename, e);
                    return false;
                }
            }
            
            // now copy file
            try
            {
                if (System.IO.File.Exists(originalPath))
                {
                    // FileMode.Open for the source and FileMode.Create for the target; Create
                    // truncates any file that is still present at that path.
                    using (System.IO.FileStream original = new System.IO.FileStream(originalPath, System.IO.FileMode.Open))
                    {
                        using (System.IO.FileStream duplicate = new System.IO.FileStream(newFilename, System.IO.FileMode.Create))
                        {

                            try
                            {
                                // Copies in 1024-byte chunks. Read returns 0 only at the end of
                                // the stream, which ends the loop; a shorter count is written
                                // exactly as returned.
                                byte[] read = new byte[1024];
                                int count = 0;
                                while ((count = original.Read(read, 0, read.Length)) > 0)
                                {
                                    duplicate.Write(read, 0, count);
                                }
                            }
                            catch (Exception e)
                            {
                                Log.e("PribeVio", "Exception writing target file: " + newFilename, e);
                                // After a write failure the partial target is deleted, so no
                                // truncated copy is left behind. The method returns false whether
                                // or not that delete succeeds.
                                try
                                {
                                    new Java.IO.File(newFilename).Delete();
                                    return false;
                                }
                                catch (Exception ex)
                                {
                                    Log.e("PribeVio", "Exception deleting target file: " + newFilename, ex);
                                    return false;
                                }
                            }
                        }
                    }
                    // This runs after both using blocks have closed, so the plain copy is fully
                    // flushed before being read back. The whole file is loaded into memory, so
                    // memory use grows with the file size.
                    if (key != null && System.IO.File.Exists(newFilename))
                    { 
                        // The RC2 output goes through IC_Tools.CompressMyData before being
                        // written. Whatever that step does must be undone before DecryptBytes gets
                        // the bytes.
                        byte[] data = IC_Tools.CompressMyData(EncryptBytes(System.IO.File.ReadAllBytes(newFilename), key));
                        System.IO.File.WriteAllBytes(newFilename, data);
                    }
                }
            }
            catch (Exception e)
            {
                Log.e("PribeVio", string.Format("Exception copying {0} to {1}", originalPath, newFilename), e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// generates a 16 byte password key from the userID and the clientUID
        /// </summary>
        /// <param name="clientUID"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public static byte[] GenerateKey(int clientUID, int userID)
        {
            // Worked example with clientUID 5 and userID 3: (8 % 5) % 9 gives 3, and each step
            // adds 3 modulo 9, producing the digits 3,6,0,3,6,0,3,6. The string "36036036" has 8
            // characters, and Encoding.Unicode gives 2 bytes per character, hence 16 bytes. Each
            // digit is in the range 0 to 8.
            var x = ((clientUID + userID) % clientUID) % 9;
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < 8; i++)
            {
                sb.Append(x);
                x = (x + userID) % 9;
            }

            var str = sb.ToString();
            // UTF-16 puts each ASCII digit into one byte followed by a zero byte, so half of the
            // 16 key bytes are always 0.
            return System.Text.Encoding.Unicode.GetBytes(str);
        }

        /// <summary>
        /// RC2 encryption in the library's default CBC mode with PKCS7 padding. The output is
        /// padded up to the next multiple of the 8-byte block, and a full extra block is added when
        /// the input already fits exactly. For example, 20 bytes become 24 and 16 bytes also become
        /// 24.
        /// </summary>
        public static byte[] EncryptBytes(byte[] unencrypted, byte[] key)
        {
            byte[] encrypted;
            System.Security.Cryptography.RC2CryptoServiceProvider rc = new System.Security.Cryptography.RC2CryptoServiceProvider();
            rc.Key = key;
            // A fixed 8-byte IV, matching RC2's block size. DecryptBytes sets the identical bytes,
            // so the two must always be changed together or old exports stop decrypting.
            rc.IV = new byte[] {
                                21,
                                22,
                                23,
                                24,
                                25,
                                26,
                                27,
                                28};
            System.Security.Cryptography.ICryptoTransform encrTransform = rc.CreateEncryptor();
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream encryptStream = new System.Security.Cryptography.CryptoStream(ms, encrTransform, System.Security.Cryptography.CryptoStreamMode.Write);
            encryptStream.Write(unencrypted, 0, unencrypted.Length);
            // FlushFinalBlock writes the padded last block into the memory stream. Reading
            // ms.ToArray before this would miss the tail of the data.
            encryptStream.FlushFinalBlock();
            encrypted = ms.ToArray();
            encryptStream.Close();
            return encrypted;
        }

        /// <summary>
        /// Undoes EncryptBytes with the same key and IV. With a wrong key or altered data, the
        /// padding check at the end of the stream typically throws a CryptographicException instead
        /// of returning bytes.
        /// </summary>
        public static byte[] DecryptBytes(byte[] encrypted, byte[] key)
        {
            System.Security.Cryptography.RC2CryptoServiceProvider rc = new System.Security.Cryptography.RC2CryptoServiceProvider();
            rc.Key = key;
            rc.IV = new byte[] {
                                21,
                                22,
                                23,
                                24,
                                25,
                                26,
                                27,
                                28};

            System.Security.Cryptography.ICryptoTransform decryptor = rc.CreateDecryptor();
            System.Security.Cryptography.CryptoStream decryptStream
               = new System.Security.Cryptography.CryptoStream(
                                    new System.IO.MemoryStream(encrypted), decryptor, System.Security.Cryptography.CryptoStreamMode.Read);
            System.IO.MemoryStream unencrypted = new System.IO.MemoryStream();
            // CopyTo drains the decrypting stream, so padding is removed and the result has the
            // original length.
            decryptStream.CopyTo(unencrypted);
            decryptStream.Close();
            return unencrypted.ToArray();
        }

        /// <summary>
        /// Makes a copy of a file inside the files folder under a new GUID name, keeping the
        /// extension, so "photo.jpg" becomes "&lt;guid&gt;.jpg". It returns only the new file name,
        /// not a path. It returns an empty string when the source is missing or the copy throws.
        /// </summary>
        public static string copyImageInAppData(string fileName)
        {
            string newFileName = string.Empty;
            string fileType = string.Empty;
            try
            {
                string SourceFilePath = System.IO.Path.Combine(PRIBEVIO_DATA_FOLDER_FILES, fileName);
                string Ext = new System.IO.FileInfo(SourceFilePath).Extension;
                if (System.IO.File.Exists(SourceFilePath))
                {
                    newFileName = Guid.NewGuid().ToString() + Ext;
                    
                    string DestFilePath = System.IO.Path.Combine(PRIBEVIO_DATA_FOLDER_FILES, newFileName);
                    System.IO.File.Copy(SourceFilePath, DestFilePath);
                }
            }
            catch (Exception e)
            {
                newFileName = string.Empty;
            }
            return newFileName;
        }

        /// <summary>
        /// Copies sourceDir/fileName into the files folder under the same name. Output starts as
        /// true and becomes false only when an exception is caught. File.Copy here does not
        /// overwrite, so an existing file of that name in the files folder makes it return false.
        /// </summary>
        public static bool CopyFileToAppDataDir(string sourceDir, string fileName)
        {
            bool Output = true;
            try
            {
                string SourceFilePath = System.IO.Path.Combine(sourceDir, fileName);
                if (System.IO.File.Exists(SourceFilePath))
                {
                    string DestFilePath = System.IO.Path.Combine(PRIBEVIO_DATA_FOLDER_FILES, fileName);
                    System.IO.File.Copy(SourceFilePath, DestFilePath);
                    Output = true;
                }
            }
            catch (Exception e)
            {
                Output = false;
            }
            return Output;
        }

        #region resize images

        /// <summary>
        /// Finds a power-of-two sample size for BitmapFactory. It keeps doubling while both scaled
        /// sides are still larger than the targets. If both sides then end up smaller and
        /// scaleUpOne is set, it steps back one power. For example, a 4000x4000 image with a
        /// 1500x1500 target reaches 4 (1000x1000); both sides are below 1500, so it returns 2,
        /// which decodes at 2000x2000.
        /// </summary>
        static int calculateScale(int desWidth, int width, int desHeight, int height, bool scaleUpOne = true)
        {
            int scale = 1;
            while (width / scale > desWidth && height / scale > desHeight)
            {
                scale *= 2;
            }
            if (width / scale < desWidth && height / scale < desHeight && scaleUpOne)
            {
                // If the image is already smaller than the target at scale 1, this gives 1/2 = 0.
                // BitmapFactory treats a sample size of 1 or less as 1, so such an image is
                // decoded at full size.
                scale = scale/2;
            }
            return scale;
        }

        /// <summary>
        /// Decodes in two passes. The InJustDecodeBounds pass only fills OutWidth and OutHeight and
        /// allocates no pixels. A fresh Options object then decodes with the chosen InSampleSize,
        /// because reusing the first one would decode bounds only again. The method returns null
        /// when the file does not exist.
        /// </summary>
        public static Bitmap GetScaledBitmap(string filepath, int height, int width, bool scaleUpOne = true)
        {
            if (System.IO.File.Exists(filepath))
            {
                BitmapFactory.Options options = new BitmapFactory.Options();
                options.InJustDecodeBounds = true;
                // calculate scale
                BitmapFactory.DecodeFile(filepath, options);
                int scale = IC_Common_Android.calculateScale(width, options.OutWidth, height, options.OutHeight, scaleUpOne);

                // get image    
                options = new BitmapFactory.Options();
                options.InSampleSize = scale;

                return BitmapFactory.DecodeFile(filepath, options);
            }
            return null;
        }

        /// <summary>
        /// Byte-array form of the same two-pass decode. The same array is read twice, so it must
        /// not change between the passes.
        /// </summary>
        public static Bitmap GetScaledBitmap(byte[] source, int height, int width, bool scaleUpOne = true)
        {
            BitmapFactory.Options options = new BitmapFactory.Options();
            options.InJustDecodeBounds = true;
            // calculate scale
            BitmapFactory.DecodeByteArray(source, 0, source.Length, options);
            int scale = IC_Common_Android.calculateScale(width, options.OutWidth, height, options.OutHeight, scaleUpOne);

            // get image    
            options = new BitmapFactory.Options();
            options.InSampleSize = scale;

            return BitmapFactory.DecodeByteArray(source, 0, source.Length, options);
        }

        /// <summary>
        /// Rotates by building a new bitmap through a rotation matrix with filtering on. The input
        /// bitmap is recycled, so a caller must not touch the bitmap it passed in after this
        /// returns.
        /// </summary>
        private static Android.Graphics.Bitmap RotateImage(Android.Graphics.Bitmap bitmap, int angle)
        {
            Android.Graphics.Matrix matrix = new Android.Graphics.Matrix();
            matrix.PostRotate(angle);
            Android.Graphics.Bitmap newBitmap = Android.Graphics.Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, true);
            bitmap.Recycle();
            return newBitmap;
        }

        /// <summary>
        /// Decodes the bytes to a bitmap and hands it to the private overload, which recycles that
        /// intermediate bitmap after rotating.
        /// </summary>
        public static Bitmap RotateImage(byte[] sourceData, int angle)
        {
            Log.d(TAG, String.Format("rotating image {0} degrees", angle));
            Bitmap bitmap = BitmapFactory.DecodeByteArray(sourceData, 0, sourceData.Length);
            sourceData = null;
            return IC_Common_Android.RotateImage(bitmap, angle);
        }

        /// <summary>
        /// Loads the whole file into memory, then follows the same decode-and-rotate path as the
        /// byte-array overload.
        /// </summary>
        public static Bitmap RotateImage(string sourcePath, int angle)
        {
            byte[] sourceData = System.IO.File.ReadAllBytes(sourcePath);
            Android.Graphics.Bitmap bitmap = BitmapFactory.DecodeByteArray(sourceData, 0, sourceData.Length);
            sourceData = null;
            return IC_Common_Android.RotateImage(bitmap, angle);

        }


        /// <summary>
        /// Normalises a new photo in place. It applies the EXIF rotation to the pixels and
        /// re-encodes at JPEG quality 90. Then, while the result is larger than 2048000 bytes, it
        /// re-encodes again with lower quality or smaller dimensions. The final bytes overwrite
        /// sourcePath, and the final byte count is returned.
        /// </summary>
        public static long ProcessNewBitmap(string sourcePath)
        {
            Android.Media.ExifInterface exif = new Android.Media.ExifInterface(sourcePath);
            var sourceData = System.IO.File.ReadAllBytes(sourcePath);

            // A missing tag reads as 0 and goes to the default branch. Only the 90, 180 and 270
            // degree codes rotate; mirror and transpose codes are decoded as stored.
            var orientationCode = exif.GetAttributeInt(Android.Media.ExifInterface.TagOrientation, 0);
            Bitmap bitmap = null;

            switch (orientationCode)
            {
                case (int)Android.Media.Orientation.Rotate90:
                    bitmap = RotateImage(sourceData, 90);
                    break;
                case (int)Android.Media.Orientation.Rotate180:
                    bitmap = RotateImage(sourceData, 180);
                    break;
                case (int)Android.Media.Orientation.Rotate270:
                    bitmap = RotateImage(sourceData, 270);
                    break;
                default:
                    bitmap = BitmapFactory.DecodeByteArray(sourceData, 0, sourceData.Length);
                    break;
            }
            using (var ms = new System.IO.MemoryStream())
            {
                // Bitmap.Compress writes plain JPEG bytes without the original EXIF data, so from
                // here on the orientation is built into the pixels. Recycling right after frees
                // native memory before the next decode.
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 90, ms);
                bitmap.Recycle();
                bitmap = null;
                sourceData = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(sourceData, 0, sourceData.Length);
            }

            float scale = 1f;
            int quality = 100;
            long fileSize = sourceData.Length;
            Log.d(TAG, String.Format("Initial file size {0} bytes", fileSize));

            // seems reasonable
            while (fileSize > 2048000)
            {
                Log.d(TAG, "reducing file size");
                // Each pass decodes the previous pass's compressed output, not the original, so
                // losses build up from one pass to the next.
                bitmap = BitmapFactory.DecodeByteArray(sourceData, 0, sourceData.Length);
                sourceData = null;
                // Quality is reset to 100 on every pass. Only the halving of scale lowers it, so
                // passes give quality 50, 25, 12, 6, 3, 2 and then 1 (12.5 and 6.25 round to 12
                // and 6). After seven passes scale is 0.0078125, which is not above 0.01, so later
                // passes encode at 100 and shrink the dimensions instead.
                quality = 100;
                // start by reducing quality
                if (scale > 0.01f)
                {
                    scale *= 0.5f;
                    quality = (int)Math.Round(quality * scale);
                    Log.d(TAG, String.Format("reduce bitmap quality to {0}% to reduce file size", quality));
                }
                else
                {
                    // scale down by 10%
                    int newWidth = (int)Math.Round((float)bitmap.Width * 0.90f);
                    // Each shrinking pass cuts width and height to 90 percent, rounded; for
                    // example 4000x3000 becomes 3600x2700, about 81 percent of the pixels.
                    int newHeight = (int)Math.Round((float)bitmap.Height * 0.90f);
                    bitmap = Android.Graphics.Bitmap.CreateScaledBitmap(bitmap, newWidth, newHeight, false);
                    Log.d(TAG, "scale bitmap down 10% to reduce file size");
                }

                using (var ms = new System.IO.MemoryStream())
                {
                    bitmap.Compress(Bitmap.CompressFormat.Jpeg, quality, ms);
                    bitmap.Recycle();
                    bitmap = null;
                    sourceData = new byte[ms.Length];
                    ms.Position = 0;
                    ms.Read(sourceData, 0, sourceData.Length);
                }

                fileSize = sourceData.Length;
                Log.d(TAG, String.Format("file size now {0} bytes", fileSize));
            }

            // Overwrites the original file, so the unprocessed photo is gone once this returns.
            System.IO.File.WriteAllBytes(sourcePath, sourceData);
            return fileSize;
        }

        #endregion

        /// <summary>
        /// Despite the name, no SMTP is used. The method builds an ACTION_SEND intent with the
        /// message/rfc822 type, which lets the user's mail app send the report. The result depends
        /// only on the connectivity check: offline gives false, and a failure to start the activity
        /// shows a toast but keeps true.
        /// </summary>
        public static bool SendExceptionSMTP(Exception ex, Context c)
        {
            bool sendSuccess = true;
            // Uses the default allowAnyConnection of false, so with WiFiOnly set, a mobile-only
            // connection counts as offline and nothing is sent.
            if (IC_Common_Android.isConnectedToInternet(c))
            {
                try
                {
                    // The tab characters line up the label column in the plain-text mail body. The
                    // inner exception is added only one level deep.
                    var sb = new StringBuilder();
                    sb.Append("VERSION:\t\t\t" + IC_Config.AppVersion);
                    sb.Append("\nREADER:\t\t\t\t" + IC_Config.ReaderID);
                    sb.Append("\nCLIENT:\t\t\t\t" + IC_Common_Android.CurrentLoggedInClientUID.ToString());
                    sb.Append("\nDATETIME:\t\t\t" + DateTime.UtcNow.ToString() + " UTC");
                    sb.Append("\nSOURCE:\t\t\t\t" + ex.GetType());
                    sb.Append("\nMESSAGE:\t\t\t" + ex.Message);
                    sb.Append("\nSTACKTRACE:\t" + ex.StackTrace);
                    if (ex.InnerException != null)
                    {
                        sb.Append("\n\n Inner Exception:");
                        sb.Append("\nSOURCE:\t\t\t\t" + ex.InnerException.GetType());
                        sb.Append("\nMESSAGE:\t\t\t" + ex.InnerException.Message);
                        sb.Append("\nSTACKTRACE:\t" + ex.InnerException.StackTrace);
                    }

                    var message = sb.ToString();

                    Intent emailIntent = new Intent(Android.Content.Intent.ActionSend);
                    emailIntent.PutExtra(Android.Content.Intent.ExtraEmail, new string[] { "support@helpdesk.example" });
                    emailIntent.PutExtra(Android.Content.Intent.ExtraSubject, "Android Error Report");
                    emailIntent.PutExtra(Android.Content.Intent.ExtraText, message);
                    emailIntent.SetType("message/rfc822");
                    c.StartActivity(emailIntent);
                    sendSuccess = true;
                }
                catch (Exception e)
                {
                    Toast.MakeText(c, "Unable to start email", ToastLength.Short).Show();
                }
            }
            else
            {
                sendSuccess = false;
            }
            return sendSuccess;
        }

        /// <summary>
        /// Reports an exception in one of two ways. With a prefix, it shows a short toast chosen by
        /// exception type and returns a blank DialogFragment that is never shown. Without a prefix,
        /// it shows an alert, a custom upload-error dialog or a yes/no offer to send a report, and
        /// returns that dialog where one is assigned.
        /// </summary>
        public static DialogFragment NotifyUserOfException(Exception ex, Activity a, string toastMessagePrefix = null)
        {
            DialogFragment d = new DialogFragment();
            if (!string.IsNullOrEmpty(toastMessagePrefix)) // send as toast
            {
                {
                    var msg = toastMessagePrefix + ": ";
                    // The comparisons use exact types via GetType(), so subclasses of these
                    // exceptions fall through to the generic message.
                    if (ex.GetType() == typeof(WebServiceTimeOutException))
                    {
                        msg += "Server Timed Out";
                    }
                    else if (ex.GetType() == typeof(WebServiceUnavailableException))
                    {
                        msg += "No Server Connection";
                    }
                    else if (ex.GetType() == typeof(ConnectionToWebServiceException))
                    {
                        msg += "Encountered Network Problem";
                    }
                    else if (ex.GetType() == typeof(UploadException))
                    {
                        msg += "Unable to upload;";
                    }
                    else
                    {
                        msg += "An Error Occured.";
                        WriteToErrorLog(ex.InnerException);
                    }

                    // Posted to the UI thread so this can be called from background tasks, such as
                    // web-service calls.
                    a.RunOnUiThread(() =>
                    {
                        Toast.MakeText(a, msg, ToastLength.Short).Show();
                    });
                    
                } 
            }
            else
            {
                var t = "Error";
                if (ex.GetType() == typeof(WebServiceTimeOutException))
                {
                    d = ShowAlert(a, t, "The service has timed-out. Please try again later or contact PribeVio for support if the problem persists.");
                }
                else if (ex.GetType() == typeof(WebServiceUnavailableException))
                {
                    d = ShowAlert(a, t, "Unable to establish a connection with the server. Please check your connection.");
                }
                else if (ex.GetType() == typeof(ConnectionToWebServiceException))
                {
                    d = ShowAlert(a, t, "No network found. Please check your connection.");
                }
                else if (ex.GetType() == typeof(CannotCommunicateWithWebServiceException))
                {
                    d = ShowAlert(a, t, "Weak Internet Connection. Please ensure you have good signal strength or contact your network administrator.");
                }
                else if (ex.GetType() == typeof(InvalidWebServiceTokenException))
                {
                    d = ShowAlert(a, t, "Your login credentials could not be authenticated at the server. Please contact your system administrator to ensure you are logged in with the correct username");
                }
                else if (ex.GetType() == typeof(DeviceNotConnectedException))
                {
                    d = ShowAlert(a, t, "No network found. Please check your connection.");
                }
                else if (ex.GetType() == typeof(UploadException))
                {
                    // Before choosing a dialog, an HTML error log is written through
                    // IC_SharedFunctions; any failure there is ignored so the user still gets a
                    // dialog.
                    try
                    {
                        IC_SharedFunctions.WriteErrorLogHtml(new FileContract());
                    }
                    catch (Exception)
                    {
                    }
                    var msg = new StringBuilder();
                    // The switch matches the upload layer's messages exactly, character for
                    // character. Any change to that text on the other side sends the case to the
                    // default branch.
                    switch (ex.Message)
                    {
                            
                        case "Sub Form already exists for this MasterForm":
                            msg.Append("PribeVio detected a duplicate Subform during the upload. The duplicate was archived online and your local database was updated");
                            d = ShowAlert(a, t, msg.ToString());
                            break;
                        case "The Asset was not created - there was a problem validating the ChipID.":
                        case "The Asset was not created due to the ChipID already in use on another Asset.":
                        case "The Asset was not created - the Asset# is already in use.":
                        case "Upload encounted errors. Please check the ErrorLog.":
                            // For these asset and upload messages, the returned d stays the blank
                            // fragment, because the custom dialog is not a DialogFragment.
                            PribeVioActivity.MyPribeVioDialog dialog = new PribeVioActivity.MyPribeVioDialog(a, 
                                "Upload Error", "Upload encountered errors. Please check the Error Log and try again after resolving the issues.", false)
                                {BtnYesText = "View Log Now", BtnNoText = "OK"};
                            dialog.OnUserConfirmationRecieved += (object sender, PribeVioActivity.MyPribeVioDialogEventArgs e) =>
                            {
                                // Only the OK response, which is the "View Log Now" button, opens
                                // ErrorLog.html from the FileContract storage directory in a
                                // single-page HtmlDialog.
                                if (e.UserResponse == PribeVioActivity.UserConfirmationResult.OK)
                                {
                                    HtmlDialog f = new HtmlDialog(a);
                                    var fileInterface = new FileContract();
                                    f.FilePath = fileInterface.PathCombine(fileInterface.StorageDirectory, "ErrorLog.html");
                                    f.HtmlSingleViewMode = true;
                                    f.Show(a.FragmentManager, "errorlog");
                                }
                            };

                            dialog.Show();
                            break;
                        default:
                            msg.Append("PribeVio has encountered an Error. Would you like to send the details of this error to PribeVio Support?");
                            var b = new YesNoDialog(msg.ToString(), a);
                            // Only YES sends a report through SendExceptionSMTP; NO and CANCELLED
                            // close with no further action.
                            b.DialogDismissed += (object sender, EventArgs e) =>
                            {
                                switch (((YesNoDialog.YesNoDialogDismissedEventArgs)e).Response)
                                {
                                    case YesNoDialog.Response.YES:
                                        SendExceptionSMTP(ex, a);
                                        break;
                                    case YesNoDialog.Response.NO:
                                        break;
                                    case YesNoDialog.Response.CANCELLED:
                                        break;
                                }
                            };
                            d = b;
                            b.ShowDialog();
                            break;
                    }
                }
                else
                {
                    // Every exception type not matched above ends here, with the same offer to
                    // email the details.
                    var b = new YesNoDialog("PribeVio has encountered an Error. Would you like to send the details of this error to PribeVio Support?", a);
                    b.DialogDismissed += (object sender, EventArgs e) =>
                    {
                        switch (((YesNoDialog.YesNoDialogDismissedEventArgs)e).Response)
                        {
                            case YesNoDialog.Response.YES:
                                SendExceptionSMTP(ex, a);
                                break;
                            case YesNoDialog.Response.NO:
                                break;
                            case YesNoDialog.Response.CANCELLED:
                                break;
                        }
                    };
                    d = b;
                    b.ShowDialog();
                }
            }
            return d;
        }

        public static void WriteToErrorLog(Exception ex)
        {
        }

        public static void ShowDebugErrorDialog(Exception ex, Context c)
        {
        }

        /// <summary>
        /// Returns 0 if either value is below 1 and caps the result at 100 when the numerator is
        /// larger. Otherwise it rounds the ratio times 100 to three decimals and the int cast
        /// truncates it; for example, 2 of 3 gives 66.667, which becomes 66.
        /// </summary>
        public static int getPercent(int numerator, int denominator)
        {
            if (numerator < 1 || denominator < 1)
            {
                return 0;
            }
            if (numerator > denominator)
            {
                return 100;
            }
            else
            {
                return (int)Math.Round(((double)numerator / (double)denominator) * 100, 3);
            }
        }

        /// <summary>
        /// Asks the package manager for activities that handle the image-capture intent under
        /// MatchDefaultOnly. Only when at least one exists is the public pictures folder created,
        /// and App._dir is set as a side effect.
        /// </summary>
        public static bool IsThereAnAppToTakePictures(Android.App.Activity activity)
        {
            Intent intent = new Intent(Android.Provider.MediaStore.ActionImageCapture);
            IList<ResolveInfo> availableActivities =
                activity.BaseContext.PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);
            bool isIntentSafe = availableActivities != null && availableActivities.Count > 0;
            if (isIntentSafe)
            {
                CreateDirectoryForPictures();
            }
            return isIntentSafe;

        }

        public static void CreateDirectoryForPictures()
        {
            // Stores the folder in App._dir for other code to use. Mkdirs also creates any missing
            // parent directories.
            App._dir = PRIBEVIO_PUBLIC_PICTURES_FOLDER;
            if (!App._dir.Exists())
            {
                App._dir.Mkdirs();
            }
        }

        /// <summary>
        /// Returns false at the first permission not granted. It returns true when all are granted,
        /// when the array is empty, or when either argument is null, in which case no check is
        /// made.
        /// </summary>
        public static bool hasPermissions(Android.Content.Context context, string[] permissions)
        {
            if (context != null && permissions != null)
            {
                foreach (string permission in permissions)
                {
                    if (Android.Support.V4.Content.ContextCompat.CheckSelfPermission(context, permission) != Permission.Granted)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public static DateTime GetFileLastModifiedDate(string filepath)
        {
            DateTime dt = new DateTime();
            try
            {
                // LastModified gives milliseconds since the Unix epoch, and the code formats that
                // as a GMT string before DateTime.Parse reads it back. Any exception leaves the
                // result at default(DateTime).
                dt = DateTime.Parse(new Java.Util.Date(new Java.IO.File(filepath).LastModified()).ToGMTString());
            }
            catch (Exception e) { }
            return dt;
        }

        /// <summary>
        /// Hashes the ASCII bytes of the password with MD5 and returns the hex text from
        /// IC_SharedFunctions.ByteArrayToHexString. Characters outside ASCII become '?' before
        /// hashing. Null or empty input returns the literal "stub".
        /// </summary>
        public static string GetPasswordHashed(string passwordClear)
        {
            string passwordHash = "stub";

            if (!String.IsNullOrEmpty(passwordClear))
            {
                byte[] originalBytes = Encoding.ASCII.GetBytes(passwordClear);

                MD5 md5 = new MD5CryptoServiceProvider();
                passwordHash = IC_SharedFunctions.ByteArrayToHexString(
                md5.ComputeHash(originalBytes));

            }

            return passwordHash;
        }

        /// <summary>
        /// Writes the bytes in reverse order, last byte first, as uppercase two-digit hex. Adding
        /// 0x100 makes each value three hex digits, for example 0x0A becomes "10a", and
        /// Substring(1) keeps "0a" so the leading zero stays. The input {0x01, 0xAB} gives "AB01".
        /// </summary>
        public static string NfcByteArrayToHexString(byte[] Source)
		{
			string hexString = "";
			for (int i = Source.Length - 1; i >= 0; i--) 
            {
				 hexString = hexString + Java.Lang.Integer.ToString((Source [i] & 0xff) + 0x100, 16).Substring (1);
                 hexString = hexString.ToUpper();
			}
			return hexString;
		}

        /// <summary>
        /// Wraps the shared check against MyWSConnection.webService_connection; any exception is
        /// reported as not connected.
        /// </summary>
        public static bool isConnectedToWS()
        {
            bool b = false;
            try
            {
                b = IC_SharedFunctions.isConnectedToWS(MyWSConnection.webService_connection);
            }
            catch (Exception e)
            {

            }
            return b;
        }

        /// <summary>
        /// Shows the dialog_ok layout with one OK button. SetLayout(-1, -2) means match-parent
        /// width and wrap-content height, so the dialog spans the screen width.
        /// </summary>
        public static void showDialog(Context context, String title, String msg)
        {
            Dialog dialog = new Dialog(context);
            dialog.SetContentView(Resource.Layout.dialog_ok);
            dialog.SetTitle(title);
            TextView tv = dialog.FindViewById<TextView>(Resource.Id.dialog_msg);
            tv.Text = msg;

            Button btnOK = dialog.FindViewById<Button>(Resource.Id.btn_dialog_ok);
            btnOK.Click += (object senderD, EventArgs eD) => {

                // Dismiss closes the dialog and Dispose then releases the managed wrapper of the
                // Java dialog.
                dialog.Dismiss();
                dialog.Dispose();
            };

            dialog.Window.SetLayout(-1, -2);
            dialog.Show();
        }





        // these have been depricated in favor of the multiple configuration android manifest
        public static void LockScreenOrientation(Activity activity)
        {
        }

        public static void UnlockScreenOrientation(Activity activity)
        {
        }

        /// <summary>
        /// Wi-Fi in the Connected state is always enough. A connected mobile network counts only
        /// when the WiFiOnly setting is off or allowAnyConnection is true. Any other state,
        /// including unknown, returns false.
        /// </summary>
        public static bool isConnectedToInternet(Context context, bool allowAnyConnection = false)
        {
            bool isConnected = false;

            ConnectivityManager connectivity = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            NetworkInfo.State mobile = null, wifi = null;
            bool wifiRequired = (IC_Settings.WiFiOnly) && !allowAnyConnection;


            // GetNetworkInfo returns null on devices without that network type. The resulting
            // exception is caught, and the state stays null, which counts as not connected.
            try
            {
                mobile = connectivity.GetNetworkInfo(ConnectivityType.Mobile).GetState();
            }
            catch (Exception e) { }

            try
            {
                wifi = connectivity.GetNetworkInfo(ConnectivityType.Wifi).GetState();
            }
            catch (Exception e) { }

            if (wifi != null && wifi == NetworkInfo.State.Connected)
            {
                isConnected = true;
            }
            else if (mobile != null && mobile == NetworkInfo.State.Connected && !wifiRequired)
            {
                isConnected = true;
            }
            else
            {
                isConnected = false;
            }


            return isConnected;
        }
        /// <summary>
        /// Asks for confirmation before logging out. On yes it starts the NFC scanning screen, or
        /// the logon screen when SkipScanningScreen is set. This method itself clears no stored
        /// session data.
        /// </summary>
        public static void UserLogOut(Context c)
        {

            Dialog dialog = new Dialog(c);

            dialog.SetContentView(Resource.Layout.dialog_yesno);
            dialog.SetTitle("Log Out?");
            TextView tv = dialog.FindViewById<TextView>(Resource.Id.dialog_msg);
            tv.Text = "Do you wish to log out of PribeVio?";


            Button btnYes = dialog.FindViewById<Button>(Resource.Id.btn_dialog_yes);
            btnYes.Click += (object senderY, EventArgs eY) =>
            {
                dialog.Dismiss();
                dialog.Dispose();

                Intent intent = new Intent(c, typeof(act_nfc_scanning));
                if (IC_Settings.SkipScanningScreen)
                {
                    intent = new Intent(c, typeof(act_logon_v2));
                }
                // ClearTop finishes every activity above the target if the target is already in
                // the back stack, so Back does not return to the screens that were open before
                // logout.
                intent.AddFlags(ActivityFlags.ClearTop);
                c.StartActivity(intent);
            };
            Button btnNo = dialog.FindViewById<Button>(Resource.Id.btn_dialog_no);
            btnNo.Click += (object senderN, EventArgs eN) =>
            {
                dialog.Dismiss();
                dialog.Dispose();
            };
            dialog.Show();
        }

        public static void SearchActivityBegin(Activity a, int LoggedInClientUID)
        {
            // The title check matches the drawer's "Assets" label and avoids opening a second
            // Assets screen on top of the current one.
            if (a.Title != "Assets")
            {
                Intent intent = new Intent(a, typeof(act_assets));
                intent.PutExtra("ActivityAccessMode", "FULL_ACCESS");
                intent.PutExtra("ClientUID", LoggedInClientUID);
                intent.AddFlags(ActivityFlags.ClearTop);
                a.StartActivity(intent);
            }
        }

        /// <summary>
        /// Builds an AlertDialogFragment and shows it on the UI thread, so it also works when
        /// called from async code. If showing fails, the message falls back to a toast. The
        /// fragment is returned before it is displayed, so callers can attach DialogDismissed; null
        /// is returned only when building it throws.
        /// </summary>
        public static AlertDialogFragment ShowAlert(Activity activity, string title, string message)
        {
            try
            {
                FragmentTransaction transaction = activity.FragmentManager.BeginTransaction();
                AlertDialogFragment dialogFragment = new AlertDialogFragment();
                // Title and Message are stored in static fields, so the dialog shows whatever was
                // assigned most recently across all instances.
                dialogFragment.Title = title;
                dialogFragment.Message = message;

                //This fixes the issue with not being able to show prompt from async function
                try
                {
                    activity.RunOnUiThread(() =>
                    {
                        try
                        {
                            dialogFragment.Show(transaction, "showAlert");
                        }
                        catch (Exception e)
                        {
                            Log.e("AlertDialogFragment", "Exception at dialogFragment.Show() ", e);
                            Toast.MakeText(Android.App.Application.Context, message, ToastLength.Short).Show();
                        }
                    });
                }
                catch (Exception e) { }
                return dialogFragment;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Looks for "E00" and takes the 16 characters starting there. A missing marker or fewer
        /// than 16 remaining characters makes Substring throw, which leaves the serial empty and
        /// the result false. "abcE004015012345678" gives "E004015012345678", which passes.
        /// </summary>
        public static bool ParseScannedChip(string scanInput)
        {
            string enteredSerial = string.Empty;
            try
            {
                enteredSerial = scanInput.Substring(scanInput.IndexOf("E00"), 16);
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
            }

            if (enteredSerial != null && !enteredSerial.Contains(" ") && enteredSerial.Length == 16)
            {
                char[] invalids = { 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z', '.', '/', '\'', '(', ')', '<', '>', '!', '@', '#', '$', '%', '^', '&', '*' };
                // Index 0 always holds the 'E' of "E00", so > 0 rejects a listed character
                // anywhere in the serial.
                if (enteredSerial.IndexOfAny(invalids) > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        public static void ConnectivityAlert(Activity c)
        {
            ShowAlert(c, "Connection Problem", "No internet connection.");
        }

        /// <summary>
        /// Builds a new MyConfigManager on each call, so the configuration is read fresh every
        /// time.
        /// </summary>
        public static Config GetConfigData()
        {
            return new MyConfigManager().GetConfigurationData();
        }

        /// <summary>
        /// gets a list of categories in parent-child order
        /// </summary>
        /// <param name="categories"></param>
        /// <param name="parentID"></param>
        /// <param name="level"></param>
        /// <param name="tree"></param>
        /// <returns></returns>
        public static bool GetCategoryTreeList(Category[] categories, int parentID, int level, ref List<Category> tree)
        {
            // Builds a depth-first list: the children of parentID are sorted by ShortDescription,
            // and each one is added and then followed by its own children. Each level puts two tab
            // characters in front of the text, so root A with child B gives "A" then "\t\tB". The
            // objects' ShortDescription values are changed in place, so a second call on the same
            // array indents again. The method returns true in every case.
            List<Category> categoriesTier = categories.Where(x => x.ParentID == parentID).OrderBy(x => x.ShortDescription).ToList();
            if (categoriesTier != null && categoriesTier.Count > 0)
            {
                foreach (Category c in categoriesTier)
                {
                    var tabs = new StringBuilder();
                    for (int i = 0; i < level; i++)
                    {
                        tabs.Append("\t\t");
                    }
                    tabs.Append(c.ShortDescription);
                    c.ShortDescription = tabs.ToString();
                    tree.Add(c);
                    GetCategoryTreeList(categories, c.CategoryID, level + 1, ref tree);
                }
            }
            return true;
        }
        /// <summary>
        /// gets a list of locations in parent-child order
        /// </summary>
        /// <param name="locations"></param>
        /// <param name="parentID"></param>
        /// <param name="level"></param>
        /// <param name="tree"></param>
        /// <returns></returns>
        public static bool GetLocationTreeList(Location[] locations, int parentID, int level, ref List<Location> tree)
        {
            // Same walk as the category list, but siblings keep their input order with no sorting,
            // and LongDescription is the field indented in place.
            List<Location> locationsTier = locations.Where(x => x.ParentID == parentID).ToList();
            if (locationsTier != null && locationsTier.Count > 0)
            {
                foreach (Location c in locationsTier)
                {
                    var tabs = new StringBuilder();
                    for (int i = 0; i < level; i++)
                    {
                        tabs.Append("\t\t");
                    }
                    tabs.Append(c.LongDescription);
                    c.LongDescription = tabs.ToString();
                    tree.Add(c);
                    GetLocationTreeList(locations, c.LocationID, level + 1, ref tree);
                }
            }
            return true;
        }

        /// <summary>
        /// gets a list of kits in parent-child order
        /// </summary>
        /// <param name="kits"></param>
        /// <param name="parentID"></param>
        /// <param name="level"></param>
        /// <param name="tree"></param>
        /// <returns></returns>
        public static bool GetKitTreeList(Kit[] kits, int parentID, int level, ref List<Kit> tree)
        {
            // Same walk for kits, linked through ParentKitID and indented through LongDescription;
            // siblings keep their input order.
            List<Kit> kitsTier = kits.Where(x => x.ParentKitID == parentID).ToList();
            if (kitsTier != null && kitsTier.Count > 0)
            {
                foreach (Kit c in kitsTier)
                {
                    var tabs = new StringBuilder();
                    for (int i = 0; i < level; i++)
                    {
                        tabs.Append("\t\t");
                    }
                    tabs.Append(c.LongDescription);
                    c.LongDescription = tabs.ToString();
                    tree.Add(c);
                    GetKitTreeList(kits, c.KitID, level + 1, ref tree);
                }
            }
            return true;
        }

        async public static void TestStuff()
        {
            // The returned tasks are discarded. Because the method is async void, callers cannot
            // await it or catch its exceptions.
            await new MyTasksManager().GetTasksAsync();
        }

        /// <summary>
        /// Opens the form screen for one item with OperationID -2, the same operation RecordScrap
        /// writes. The context must be an Activity or the cast throws. PerformUTI uses the same
        /// request code 3, so the result handler cannot tell the two apart by that code.
        /// </summary>
        public static void PerformScrap(Context c, int itemUID)
        {
            Intent intent = new Intent((Activity)c, typeof(act_fill_form));
            intent.PutExtra("ItemUID", new int[] { itemUID });
            intent.PutExtra("OperationID", -2);
            ((Activity)c).StartActivityForResult(intent, 3);
        }

        private static async System.Threading.Tasks.Task ProceedWithScrap(Context c, int itemUID)
        {
            var pg = new GeneralProgressDialog(c);
            pg.Show();
            // RecordScrap returns 1 on success and 2 on failure. Every branch dismisses the
            // progress dialog first, so it never stays on screen.
            var res = await RecordScrap(c, itemUID);
            switch (res)
            {
                case 1:
                    pg.Dismiss();
                    Toast.MakeText(c, "Asset Scrapped.", ToastLength.Short).Show();
                    break;
                case 2:
                    pg.Dismiss();
                    IC_Common_Android.ShowAlert(c as Activity, "Scrap Failed.", "Unable to scrap");
                    break;
                default:
                    pg.Dismiss();
                    break;
            }
        }

        /// <summary>
        /// Same as PerformScrap but with OperationID -1, the operation RecordUTI writes.
        /// </summary>
        public static void PerformUTI(Context c, int itemUID)
        {
            Intent intent = new Intent((Activity)c, typeof(act_fill_form));
            intent.PutExtra("ItemUID", new int[] { itemUID });
            intent.PutExtra("OperationID", -1);
            ((Activity)c).StartActivityForResult(intent, 3);
        }

        public static async System.Threading.Tasks.Task ProceedWithUTI(Context c, int itemUID)
        {
            var pg = new GeneralProgressDialog(c);
            pg.Show();
            // The result codes are 1 for recorded, 2 when reference numbers are missing and 3 for
            // failure; only code 2 leads somewhere else.
            var res = await RecordUTI(c, itemUID);
            switch (res)
            {
                case 3:
                    pg.Dismiss();
                    IC_Common_Android.ShowAlert(c as Activity, "UTI Failed.", "Unable to record UTI.");
                    break;
                case 2:
                    pg.Dismiss();
                    // Dismissing the "Set Refnums" alert opens the settings screen so the user can
                    // enter the missing values.
                    IC_Common_Android.ShowAlert(c as Activity, "Set Refnums", "Please set Refnums before recording a UTI.").DialogDismissed += (object sender, EventArgs e) => { c.StartActivity(typeof(act_settings)); };
                    break;
                case 1:
                    pg.Dismiss();
                    Toast.MakeText(c, "UTI recorded.", ToastLength.Short).Show();
                    break;
                default:
                    pg.Dismiss();
                    break;
            }
        }

        /// <summary>
        /// Writes a scrap result for operation -2: one OpResult, then one OpResultDetail per
        /// configured task. The item status is set to "S" only when every detail is saved. With no
        /// tasks, or with no GUID back from SaveOpResult, the result stays 2 and the item is not
        /// changed. Any exception also gives 2.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> RecordScrap(Context c, int itemUID)
        {
            int retVal = 2;

            try
            {
                DateTime completedDate = DateTime.Now;
                // The "zzz" format gives the local UTC offset, for example "+02:00". It is stored
                // next to CompletedDate and copied into each detail row.
                string completedDateOffset = DateTime.Now.ToString("zzz");
                var empMgr = new MyEmployeesManager();
                int employeeID = empMgr.GetEmployeeByUsername(IC_Config.LastLoggedUserName).EmployeeID;

                var itemMgr = new MyItemManager();
                var completeItem = itemMgr.GetItemByItemUID(itemUID);

                var opMgr = new MyOperationsManager();
                var operation = opMgr.GetOperationByOperationID(-2);


                var clientsOpsTasksManager = new MyClientsOpsTasksViewManager();
                var tasks = await clientsOpsTasksManager.GetOpsTasksByOperationID(-2);
                OpResult o = new OpResult();
                o.OperationID = -2;
                o.ItemUID = itemUID;
                o.EmployeeID = employeeID;
                o.ReaderID = IC_Config.ReaderID;
                o.InspectedLocationID = completeItem.Item.LocationID;
                o.InspectedOwnerClientUID = completeItem.Item.OwnerClientUID;
                o.EnteredByEmployeeID = employeeID;
                o.OperationResult = operation.ShortDescription;
                o.InspectionInstruction = "SCRAP";
                o.CompletedDate = completedDate;
                o.CompletedDateOffset = completedDateOffset;

                var opResultMgr = new MyOpResultManager();
                // The returned GUID links the detail rows to this result, and an empty GUID skips
                // all detail writes.
                var opResultGuid = opResultMgr.SaveOpResult(o, true);

                if (tasks != null && tasks.Count > 0 && !string.IsNullOrEmpty(opResultGuid))
                {
                    bool SavedEverything = true;
                    var opResultDetailsManager = new MyOpResultDetailsManager();
                    foreach (var t in tasks)
                    {
                        OpResultDetail opd = new OpResultDetail();
                        opd.OpResultsGUID = opResultGuid;
                        opd.TaskID = t.TaskID;
                        opd.TaskSortOrder = t.SortOrder;
                        opd.RecordedDate = completedDate;
                        opd.RecordedDateOffset = completedDateOffset;
                        switch (t.TaskType)
                        {
                            case "TIMESTAMP":
                                // TIMESTAMP tasks store "yyyy-MM-dd HH:mm:ss" plus a space and the
                                // offset. Task types not listed keep their default Data value.
                                opd.Data = completedDate.ToString("yyyy-MM-dd HH:mm:ss") + " " + completedDateOffset;
                                break;
                            case "INSPRESULT":
                                opd.Data = "N/A";
                                break;
                            case "INSPINSTRUCTION":
                                opd.Data = "SCRAP";
                                break;
                            default:
                                break;
                        }
                        // Any return value other than 1 counts as a failure. The loop still saves
                        // the remaining tasks, so some details may be stored when the overall
                        // result is failure.
                        if (opResultDetailsManager.SaveOpResultDetail(opd) != 1)
                        {
                            SavedEverything = false;
                        }
                    }
                    if (SavedEverything == true)
                    {
                        retVal = 1;
                        completeItem.Item.Status = "S";
                        itemMgr.SaveItem(completeItem);
                    }
                }

            }
            catch (Exception ex)
            {
                retVal = 2;
            }


            return retVal;


        }
        /// <summary>
        /// Writes a UTI result for operation -1 in the same way as RecordScrap, but it does not
        /// change the item's status. Empty reference numbers are filled from the last values in
        /// settings. If either is still empty, it returns 2 before anything is saved. It returns 1
        /// when all details are saved and 3 otherwise.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> RecordUTI(Context c, int itemUID, string refNum = "", string custRefNum = "")
        {
            int retVal = 3;
            try
            {

                if(string.IsNullOrEmpty(refNum))
                {
                    refNum = IC_Settings.LastRefNum;
                }
                if(string.IsNullOrEmpty(custRefNum))
                {
                    custRefNum = IC_Settings.LastCustRefNum;
                }
                if(string.IsNullOrEmpty(refNum) || string.IsNullOrEmpty(custRefNum))
                {
                    retVal = 2; // set refnums
                    return retVal;
                }



                DateTime completedDate = DateTime.Now;
                string completedDateOffset = DateTime.Now.ToString("zzz");
                var empMgr = new MyEmployeesManager();
                int employeeID = empMgr.GetEmployeeByUsername(IC_Config.LastLoggedUserName).EmployeeID;

                var itemMgr = new MyItemManager();
                var completeItem = itemMgr.GetItemByItemUID(itemUID);
                var item = completeItem.Item;

                var opMgr = new MyOperationsManager();
                var operation = opMgr.GetOperationByOperationID(-1);

                string curLocText = string.Empty, newLocText = string.Empty;
                if (IC_Settings.PromptForLocationUpdate && IC_Settings.ReaderLocation > 0 && item.LocationID != IC_Settings.ReaderLocation)
                {
                    var currentLocMgr = new MyLocationManager();
                    curLocText = currentLocMgr.GetLocationByLocationID(item.LocationID).ShortDescription;

                    var newLocMgr = new MyLocationManager();
                    newLocText = newLocMgr.GetLocationByLocationID(IC_Settings.ReaderLocation).ShortDescription;
                }

                var clientsOpsTasksManager = new MyClientsOpsTasksViewManager();
                var tasks = await clientsOpsTasksManager.GetOpsTasksByOperationID(-1);
                OpResult o = new OpResult();
                o.OperationID = -1;
                o.ItemUID = itemUID;
                o.EmployeeID = employeeID;
                o.ReaderID = IC_Config.ReaderID;
                o.InspectedLocationID = item.LocationID;
                o.InspectedOwnerClientUID = item.OwnerClientUID;
                o.EnteredByEmployeeID = employeeID;
                o.RefNum = refNum;
                o.CustRefNum = custRefNum;
                o.OperationResult = operation.ShortDescription;
                // UTI results are stored with the instruction "NOTFOUND", and INSPINSTRUCTION task
                // rows repeat the same value.
                o.InspectionInstruction = "NOTFOUND";
                o.CompletedDate = completedDate;
                o.CompletedDateOffset = completedDateOffset;

                var opResultMgr = new MyOpResultManager();
                var opResultGuid = opResultMgr.SaveOpResult(o, true);

                if (tasks != null && tasks.Count > 0 && !string.IsNullOrEmpty(opResultGuid))
                {
                    bool SavedEverything = true;
                    var opResultDetailsManager = new MyOpResultDetailsManager();
                    foreach (var t in tasks)
                    {
                        OpResultDetail opd = new OpResultDetail();
                        opd.OpResultsGUID = opResultGuid;
                        opd.TaskID = t.TaskID;
                        opd.TaskSortOrder = t.SortOrder;
                        opd.RecordedDate = completedDate;
                        opd.RecordedDateOffset = completedDateOffset;
                        switch (t.TaskType)
                        {
                            case "TIMESTAMP":
                                opd.Data = completedDate.ToString("yyyy-MM-dd HH:mm:ss") + " " + completedDateOffset;
                                break;
                            case "INSPRESULT":
                                opd.Data = "UTI";
                                break;
                            case "REFNUM":
                                opd.Data = refNum;
                                break;
                            case "CUSTREFNUM":
                                opd.Data = custRefNum;
                                break;
                            case "INSPINSTRUCTION":
                                opd.Data = "NOTFOUND";
                                break;
                            default:
                                break;
                        }
                        if (opResultDetailsManager.SaveOpResultDetail(opd) != 1)
                        {
                            SavedEverything = false;
                        }
                    }
                    if (SavedEverything == true)
                    {
                        retVal = 1;
                    }
                }

            }
            catch (Exception ex)
            {
                retVal = 3;
            }


            return retVal;
        }

        /// <summary>
        /// An indeterminate "Processing / Please wait" spinner that the scrap, UTI and drawer flows
        /// show during their work.
        /// </summary>
        public class GeneralProgressDialog  : ProgressDialog
        {
            public GeneralProgressDialog(Context c) : base(c)
            {
                this.Indeterminate = true;
                this.SetTitle("Processing");
                this.SetMessage("Please wait");
            }
        }
        /// <summary>
        /// A one-button alert fragment. Its text comes from static fields shared by all instances,
        /// and it raises DialogDismissed after the dialog closes.
        /// </summary>
        public class AlertDialogFragment : DialogFragment
        {
            class MyClickListener : Java.Lang.Object, IDialogInterfaceOnClickListener
            {
                /// <summary>
                /// The OK button cancels the dialog, and the dismissal that follows runs OnDismiss
                /// and raises DialogDismissed.
                /// </summary>
                public void OnClick(IDialogInterface dialog, int which)
                {
                    dialog.Cancel();
                }
            }

            static string _title;
            static string _message;
            public string Title
            {
                private get { return _title; }
                set { _title = value; }
            }
            public string Message
            {
                private get { return _title; }
                set { _message = value; }
            }

            /// <summary>
            /// Starting with an empty delegate means the event can be raised without a null check,
            /// even when nobody has subscribed.
            /// </summary>
            public event EventHandler DialogDismissed = delegate { };

            public AlertDialogFragment() : base()
            {

            }

            /// <summary>
            /// Exceptions from the base attach are caught and dropped, so a failed attach does not
            /// crash the caller.
            /// </summary>
            public override void OnAttach(Activity activity)
            {
                try
                {
                    base.OnAttach(activity);
                }
                catch (Exception e)
                {
                    var msg = e.Message;
                }
            }

            public interface YesNoListener
            {
                void onYes();
                void onNo();
            }

            /// <summary>
            /// Raised after the base dismissal with a new object as sender, so handlers cannot get
            /// the fragment from the sender.
            /// </summary>
            public override void OnDismiss(IDialogInterface dialog)
            {
                base.OnDismiss(dialog);
                DialogDismissed(new object(), new EventArgs());
            }

            public override Dialog OnCreateDialog(Bundle savedInstanceState)
            {

                base.OnCreateDialog(savedInstanceState);
                // The dialog is built from the static _title and _message values, read when the
                // dialog is created, not when ShowAlert was called.
                return new AlertDialog.Builder(Activity).SetTitle(_title).SetMessage(_message).SetNeutralButton(Android.Resource.String.Ok, new MyClickListener()).Create();
            }
        }

        /// <summary>
        /// A yes/no DialogFragment that reports which choice the user made through DialogDismissed
        /// with YesNoDialogDismissedEventArgs.
        /// </summary>
        public class YesNoDialog : DialogFragment
        {
            public class YesNoDialogDismissedEventArgs : EventArgs
            {
                public Response Response;
            }

            public enum Response { YES, NO, CANCELLED };

            class MyClickListener : Java.Lang.Object, IDialogInterfaceOnClickListener
            {
                public void OnClick(IDialogInterface dialog, int which)
                {
                    dialog.Cancel();
                }
            }

            Response _response;
            string _msg;
            View _contentView;
            Activity _activity;
            public event EventHandler DialogDismissed = delegate { };

            /// <summary>
            /// A null or empty message throws ArgumentNullException. The content view is inflated
            /// here from the given activity's inflater and reused when the dialog is created.
            /// </summary>
            public YesNoDialog(string message, Activity activity)
            {

                if (string.IsNullOrEmpty(message))
                {
                    throw new ArgumentNullException();
                }

                _msg = message;
                _activity = activity;

                var li = activity.LayoutInflater;
                _contentView = li.Inflate(Resource.Layout.dialog_yesno, null);
            }

            public override void OnAttach(Activity activity)
            {
                try
                {
                    base.OnAttach(activity);
                }
                catch (Exception e)
                {
                    var msg = e.Message;
                }
            }
            /// <summary>
            /// Every way of closing passes through here, so subscribers always get a Response: YES,
            /// NO or CANCELLED.
            /// </summary>
            public override void OnDismiss(IDialogInterface dialog)
            {
                base.OnDismiss(dialog);
                DialogDismissed(new object(), new YesNoDialogDismissedEventArgs() { Response = _response });
            }
            public override Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                base.OnCreateDialog(savedInstanceState);

                var dialog = new Dialog(base.Activity);
                dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
                dialog.SetContentView(_contentView);

                // Reset on each creation, so closing with Back or a touch outside, which calls
                // neither button handler, reports CANCELLED.
                _response = Response.CANCELLED;

                var txtMsg = _contentView.FindViewById<TextView>(Resource.Id.dialog_msg);
                txtMsg.Text = _msg;

                var txtYes = _contentView.FindViewById<Button>(Resource.Id.btn_dialog_yes);
                txtYes.Click += btnYes_Click;

                var txtNo = _contentView.FindViewById<Button>(Resource.Id.btn_dialog_no);
                txtNo.Click += btnNo_Click;

                return dialog;
            }

            /// <summary>
            /// Stores the answer before Dismiss, because Dismiss leads to OnDismiss, which reads
            /// _response to raise the event.
            /// </summary>
            void btnNo_Click(object sender, EventArgs e)
            {
                _response = Response.NO;
                Dismiss();
            }

            void btnYes_Click(object sender, EventArgs e)
            {
                _response = Response.YES;
                Dismiss();
            }

            /// <summary>
            /// Shows through the stored activity's FragmentManager; any exception while showing is
            /// swallowed and no dialog appears.
            /// </summary>
            public void ShowDialog()
            {
                try
                {
                    Show(_activity.FragmentManager, "yesno");
                }
                catch (Exception e) { }
            }
        }

        /// <summary>
        /// Spinner adapter over any IList. Each row shows the item's ToString() in the dialog_msg
        /// TextView, with separate layouts for the closed spinner and the drop-down list.
        /// </summary>
        public class IC_DropDownAdapter : BaseAdapter, ISpinnerAdapter
        {
            readonly Activity _context;
            readonly IList _collectionViewModel;
            readonly IList<View> _views = new List<View>();
            bool _rightAlign;
            /// <summary>
            /// When set, GetPosition matches strings without regard to case. In that mode every
            /// item must be a string, because Cast&lt;string&gt; throws on anything else.
            /// </summary>
            public bool NonCollate { get; set; }

            /// <summary>
            /// A null selection maps to position 0. A value not in the list gives -1 from
            /// IList.IndexOf; in case-insensitive mode, no match gives FirstOrDefault's null, which
            /// also yields -1 unless the list holds null.
            /// </summary>
            public int GetPosition(object Selection)
            {
                if (Selection == null)
                    return 0;
                else
                {
                    if (this.NonCollate)
                    {
                        string item = _collectionViewModel.Cast<string>().Where(x => x.ToUpper() == Selection.ToString().ToUpper()).FirstOrDefault();
                        return _collectionViewModel.IndexOf(item);
                    }
                    else
                    {
                        return _collectionViewModel.IndexOf(Selection);
                    }
                }
            }



            public IC_DropDownAdapter(Activity context, IList data, bool rightAlign = false)
            {
                _context = context;
                _collectionViewModel = data;
                _rightAlign = rightAlign;
            }

            public object GetItemAtPosition(int position)
            {
                return _collectionViewModel[position];
            }
            /// <summary>
            /// Android's adapter API needs a Java object, so the item's text is wrapped in a Java
            /// string. GetItemAtPosition returns the raw .NET item instead.
            /// </summary>
            public override Java.Lang.Object GetItem(int position)
            {
                return new Java.Lang.String(_collectionViewModel[position].ToString().ToCharArray());
            }
            /// <summary>
            /// The item ID is simply the position.
            /// </summary>
            public override long GetItemId(int id)
            {
                return id;
            }
            public override int Count
            {
                get
                {
                    return _collectionViewModel != null ? _collectionViewModel.Count : 0;
                }
            }

            public override View GetDropDownView(int position, View convertView, ViewGroup parent)
            {
                return GetCustomView(position, convertView, parent, true);
            }
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                return GetCustomView(position, convertView, parent, false);
            }

            View GetCustomView(int position, View convertView, ViewGroup parent, bool dropdown)
            {
                var inflater = LayoutInflater.From(_context);
                // A recycled convertView is reused as is, and a layout is inflated only when none
                // is given.
                var view = convertView ?? inflater.Inflate(dropdown ? Resource.Layout.item_spinner_dropdown : Resource.Layout.item_spinner, parent, false);

                var convertedView = view;
                var itemLabel = convertedView.FindViewById<TextView>(Resource.Id.dialog_msg);
                if (itemLabel != null)
                {
                    itemLabel.Text = _collectionViewModel[position].ToString();
                    if (_rightAlign)
                    {
                        itemLabel.Gravity = GravityFlags.Right;
                    }
                }
                // Every view handed out is remembered once, so Dispose can release them all; the
                // Contains check keeps recycled views from being listed twice.
                if (!_views.Contains(convertedView))
                {
                    _views.Add(convertedView);
                }
                return convertedView;
            }

            void ClearViews()
            {
                foreach (View view in _views)
                {
                    view.Dispose();
                }
                _views.Clear();
            }

            /// <summary>
            /// Disposes the tracked row views before the adapter itself, releasing their Java
            /// peers.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                ClearViews();
                base.Dispose(disposing);
            }

        }
        /// <summary>
        /// Navigation-drawer adapter. The labels come from MyDrawerItems, and GetView builds each
        /// row with an icon and a click action that closes the drawer before acting.
        /// </summary>
        public class IC_DrawerAdapter : ArrayAdapter
        {
            public struct DrawerMenuItems
            {
                public const string SEARCH = "Assets";
                public const string PARTIAL_FORMS = "Forms In Progress";
                public const string SYNC = "Sync";
                public const string SETTINGS = "Settings";
                public const string LOG_OUT = "Log Out";
                public const string ABOUT = "About";
            }
            /// <summary>
            /// The full menu, including Forms In Progress, is used only when
            /// IC_HasModule.ShowMultiPartForms is true.
            /// </summary>
            private static readonly string[] _allDrawerItems = new string[] //allow overriding if module(s) not subscribed
             {
                DrawerMenuItems.SEARCH, 
                DrawerMenuItems.PARTIAL_FORMS,
                DrawerMenuItems.SYNC,
                DrawerMenuItems.SETTINGS,
                DrawerMenuItems.LOG_OUT,
                DrawerMenuItems.ABOUT
            };
            private static readonly string[] _basicDrawerItems = new string[] //allow overriding if module(s) not subscribed
             {
                DrawerMenuItems.SEARCH, 
                DrawerMenuItems.SYNC,
                DrawerMenuItems.SETTINGS,
                DrawerMenuItems.LOG_OUT,
                DrawerMenuItems.ABOUT
            };

            /// <summary>
            /// Chooses between the two arrays on every read. Count and GetView both read it again
            /// each time, so the menu follows the module flag as it is at that moment.
            /// </summary>
            public static string[] MyDrawerItems
            {
                get
                {

                    if (IC_HasModule.ShowMultiPartForms)
                    {
                        return _allDrawerItems;
                    }
                    else
                    {
                        return _basicDrawerItems;
                    }
                }
            }
            private static readonly int _layout = Resource.Layout.item_drawer_list;

            private GeneralProgressDialog pd;
            /// <summary>
            /// The last activity that built a drawer adapter; AboutFragment's parameterless
            /// constructor uses it when Android recreates the fragment.
            /// </summary>
            public static Activity CurrentActivity;
            private Activity a;

            public IC_DrawerAdapter(Activity a) : base(a, _layout, MyDrawerItems)
            {
                this.a = a;
                CurrentActivity = a;
            }


            public override int Count
            {
                get
                {
                    return MyDrawerItems.Count();
                }
            }

            /// <summary>
            /// Returns null because rows are built in GetView straight from MyDrawerItems, not from
            /// the base adapter's items.
            /// </summary>
            public override Java.Lang.Object GetItem(int position)
            {
                return null;
            }

            /// <summary>
            /// Handles both the partial-ops fetch completion and the direct call when AutoSync is
            /// off. It dismisses the progress dialog opened by the click. If the Forms In Progress
            /// screen is already showing, it finishes that screen before starting a fresh one.
            /// </summary>
            void OpenInProgressForms(object sender, EventArgs e)
            {
                pd.Dismiss();
                Intent intent = new Intent(a, typeof(act_forms_in_progress));
                if (a.Title == "Forms In Progress")
                {
                    a.Finish();
                }
                a.StartActivity(intent);
            }

                public override View GetView(int position, View convertView, ViewGroup parent)
                {
                    var drawer = a.FindViewById<Android.Support.V4.Widget.DrawerLayout>(Resource.Id.drawerlayout_pribevio);

                    // A new row is inflated on every call and convertView is ignored, so each
                    // row's click handler is attached exactly once.
                    var v = a.LayoutInflater.Inflate(_layout, null);
                    var txtMenuItem = v.FindViewById<TextView>(Resource.Id.txt_sidemenuitem_name);
                    var imgMenuIcon = v.FindViewById<ImageView>(Resource.Id.img_sidemenuitem);

                    txtMenuItem.Text = MyDrawerItems[position];


                    // The switch matches on the label text, so the DrawerMenuItems constants and
                    // the arrays must use the same strings.
                    switch (MyDrawerItems[position])
                    {
                        case DrawerMenuItems.SEARCH:
                            imgMenuIcon.SetImageResource(Resource.Drawable.ic_nav_assets);
                            v.Click += (object sender, EventArgs e) =>
                            {
                                drawer.CloseDrawer((int)GravityFlags.Left);
                                IC_Common_Android.SearchActivityBegin(a, IC_Config.LastLoggedClientUID);
                            };
                            break;
                        case DrawerMenuItems.PARTIAL_FORMS:
                            imgMenuIcon.SetImageResource(Resource.Drawable.ic_nav_saved);
                            v.Click += (object sender, EventArgs e) =>
                            {
                                drawer.CloseDrawer((int)GravityFlags.Left);

                                pd = new GeneralProgressDialog(a);
                                pd.Show();

                                // With AutoSync on, the latest partial operation data is fetched
                                // first, and the screen opens from the completion event. The web
                                // token comes from PribeVioApplication's authenticator, and the
                                // retry delay from MySyncManager.
                                if (IC_Settings.AutoSync)
                                {

                                    MyOpResultsWebManager partialFetcher = new MyOpResultsWebManager(((a.Application) as PribeVioApplication).Authenticator.MyWebServiceToken);
                                    partialFetcher.GetLatestPartialOpData_Completed += OpenInProgressForms;
                                    try
                                    {
                                        partialFetcher.GetLatestPartialOpsAdhoc(IC_Config.LastLoggedClientUID, IC_Common_Android.MySyncManager.SleepBeforeRetry);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    return;
                                }
                                else
                                {
                                    // Without AutoSync, the screen opens at once using the forms
                                    // already stored on the device.
                                    OpenInProgressForms(null, null);
                                }

                            };
                            break;
                        case DrawerMenuItems.SYNC:
                            imgMenuIcon.SetImageResource(Resource.Drawable.ic_nav_sync);
                            v.Click += (object sender, EventArgs e) =>
                            {
                                drawer.CloseDrawer((int)GravityFlags.Left);
                                Intent intent = new Intent(a, typeof(act_sync_manager));
                                a.StartActivity(intent);
                            };
                            break;
                        case DrawerMenuItems.SETTINGS:
                            imgMenuIcon.SetImageResource(Resource.Drawable.ic_nav_settings);
                            v.Click += (object sender, EventArgs e) =>
                            {
                                drawer.CloseDrawer((int)GravityFlags.Left);
                                Intent intent = new Intent(a, typeof(act_settings));
                                a.StartActivity(intent);
                            };
                            break;
                        case DrawerMenuItems.LOG_OUT:
                            imgMenuIcon.SetImageResource(Resource.Drawable.ic_nav_logout);
                            v.Click += (object sender, EventArgs e) =>
                            {
                                drawer.CloseDrawer((int)GravityFlags.Left);
                                IC_Common_Android.UserLogOut(a);
                            };
                            break;
                        case DrawerMenuItems.ABOUT:
                            imgMenuIcon.SetImageResource(Resource.Drawable.ic_nav_about);
                            v.Click += (object sender, EventArgs e) =>
                            {
                                drawer.CloseDrawer((int)GravityFlags.Left);
                                AboutFragment af = new AboutFragment(a);
                                af.Show(a.FragmentManager, "about");


                            };
                            break;
                    }

                    return v;
                }

            /// <summary>
            /// About dialog that shows the app version, reader ID and previous login time, with a
            /// button that opens the update notes.
            /// </summary>
            class AboutFragment : DialogFragment
            {

                const string TAG = "AboutFragment";
                Activity _activity;
                /// <summary>
                /// Android calls the parameterless constructor when it recreates the fragment, so
                /// the activity is taken from the static CurrentActivity.
                /// </summary>
                public AboutFragment() : base()
                {
                    _activity = CurrentActivity;
                }
                public AboutFragment(Activity a) : base()
                {
                    _activity = a;
                }
                public override Dialog OnCreateDialog(Bundle savedInstanceState)
                {
                    Dialog d = base.OnCreateDialog(savedInstanceState);

                    // The title bar is removed here because a window feature must be requested
                    // before content is added, and the content is added later from OnCreateView.
                    d.RequestWindowFeature((int)WindowFeatures.NoTitle);

                    return d;
                }

                public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
                {
                    var contentView = inflater.Inflate(Resource.Layout.dialog_about, null);

                    var appName = _activity.GetString(Resource.String.app_name);
                    var version = IC_Config.AppVersion;
                    var readerId = IC_Config.ReaderID;
                    String lastLoginDate = "----";
                    // LastUsageHandheldDate is converted to local time for display; it shows
                    // "----" when it has no value.
                    if (IC_Common_Android.LastUsageHandheldDate.HasValue)
                    {
                        DateTime i = (DateTime)IC_Common_Android.LastUsageHandheldDate;
                        i = i.ToLocalTime();
                        lastLoginDate = i.ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    contentView.FindViewById<TextView>(Resource.Id.txt_version).Text = "Version: " + version;
                    contentView.FindViewById<TextView>(Resource.Id.txt_readerid).Text = "ReaderID: " + readerId;
                    contentView.FindViewById<TextView>(Resource.Id.txt_previous_login).Text = "Previous Login: " + lastLoginDate;

                    Button btnUpdateNotes = contentView.FindViewById<Button>(Resource.Id.btn_view_update_notes);
                    btnUpdateNotes.Text = "View Update Notes";
                    btnUpdateNotes.Click += btnChangeLog_Click;

                    return contentView;
                }
                /// <summary>
                /// Opens an HtmlDialog in single-view mode with no file path set on it.
                /// </summary>
                private void btnChangeLog_Click(object sender, EventArgs e)
                {
                    HtmlDialog d = new HtmlDialog(_activity);
                    d.HtmlSingleViewMode = true;
                    d.Show(_activity.FragmentManager, TAG);
                }

            }

        }

    }

}
