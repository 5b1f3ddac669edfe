/*
 * Serves as the common base for the app's screens. On creation it picks landscape or portrait from
 * the application's landscape setting, checks the logged-in user's role against the screen's
 * minimum role, finishes the screen when that check fails, and tints the action bar when IC_Tools
 * reports the development web service. Subclasses share helpers for connectivity checks,
 * background processing of camera files behind a progress dialog, a menu-driven barcode scan,
 * XML-to-object mapping and opening attachments. Processed files end in OnFileProcessingComplete,
 * and a scan writes into the focused IC_EditText and then raises OnBarcodeScanned. The nested
 * dialogs, adapters and timer report the user's choice through events, so callers subscribe before
 * showing them.
 */
using PribeVio.AL.Barcode;
using Android.Graphics;
using Android.Graphics.Drawables;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Widget;
using Android.Views;
using Android.Net;
using Android.Media;
using Java;
using Core.BL.Authentication;
using System.IO;
using System.Net;
using AppExtension;
using Core.BL;
using ParentChild;
using File=Core.BL.File;
using Path=System.IO.Path;
using UK.CO.Senab.Photoview;
using Calendar=Java.Util.Calendar;
using Square.Picasso;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace PribeVio.AL
{
    /// <summary>
    /// Listing ScreenSize and KeyboardHidden in ConfigurationChanges makes Android keep the
    /// activity alive on those changes instead of destroying and recreating it, so state held in
    /// fields such as myPageDialog survives a rotation.
    /// </summary>
    [Activity(Label = "PribeVioActivity",
        ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.KeyboardHidden)]
    public abstract class PribeVioActivity : Android.Support.V4.App.FragmentActivity
    {
        #region constants and variables
        private const string TAG = "PribeVioActivity";
        /// <summary>
        /// Shared between HandleCameraFile and its worker thread; each call replaces it with a new
        /// dialog, which the thread's UI callbacks later dismiss.
        /// </summary>
        protected MyProgressDialog myPageDialog;
        #endregion

        /// <summary>
        /// Compared with the &gt;= operator against IC_Config.LastLoggedUserRole, so the numeric
        /// order of the Roles enum decides who may open a screen.
        /// </summary>
        protected abstract EmployeeRoles.Roles MinimumEmployeeRoleToAccess { get; }

        #region properties
        /// <summary>
        /// Use instead of PribeVio.AL.DataManagers.Employees.Fetch(i).DefaultLocation
        /// </summary>
        protected int UserEmployeeID { get { return IC_Common_Android.CurrentLoggedInUserID; } }
        /// <summary>
        /// Builds a new MyEmployeesManager and repeats the lookup on every read, so cache the tuple
        /// in a local when it is needed more than once.
        /// </summary>
        protected Tuple<int, bool> UserDefaultLocation { get { return new PribeVio.AL.DataManagers.MyEmployeesManager().GetEmployeeDefaultLocation(UserEmployeeID); } }

        /// <summary>
        /// Filled in OnCreate from the application's AlienReader, so it is null until base.OnCreate
        /// has run.
        /// </summary>
        public PribeVio.AL.AlienAHRReader _alienReader { get; set; }

        /// <summary>
        /// Casts Application to PribeVioApplication on every read and returns whatever token its
        /// Authenticator holds at that moment.
        /// </summary>
        protected Authenticator.WebServiceToken WebServiceToken { get { return (Application as AppExtension.PribeVioApplication).Authenticator.MyWebServiceToken; } }

        /// <summary>
        /// Get-only with no body, so it is null unless a subclass overrides it; the access check
        /// compares it with "Fill_Form".
        /// </summary>
        protected virtual string ActivityName { get; }

        #region color constants
        protected static Color HIGHLIGHT = new Color(179, 227, 252);
        protected static readonly Color DARK_RED = new Color(204, 0, 0);
        protected static readonly Color YELLOW = new Color(255, 247, 0);
        protected static readonly Color DARK_GREEN = new Color(0, 102, 0);
        #endregion
        #region display properties
        /// <summary>
        /// True when the application is set to landscape mode; it does not measure the physical
        /// screen.
        /// </summary>
        protected bool IsTabletDisplay
        {
            get
            {
                return (PribeVioActivity.GetIsTabletDisplay(this));
            }
        }

        /// <summary>
        /// Static so that activities that do not derive from this class can apply the same rule:
        /// landscape when the application is in landscape mode, portrait otherwise.
        /// </summary>
        public static void VerifyScreenOrientation(Activity activity)
        {
            if (GetIsTabletDisplay(activity))
                activity.RequestedOrientation = ScreenOrientation.Landscape;
            else
                activity.RequestedOrientation = ScreenOrientation.Portrait;
        }


        public static bool GetIsTabletDisplay(Activity activity)
        {
            // The cast requires the process's Application object to be a PribeVioApplication; with
            // any other type the as-cast yields null and reading IsUsingLandscapeMode throws.
            bool isTablet = (activity.Application as PribeVioApplication).IsUsingLandscapeMode;
            return isTablet;
        }
        #endregion
        #region barcode scanner
        /// <summary>
        /// Created on each press of the barcode menu button and set back to null when the scan
        /// completes.
        /// </summary>
        protected PribeVio.AL.Barcode.IBarcodeScanner BarcodeScanner { get; set; }
        #endregion
        #region internet connection
        protected enum InternetConnection { NONE, WIFI, DATA }
        /// <summary>
        /// Reports which network is connected, preferring Wi-Fi: when both Wi-Fi and mobile data
        /// are connected the result is WIFI, when only mobile is connected it is DATA, and
        /// otherwise NONE.
        /// </summary>
        protected PribeVioActivity.InternetConnection Connection
        {
            get
            {
                ConnectivityManager cm = (ConnectivityManager)BaseContext.GetSystemService(Context.ConnectivityService);
                NetworkInfo.State Mobile = null;
                NetworkInfo.State Wifi = null;
                // GetNetworkInfo can return null on a device without that network type; the
                // exception is caught and the state stays null, which counts as not connected.
                try { Mobile = cm.GetNetworkInfo(ConnectivityType.Mobile).GetState(); }
                catch (Exception e) { var me = e.Message; }
                try { Wifi = cm.GetNetworkInfo(ConnectivityType.Wifi).GetState(); }
                catch (Exception e) { var me = e.Message; }

                // Wi-Fi is tested first, so it wins whenever both networks are up.
                if (Wifi != null && Wifi == NetworkInfo.State.Connected) { return PribeVioActivity.InternetConnection.WIFI; }
                else if (Mobile != null && Mobile == NetworkInfo.State.Connected) { return PribeVioActivity.InternetConnection.DATA; }
                else { return PribeVioActivity.InternetConnection.NONE; }
            }
        }


        public bool IsConnectedToInternet
        {
            get
            {
                // Passes false as the second argument to the shared IC_Common_Android check; that
                // helper decides how the connection is judged.
                return PribeVio.AL.IC_Common_Android.isConnectedToInternet(this, false);
            }
        }
        #endregion
        #endregion

        #region activity methods

        public void LockScreenOrientation()
        {
            IC_Common_Android.LockScreenOrientation(this);
        }

        /// <summary>
        /// Has no default handler and is invoked without a null check, so a subclass must subscribe
        /// before calling HandleCameraFile or the final step throws.
        /// </summary>
        protected event EventHandler<FileProcessingCompleteEventArgs> OnFileProcessingComplete;
        /// <summary>
        /// Processes a newly captured image on a worker thread while a blocking progress dialog is
        /// shown. The new file length from processing and the final folder are handed to
        /// OnFileProcessingComplete on the UI thread. On any processing failure the dialog is
        /// dismissed, an alert is shown and the event is not raised.
        /// </summary>
        protected void HandleCameraFile(string folderPath, string fileName, long fileLength)
        {
            // The lambda captures folderPath and fileLength and reassigns them, so the values
            // passed to the event are the updated ones, not the arguments.
            Thread t = new Thread(() =>
            {
                string originalPath = Path.Combine(folderPath, fileName);
                ExifInterface exif = new ExifInterface(originalPath);
                try
                {
                    // ProcessNewBitmap returns the size of the processed file, which replaces the
                    // length the caller supplied.
                    fileLength = IC_Common_Android.ProcessNewBitmap(originalPath);
                }
                catch (Java.Lang.OutOfMemoryError oom)
                {
                    // UI work must run on the main thread; the inner return only leaves the
                    // lambda, and the outer return after it stops the worker.
                    RunOnUiThread(() =>
                    {
                        myPageDialog.Dismiss();
                        IC_Common_Android.ShowAlert(this, "Error!", "Your device does not have enough memory to handle this file");
                        return;
                    });
                    return;
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        myPageDialog.Dismiss();
                        IC_Common_Android.ShowAlert(this, "Error!", "Unable to Process file");
                        return;
                    });
                    return;
                }
                // When the copy into the app data folder succeeds, the event reports that folder
                // instead of the camera's folder; if it fails, the original location is kept.
                if (IC_Common_Android.CopyFileToAppDataDir(folderPath, fileName))
                    folderPath = IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES;
                RunOnUiThread(() =>
                {
                    // The dialog may already be gone, for example if the activity was closed
                    // meanwhile, so a failure to dismiss is ignored and the event is still raised.
                    try
                    {
                        myPageDialog.Dismiss();
                    }
                    catch (Exception e)
                    {
                        var err = e.Message;
                    }
                    OnFileProcessingComplete(this, new FileProcessingCompleteEventArgs(folderPath, fileName, fileLength));
                    return;
                });
            });

            // Created and shown before the thread starts, because every path in the thread
            // dismisses myPageDialog and needs it to exist.
            myPageDialog = new MyProgressDialog(this, "Processing File", "Please wait\n\nYou can reduce image processing time by reducing your camera resolution.");
            myPageDialog.Show();
            // The thread starts last, so the dialog is on screen before any processing begins.
            t.Start();
        }

        /// <summary>
        /// Gets Bitmap from byte[] after pulling in screen dimensions and adjusts any image size issues
        /// </summary>
        /// <param name="sourceData">Raw file from database (PNG)</param>
        /// <returns>Refitted Bitmap</returns>
        public Android.Graphics.Bitmap GetBitmap(byte[] sourceData)
        {
            Android.Graphics.Point size = new Android.Graphics.Point();
            // Reads the current display size so the image is scaled to the screen.
            Window.WindowManager.DefaultDisplay.GetSize(size);
            // Height is passed before width, matching the parameter order of
            // IC_Common_Android.GetScaledBitmap.
            return IC_Common_Android.GetScaledBitmap(sourceData, size.Y, size.X, true);
        }

        /// <summary>
        /// Gets Bitmap from there file path (from database file path)
        /// </summary>
        /// <param name="sourcePath">File path to file</param>
        /// <returns>Refitted Bitmap</returns>
        public Android.Graphics.Bitmap GetBitmap(string sourcePath)
        {
            Android.Graphics.Point size = new Android.Graphics.Point();
            Window.WindowManager.DefaultDisplay.GetSize(size);
            // Same as the byte-array overload, except the image is read from a file path.
            return IC_Common_Android.GetScaledBitmap(sourcePath, size.Y, size.X, true);
        }

        /// <summary>
        /// Aligns image to screen and serves as a memory leak patch, ensuring that images in memory are properly handled
        /// </summary>
        /// <param name="imageView">Target imageView for Aligning</param>
        /// <param name="bitmap">Refitted Bitmap</param>
        protected void SetImageViewBitmap(ImageView imageView, Bitmap bitmap)
        {
            // TryGetTarget writes the referenced view into tempIV, so when it succeeds the bitmap
            // is set on the imageView that was passed in.
            WeakReference<ImageView> wr = new WeakReference<ImageView>(imageView);
            ImageView tempIV = new ImageView(this);
            if (wr != null && wr.TryGetTarget(out tempIV))
            {
                tempIV.SetImageBitmap(bitmap);
            }
        }

        /// <summary>
        /// Decides whether the current user may open a screen of type T. The "SCRAP" and "MOVE"
        /// activity codes are special cases: with the location-edit module enabled, Level_1 or
        /// higher passes. Without the module, "SCRAP" passes only for exactly Level_4. For example,
        /// a Level_2 user asking for "SCRAP" with the module off is refused even when T's minimum
        /// role is Level_1. "MOVE" without the module, and every other code, falls through to T's
        /// minimum role.
        /// </summary>
        protected bool userMeetsAccessRequirements<T>(string activity = "") where T : PribeVioActivity, new()
        {
            try
            {
                // there's no other way to get this value without instantiating an object
                T page = new T();
                if (!string.IsNullOrEmpty(activity))
                {
                    if (activity == "SCRAP" || activity == "MOVE")
                    {
                        if (IC_HasModule.AllowReportUsersEditLocation)
                            return IC_Config.LastLoggedUserRole >= EmployeeRoles.Roles.Level_1;
                    }
                    if (activity == "SCRAP")
                        return (IC_Config.LastLoggedUserRole == EmployeeRoles.Roles.Level_4);
                }
                return IC_Config.LastLoggedUserRole >= page.MinimumEmployeeRoleToAccess;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Applies the same activity-code rules as the generic overload, but compares against an
        /// explicit role instead of reading one from a screen type.
        /// </summary>
        protected bool userMeetsAccessRequirements(EmployeeRoles.Roles targetAccessRole, string activity = "")
        {
            if (!string.IsNullOrEmpty(activity))
            {
                if (activity == "SCRAP" || activity == "MOVE")
                {
                    if (IC_HasModule.AllowReportUsersEditLocation)
                        return (IC_Config.LastLoggedUserRole >= EmployeeRoles.Roles.Level_1);
                }
                if (activity == "SCRAP")
                    return (IC_Config.LastLoggedUserRole == EmployeeRoles.Roles.Level_4);
            }
            return IC_Config.LastLoggedUserRole >= targetAccessRole;
        }

        /// <summary>
        /// This is the check OnCreate runs on every screen. A change-location transfer or an
        /// OperationID of -2 in the intent lets Level_1 and higher through when the location-edit
        /// module is on; both extras count as 0 when absent. A "Fill_Form" screen always admits
        /// Level_4. Everything else compares the user's role with the screen's minimum.
        /// </summary>
        protected bool userMeetsAccessRequirements(PribeVioActivity targetPribeVioActivity)
        {
            if (IC_HasModule.AllowReportUsersEditLocation && (targetPribeVioActivity.Intent.GetIntExtra("TransferMode", 0) == (int)TransferMode.CHANGE_LOCATION || targetPribeVioActivity.Intent.GetIntExtra("OperationID", 0) == -2))
                return (IC_Config.LastLoggedUserRole >= EmployeeRoles.Roles.Level_1);
            if (targetPribeVioActivity.ActivityName == "Fill_Form")
            {
                // For a "Fill_Form" screen, a Level_4 user returns true here; any other role falls
                // through to the normal minimum-role comparison.
                if (IC_Config.LastLoggedUserRole == EmployeeRoles.Roles.Level_4)
                    return IC_Config.LastLoggedUserRole == EmployeeRoles.Roles.Level_4;
            }
            return IC_Config.LastLoggedUserRole >= targetPribeVioActivity.MinimumEmployeeRoleToAccess;
        }

        /// <summary>
        /// hook up the barcode scanner button to open up the built-in barcode scanner via the ZXing library
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Only the barcode button is handled here; every menu item, including that one, still
            // goes to the base implementation.
            if (item.ItemId == Resource.Id.barcodeScannerButton)
            {
                // A fresh scanner and subscription are made on each press; the completion handler
                // clears BarcodeScanner afterwards.
                BarcodeScanner = new ZXingBarcodeScanner(this);
                BarcodeScanner.OnScanComplete += new EventHandler<ScanCompleteEventArgs>(BarcodeScanner_OnScanComplete);
                BarcodeScanner.BeginScan();
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Orientation is applied again on every resume, so a subclass that changed
        /// RequestedOrientation has it reset whenever the screen returns to the foreground.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            if (IsTabletDisplay)
            {
                Log.d(TAG, $"Current Orientation: {Resources.Configuration.Orientation}");
                RequestedOrientation = ScreenOrientation.Landscape;
                Log.d(TAG, "Orientation Updated");
            }
            else if (!IsTabletDisplay)
            {
                Log.d(TAG, $"Current Orientation: {Resources.Configuration.Orientation}");
                RequestedOrientation = ScreenOrientation.Portrait;
                Log.d(TAG, "Orientation Updated");
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The reader comes from the application object, so every screen shares the same
            // instance.
            _alienReader = (Application as PribeVioApplication).AlienReader;

            // Requested before the access check, so even a screen that is about to finish has its
            // orientation set.
            if (IsTabletDisplay)
            {
                Log.d(TAG, $"Current Orientation: {Resources.Configuration.Orientation}");
                RequestedOrientation = ScreenOrientation.Landscape;
                Log.d(TAG, "Orientation Updated");
            }
            else if (!IsTabletDisplay)
            {
                Log.d(TAG, $"Current Orientation: {Resources.Configuration.Orientation}");
                RequestedOrientation = ScreenOrientation.Portrait;
                Log.d(TAG, "Orientation Updated");
            }

            // These calls go to writeDebugOutput, whose body is empty, so they produce no output.
            writeDebugOutput(this.GetType().ToString(), $"LastLoggedUserRole:\t{IC_Config.LastLoggedUserRole}");
            writeDebugOutput(this.GetType().ToString(), $"Min Role For Access:\t{MinimumEmployeeRoleToAccess}");

            // On failure the activity finishes immediately. The return only leaves this method: a
            // subclass's own OnCreate keeps running after base.OnCreate returns unless it checks
            // IsFinishing.
            if (!userMeetsAccessRequirements(this as PribeVioActivity))
            {
                Finish();
                return;
            }

            // Tints the action bar aquamarine when the app points at the development web service.
            // Any failure, such as a theme without an action bar, is ignored.
            if (IC_Tools.IsPointingToDevWS)
            {
                try
                {
                    var bar = ActionBar;
                    bar.SetBackgroundDrawable(new ColorDrawable(Color.Aquamarine));
                }
                catch (Exception e) { }
            }
        }

        private const string BARCODE_TRIMMED = "Removed incompatible characters from scanned code";
        /// <summary>
        /// Handles the result of a scan started from the menu. It warns with a toast when
        /// characters were removed from the code. It writes the result into the focused field only
        /// when that field's exact runtime type is IC_EditText (subclasses do not match) and then
        /// raises OnBarcodeScanned.
        /// </summary>
        protected void BarcodeScanner_OnScanComplete(object sender, ScanCompleteEventArgs e)
        {
            if (e.BarcodeFound)
            {
                if (e.Trimmed)
                {
                    this.RunOnUiThread(() =>
                    {
                        Toast.MakeText(this, BARCODE_TRIMMED, ToastLength.Short).Show();
                    });
                }
                if (!string.IsNullOrEmpty(e.Result))
                {
                    //A textbox that has focus
                    try
                    {
                        // CurrentFocus is null when no view has focus; the resulting exception is
                        // swallowed by the empty catch and nothing is written.
                        if(CurrentFocus.GetType() == typeof(IC_EditText))
                        {
                            this.RunOnUiThread(() =>
                            {
                                (CurrentFocus as EditText).Text = e.Result;
                            });

                            // Raised with a null sender and null arguments, so handlers must read
                            // the scanned value from the focused field, not from the event.
                            OnBarcodeScanned(null, null);
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            // Cleared in every case, found or not, so the next menu press builds a new scanner.
            BarcodeScanner = null;
        }

        /// <summary>
        /// Starts with an empty delegate, so raising it with no subscribers does nothing instead of
        /// throwing.
        /// </summary>
        protected event EventHandler OnBarcodeScanned = delegate { };
        #endregion

        /// <summary>
        /// Serializes obj using the type given as T, not obj's own runtime type.
        /// </summary>
        protected string getXmlFromObject<T>(object obj)
        {
            IC_Tools.MyXmlSerializer serializer = new IC_Tools.MyXmlSerializer(typeof(T));
            return serializer.GetXml(obj);
        }

        /// <summary>
        /// Maps XML onto a new T by hand, matching each public property to a child element of the
        /// first element named after T's short type name. Handles int, bool and DateTime (nullable
        /// or not) and List&lt;int&gt;, and assigns text directly for all other property types.
        /// Null or empty input returns a new T with default values. Malformed XML, or XML with no
        /// element named after the type, returns default(T), which is null for classes.
        /// </summary>
        protected T getObjectFromXml<T>(string xml) where T : new()
        {
            T myClass = new T();
            Type myType = typeof(T);
            T ExistingRecord = default(T);

            try
            {
                // Empty input skips the mapping and falls through to return the freshly
                // constructed object.
                if (!string.IsNullOrEmpty(xml))
                {
                    // Descendants searches the whole document, including the root, and
                    // FirstOrDefault returns null when nothing matches; using that null below
                    // throws, which is caught and turns into default(T).
                    XElement doc = XDocument.Parse(xml)
                        .Descendants(myType.Name)
                        .FirstOrDefault();

                    foreach (var p in myType.GetProperties())
                    {
                        string propertyName = p.Name;
                        Type type = p.PropertyType;
                        // Properties with no matching child element keep the value the
                        // parameterless constructor gave them.
                        if (doc.Element(p.Name) != null)
                        {
                            if (type == typeof(int) || type == typeof(int?))
                            {
                                int result = 0;
                                // A value that fails to parse is skipped, so "abc" for an int
                                // property leaves its constructor default.
                                bool success = int.TryParse(doc.Element(p.Name).Value, out result);
                                if (success)
                                    p.SetValue(myClass, result);
                            }
                            else if (type == typeof(bool) || type == typeof(bool?))
                            {
                                bool result = false;
                                // bool.TryParse accepts only "true" or "false" in any letter case,
                                // so "1" or "yes" leaves the property unset.
                                bool success = bool.TryParse(doc.Element(p.Name).Value, out result);
                                if (success)
                                    p.SetValue(myClass, result);
                            }
                            else if (type == typeof(DateTime) || type == typeof(DateTime?))
                            {
                                DateTime result = new DateTime();
                                // DateTime.TryParse uses the device's current culture, so the same
                                // text can parse differently on differently configured devices.
                                bool success = DateTime.TryParse(doc.Element(p.Name).Value, out result);
                                if (success)
                                    p.SetValue(myClass, result);
                            }
                            else if (type == typeof(List<int>))
                            {
                                int result = 0;

                                // Repeated sibling elements make up the list. For example,
                                // <Tags>1</Tags><Tags>x</Tags><Tags>3</Tags> gives [1, 3], because
                                // "x" fails to parse and is dropped.
                                List<XElement> xelements = (from e in doc.Elements(p.Name) select e).ToList();
                                List<int> items = new List<int>();
                                if (xelements != null)
                                {
                                    foreach (XElement x in xelements)
                                    {
                                        bool success = int.TryParse(x.Value, out result);
                                        if (success)
                                            items.Add(result);
                                    }
                                }
                                // The list is assigned even when every item failed to parse,
                                // leaving an empty list rather than the constructor's value.
                                p.SetValue(myClass, items);
                            }
                            else
                            {
                                //string,etc
                                try
                                {
                                    p.SetValue(myClass, doc.Element(p.Name).Value);
                                }
                                catch (Exception e)
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //error mapping response to object. Response Invalid.
                ExistingRecord = default(T);
                return ExistingRecord;
            };

            return myClass;
        }

        /// <summary>
        /// Opens an attachment in an external viewer. An attachment not yet uploaded is copied into
        /// the public pictures folder, if it is not already there, and opened from that file. An
        /// uploaded attachment is opened from the web server when online. Otherwise a toast
        /// explains that a connection is needed. Returns the local path in the first case and an
        /// empty string in the others.
        /// </summary>
        public virtual string ShowAttachmentFromPublicFolder(File attachment)
        {
            string src = string.Empty;
            if (attachment.RequiresUpload)
            {
                string publicPicturePath = IC_Common_Android.PRIBEVIO_PUBLIC_PICTURES_FOLDER.AbsolutePath;

                string imageFileName = attachment.OrigFileName;
                src = Path.Combine(publicPicturePath, imageFileName);
                // An existing file of the same name in the public folder is reused as is;
                // otherwise the copy is taken from the app's private files folder.
                if (!System.IO.File.Exists(src))
                {
                    System.IO.File.Copy((Path.Combine(IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES, imageFileName)), src);
                }

                string fileType = string.Empty;
                // Only PDF, JPG and JPEG get a MIME type; any other BLOBType leaves the type
                // empty, and the system then chooses the viewer from that empty type.
                if (attachment.BLOBType == "PDF")
                {
                    fileType = "application/pdf";
                }
                else if (attachment.BLOBType == "JPG" || attachment.BLOBType == "JPEG")
                {
                    fileType = "image/*";
                }
                Intent intent = new Intent(Intent.ActionView);
                intent.SetDataAndType(Android.Net.Uri.Parse("file://" + src), fileType);
                StartActivity(intent);
            }
            else if (IsConnectedToInternet)
            {
                string folder = attachment.FilesystemFolder;
                string filename = attachment.FilesystemFileName;
                string src1 = Path.Combine(folder, filename);
                // The server path is built from the attachment's folder and file name joined with
                // Path.Combine, which uses "/" on Android.
                Android.Net.Uri uri = Android.Net.Uri.Parse("http://www.attachments.example/clientuploads/" + src1);
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            }
            else
            {
                Toast.MakeText(this, "An internet connection is required to view attachments.", ToastLength.Short).Show();
            }
            return src;
        }

        #region nested classes
        /// <summary>
        /// Shows an image full screen. An image given by URI is loaded asynchronously through
        /// Picasso, and pinch-zoom is attached once the load succeeds.
        /// </summary>
        public class ImageDialog : DialogFragment
        {
            /// <summary>
            /// Receives Picasso's load result for one ImageView: on success it wraps the view in a
            /// PhotoViewAttacher for zooming, and on error it shows a toast.
            /// </summary>
            private class ImageLoadCallback : Java.Lang.Object, ICallback
            {
                private Activity _activity;
                private ImageView _imageView;

                public ImageLoadCallback(Activity activity, ImageView imageView)
                {
                    _imageView = imageView;
                    _activity = activity;
                }
                public void OnError()
                {
                    Toast.MakeText(_activity, "Unable to retrieve the image for viewing", ToastLength.Short).Show();
                }

                public void OnSuccess()
                {
                    // Creating the attacher is enough to enable zoom on the view; the variable
                    // itself is not needed afterwards.
                    PhotoViewAttacher attacher = new PhotoViewAttacher(_imageView);
                }
            }

            Activity _activity;
            string _imageSource;
            Bitmap _bitmap;
            Android.Net.Uri _uri;
            /// <summary>
            /// Loads the image from this URI when the dialog is created.
            /// </summary>
            public ImageDialog(PribeVioActivity activity, Android.Net.Uri uri)
            {
                _activity = activity;
                _uri = uri;
            }

            public ImageDialog(PribeVioActivity activity, Bitmap bitmap)
            {
                _activity = activity;
                _bitmap = bitmap;
            }

            /// <summary>
            /// Downloads the whole image synchronously and decodes it, returning null for an empty
            /// response. Android forbids network access on the main thread, so it must be called
            /// from a background thread.
            /// </summary>
            private Bitmap GetImageBitmapFromUrl(string url)
            {
                Bitmap imageBitmap = null;

                using (var webClient = new WebClient())
                {
                    var imageBytes = webClient.DownloadData(url);
                    if (imageBytes != null && imageBytes.Length > 0)
                    {
                        imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                    }
                }

                return imageBitmap;
            }

            public override Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                base.OnCreateDialog(savedInstanceState);

                var view = _activity.LayoutInflater.Inflate(Resource.Layout.ImageDialog, null);
                //make the dialog fullscreen - hides the top bar
                Dialog dialog = new Dialog(_activity, Android.Resource.Style.ThemeLightNoTitleBarFullscreen);
                dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
                dialog.SetContentView(view);

                var imageView = view.FindViewById<ImageView>(Resource.Id.ivDialogImage);
                if (_uri != null)
                {
                    var dispWidth = _activity.Window.DecorView.Width;
                    var dispHeight = _activity.Window.DecorView.Height;
                    // The gallery icon shows while loading and the report-image icon shows if
                    // loading fails; the callback then either enables zoom or shows a toast.
                    Picasso.With(_activity).Load(_uri).Placeholder(Android.Resource.Drawable.IcMenuGallery).Error(Android.Resource.Drawable.IcMenuReportImage).Into(imageView, new ImageLoadCallback(_activity, imageView));
                }
                return dialog;
            }
        }


        /// <summary>
        /// Lists key/value pairs as simple text rows and raises OnItemSelected with the tapped
        /// row's key and text. GetItemId returns the pair's key, not its position.
        /// </summary>
        public class MySimpleStringAdaptor : BaseAdapter<KeyValuePair<int, string>>
        {
            #region Constructors
            private Android.App.Activity _activity;
            private List<KeyValuePair<int, string>> _items;

            public MySimpleStringAdaptor(Activity activity, List<KeyValuePair<int, string>> items)
            {
                _activity = activity;
                _items = items;
            }
            #endregion

            public class ItemSelectedEventArgs : EventArgs
            {
                public int ID;
                public string Value;
            }

            /// <summary>
            /// Starts with an empty delegate, so taps with no subscriber do nothing.
            /// </summary>
            public event EventHandler<ItemSelectedEventArgs> OnItemSelected = delegate { };

            public override KeyValuePair<int, string> this[int position]
            {
                get { return _items[position]; }
            }

            public override int Count
            {
                get
                {
                    return _items.Count;
                }
            }

            public override long GetItemId(int position)
            {
                return _items[position].Key;
            }

            /// <summary>
            /// A new row is inflated on every call and convertView is never reused, so each row
            /// gets exactly one click handler.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                View view = _activity.LayoutInflater.Inflate(
                    Android.Resource.Layout.SimpleListItem1, null);
                view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = _items[position].Value;
                // The handler captures position, so it reports the item that was at that index
                // when the row was built.
                view.Click += (object sender, EventArgs e) =>
                {
                    ItemSelectedEventArgs ev = new ItemSelectedEventArgs()
                    {
                        ID = _items[position].Key, Value = _items[position].Value
                    };
                    OnItemSelected(this, ev);
                };
                return view;
            }
        }

        /// <summary>
        /// Progress dialog that the user cannot cancel by Back or by tapping outside. It switches
        /// between a spinner and a horizontal bar depending on Indeterminate.
        /// </summary>
        public class MyProgressDialog : ProgressDialog
        {
            #region Constants
            private const int PROGRESS_START = 0;
            private const int PROGRESS_MAX = 100;
            #endregion

            #region Properties
            /// <summary>
            /// Setting false switches to the horizontal bar with a 0 to 100 range; setting true
            /// switches back to the spinner.
            /// </summary>
            public override bool Indeterminate
            {
                get
                {
                    return base.Indeterminate;
                }
                set
                {
                    base.Indeterminate = value;
                    if (!value)
                    {
                        SetProgressStyle(ProgressDialogStyle.Horizontal);
                    }
                    else
                    {
                        SetProgressStyle(ProgressDialogStyle.Spinner);
                    }
                }
            }
            #endregion

            #region Constructors
            public MyProgressDialog(Context c) : base(c)
            {
                SetCancelable(false);
                SetCanceledOnTouchOutside(false);
                // Starts as a spinner; callers that want a percentage bar set Indeterminate to
                // false and then update Progress.
                Indeterminate = true;
                Progress = PROGRESS_START;
                Max = PROGRESS_MAX;
                // Applies the app's progress_in drawable to the bar.
                SetProgressDrawable(c.Resources.GetDrawable(Resource.Drawable.progress_in));
            }

            public MyProgressDialog(Context c, string title, string text) : this(c)
            {
                base.SetTitle(title);
                base.SetMessage(text);
            }
            #endregion

            public override void Show()
            {
                base.Show();
            }
        }

        /// <summary>
        /// Implementation of a countdown timer with events for each tick and when the timer ends.
        /// </summary>
        public class MyCountdownTimer : Android.OS.CountDownTimer
        {
            #region Constructors
            public MyCountdownTimer(long duration, long interval) : base(duration, interval)
            {
            }
            #endregion

            #region EventHandlers
            //TimerFinish
            public event EventHandler OnTimerFinish = delegate { };
            public override void OnFinish()
            {
                // Raised with null arguments, so handlers cannot read anything from e.
                OnTimerFinish(this, null);
            }

            //TimerTick
            public override void OnTick(long millisUntilFinished)
            {
                // millisUntilFinish carries the milliseconds left, as reported by Android on each
                // tick.
                OnTimerTick(new TimerTickEventArgs() { millisUntilFinish = millisUntilFinished });
            }
            public class TimerTickEventArgs : EventArgs
            {
                public long millisUntilFinish;
            }
            public delegate void TimerTick(TimerTickEventArgs e);
            /// <summary>
            /// Starts with an empty delegate, so ticks with no subscriber do nothing.
            /// </summary>
            public event TimerTick OnTimerTick = delegate { };
            #endregion
        }

        /// <summary>
        /// This gives the user a confirmation Dialog to fix issues regarding the Change of Custodian so that the users point of contact is not interrupted. (Queued Scan warnings, etc)
        /// </summary>
        public class MyContinueDialog : Android.App.Dialog
        {
            #region Properties
            /// <summary>
            /// Both buttons are looked up in the layout on every access, which works only because
            /// the constructor has already set the content view.
            /// </summary>
            public Button btnYes { get { return FindViewById<Button>(Resource.Id.btnDialogOK); } }
            public Button btnNo { get { return FindViewById<Button>(Resource.Id.btnDialogCancel); } }
            #endregion

            #region Constructors
            public MyContinueDialog(Context c) : base(c)
            {
                // Must run before any access to btnYes, btnNo or setText, since those find their
                // views in this layout.
                SetContentView(Resource.Layout.DialogContinue);
            }
            #endregion

            #region Methods
            public void setText(string text)
            {
                var tv = FindViewById<TextView>(Resource.Id.txtDialogMessage);
                tv.Text = text;
            }
            #endregion
        }

        /// <summary>
        /// Lets the user draw or keep a signature and reports the result through OnDialogDismissed
        /// when the dialog closes.
        /// </summary>
        public class SignatureDialog : DialogFragment
        {
            private const string TAG = "SignatureDialog";
            private Activity _activity;
            private AndroidSignatureBox _signatureBox;
            public enum UserResponse { CANCEL, SAVE_NEW, SAVE_OLD, CLEAR }

            public class DismissedEventArgs : EventArgs
            {
                public UserResponse Response;
                public string FilePath;
            }
            /// <summary>
            /// Starts as CANCEL and is overwritten by the buttons. Whatever it holds when the
            /// dialog closes, including a Back press, is what subscribers receive.
            /// </summary>
            private DismissedEventArgs eventArgs;

            public delegate void DialogDismissed(object sender, DismissedEventArgs e);
            public event DialogDismissed OnDialogDismissed = delegate { };

            public SignatureDialog(Activity activity)
            {
                _activity = activity;
                eventArgs = new DismissedEventArgs() { Response = UserResponse.CANCEL };
            }

            /// <summary>
            /// Every way of dismissing the dialog passes through here, so the event fires exactly
            /// once per dismissal with the last response recorded.
            /// </summary>
            public override void OnDismiss(IDialogInterface dialog)
            {
                base.OnDismiss(dialog);
                OnDialogDismissed(this, eventArgs);
            }

            public void ShowDialog()
            {
                // Uses the activity's framework FragmentManager, not the support library's
                // manager.
                Show(_activity.FragmentManager, TAG);
            }

            private Bitmap _savedBmp = null;
            /// <summary>
            /// Must be called before ShowDialog, because OnCreateDialog reads the bitmap only when
            /// the dialog is built.
            /// </summary>
            public void SetExistingSignatureImage(Bitmap bmp)
            {
                _savedBmp = bmp;
            }

            public override Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                base.OnCreateDialog(savedInstanceState);

                Dialog dialog = new Dialog(_activity);
                dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);

                var view = _activity.LayoutInflater.Inflate(Resource.Layout.DialogSignature, null);
                dialog.SetContentView(view);

                _signatureBox = view.FindViewById<AndroidSignatureBox>(Resource.Id.asbSignature);
                var imageView = view.FindViewById<ImageView>(Resource.Id.imgViewExisting);
                var btnClear = view.FindViewById<Button>(Resource.Id.btnClear);
                var btnCancel = view.FindViewById<Button>(Resource.Id.btnCancel);
                var btnSave = view.FindViewById<Button>(Resource.Id.btnSave);
                btnClear.Text = "Clear";
                btnCancel.Text = "Cancel";
                btnSave.Text = "Save";
                btnClear.Click += btnClear_Click; ;
                btnCancel.Click += btnCancel_Click; ;
                btnSave.Click += btnSave_Click;

                // With a saved signature, the image view is handed to the signature box so it can
                // show and manage the existing image.
                if (_savedBmp != null)
                {
                    _signatureBox.ExistingImage = imageView;
                    imageView.SetImageBitmap(_savedBmp);
                    _signatureBox.LoadExistingImage();
                }

                return dialog;
            }

            /// <summary>
            /// Chooses the response in order: keeping the existing image wins, then an empty canvas
            /// gives CLEAR, and only a drawn signature is saved to a file, whose path is returned
            /// in FilePath.
            /// </summary>
            private void btnSave_Click(object sender, EventArgs e)
            {
                if (_signatureBox.SaveExistingImage)
                {
                    eventArgs.Response = UserResponse.SAVE_OLD;
                }
                else if (_signatureBox.CanvasIsClean)
                {
                    eventArgs.Response = UserResponse.CLEAR;
                }
                else
                {
                    eventArgs.Response = UserResponse.SAVE_NEW;
                    eventArgs.FilePath = _signatureBox.SaveImageFile();
                }
                Dismiss();
            }

            private void btnCancel_Click(object sender, EventArgs e)
            {
                eventArgs.Response = UserResponse.CANCEL;
                Dismiss();
            }

            /// <summary>
            /// Only wipes the canvas; the dialog stays open and no response is recorded.
            /// </summary>
            private void btnClear_Click(object sender, EventArgs e)
            {
                _signatureBox.ClearCanvas();
            }
        }

        /// <summary>
        /// Sends exceptions through Log.e and plain lines through Log.d, using the tag given by the
        /// caller.
        /// </summary>
        public class MyDebugWriter : IDebugWriter
        {
            public void WriteException(string TAG, string message, Exception ex)
            {
                Log.e(TAG, message, ex);
            }

            public void WriteLine(string TAG, string message)
            {
                Log.d(TAG, message);
            }
        }

        /// <summary>
        /// Asks the user how an asset change should affect related parent/child assets and passes
        /// each answer to OnResponseReceived. The caller sets the type, title, message and
        /// disclaimer, and for child selection also the items, before calling Show. The interface
        /// type decides which of the dialog variants below is built.
        /// </summary>
        public class AssetUpdateDialog : DialogFragment, IAssetInterface
        {
            private const string TAG = "AssetUpdateDialog";
            private AssetUpdateAgent.AssetInterfaceType _type;

            private string _title;
            private string _message;
            private string _disclaimer;

            private Activity _activity;

            /// <summary>
            /// Has no default handler and is invoked without a null check, so it must be subscribed
            /// before any button can be pressed.
            /// </summary>
            public event AssetUpdateAgent.UserResponded OnResponseReceived;

            private bool _deletingChild = false;
            /// <summary>
            /// Only affects REMOVE_CHILD_OPTIONS: when true the three-way replace/delete/cancel
            /// dialog is shown, and otherwise a plain yes/no removal prompt.
            /// </summary>
            public bool DeletingChild { get { return _deletingChild; } set { _deletingChild = value; } }

            public AssetUpdateDialog(Activity activity)
            {
                _activity = activity;
            }

            public void SetMessage(string msg)
            {
                _message = msg;
            }

            public void SetTitle(string title)
            {
                _title = title;
            }

            public void SetInterfaceType(AssetUpdateAgent.AssetInterfaceType type)
            {
                _type = type;
            }

            public void SetDisclaimerText(string disclaimer)
            {
                _disclaimer = disclaimer;
            }

            /// <summary>
            /// For CHOOSE_NEW_CHILD it shows a ChooseAssetDialog over the client's items instead of
            /// itself; any other type shows this fragment, whose OnCreateDialog builds the matching
            /// dialog. Both paths post the display to the UI thread, so Show may be called from a
            /// worker thread.
            /// </summary>
            public void Show()
            {
                if (_type == AssetUpdateAgent.AssetInterfaceType.CHOOSE_NEW_CHILD)
                {
                    // Reading Count requires SetClientsItems to have been called first; otherwise
                    // this line throws.
                    Log.d(TAG, $"in AssetUpdateDialog. {_clientsItems.Count} clientsItems");
                    ChooseAssetDialog cad = new ChooseAssetDialog(_activity, _clientsItems);
                    cad.OnChooseAssetDialogClosed += cad_OnChooseAssetDialogClosed;
                    cad.setSelectedAssetsButtonText("Add as Child");
                    // With exactly one candidate, that item is preselected so the user only has to
                    // confirm it.
                    if (_clientsItems.Count == 1)
                    {
                        cad.AddPreselectedAsset(_clientsItems[0].ItemUID);
                    }
                    _activity.RunOnUiThread(() =>
                    {
                        cad.Show(_activity.FragmentManager, TAG);
                    });
                }
                else
                {
                    _activity.RunOnUiThread(() =>
                    {
                        Show(_activity.FragmentManager, TAG);
                    });
                }
            }

            private List<vw_ClientsItems> _clientsItems;
            /// <summary>
            /// Rejects null with ArgumentNullException; an empty list is accepted.
            /// </summary>
            public void SetClientsItems(List<vw_ClientsItems> clientsItems)
            {
                if (clientsItems == null)
                {
                    throw new ArgumentNullException(nameof(clientsItems));
                }
                _clientsItems = clientsItems;
            }

            /// <summary>
            /// Three buttons: update all related assets, update only this asset, or cancel. Each
            /// raises its response before dismissing.
            /// </summary>
            private Dialog getUpdateRelationshipPromptDialog()
            {
                Dialog dialog = new Dialog(_activity);
                var view = dialog.LayoutInflater.Inflate(Resource.Layout.DialogConfirm, null);
                // Back cannot close this dialog, so the user has to pick one of the buttons and a
                // response is always raised.
                dialog.SetCancelable(false);
                dialog.SetContentView(view);
                dialog.SetTitle(_title);

                view.FindViewById<TextView>(Resource.Id.txtDialogMessage).Text = _message;
                view.FindViewById<TextView>(Resource.Id.txtDialogDisclaimer).Text = _disclaimer;

                view.FindViewById<Button>(Resource.Id.btnDialogYesOneButton).Text = "Update All Related Assets";
                view.FindViewById<Button>(Resource.Id.btnDialogYesOneButton).Click += (object sender, EventArgs e) =>
                {
                    OnResponseReceived(this, new AssetUpdateAgent.ResponseReceivedEventArgs() { Response = AssetUpdateAgent.UserResponse.UPDATE_ALL });
                    Dismiss();
                };

                view.FindViewById<Button>(Resource.Id.btnDialogNoOneButton).Text = "Only Update This Asset";
                view.FindViewById<Button>(Resource.Id.btnDialogNoOneButton).Click += (object sender, EventArgs e) =>
                {
                    OnResponseReceived(this, new AssetUpdateAgent.ResponseReceivedEventArgs() { Response = AssetUpdateAgent.UserResponse.UPDATE_CURRENT_ONLY });
                    Dismiss();
                };

                view.FindViewById<Button>(Resource.Id.btnDialogCancel).Text = "Cancel";
                view.FindViewById<Button>(Resource.Id.btnDialogCancel).Click += (object sender, EventArgs e) =>
                {
                    OnResponseReceived(this, new AssetUpdateAgent.ResponseReceivedEventArgs() { Response = AssetUpdateAgent.UserResponse.CANCEL });
                    Dismiss();
                };
                return dialog;
            }

            /// <summary>
            /// Used when a child is being deleted: choose a replacement, just delete it, or cancel.
            /// </summary>
            private Dialog getRemoveChildOptionsDialog()
            {
                Dialog dialog = new Dialog(_activity);
                var view = dialog.LayoutInflater.Inflate(Resource.Layout.DialogConfirm, null);
                dialog.SetCancelable(false);
                dialog.SetContentView(view);
                dialog.SetTitle(_title);

                view.FindViewById<TextView>(Resource.Id.txtDialogMessage).Text = _message;
                view.FindViewById<TextView>(Resource.Id.txtDialogDisclaimer).Text = _disclaimer;

                view.FindViewById<Button>(Resource.Id.btnDialogYesOneButton).Text = "Yes, choose a replacement Asset ";
                view.FindViewById<Button>(Resource.Id.btnDialogYesOneButton).Click += (object sender, EventArgs e) =>
                {
                    OnResponseReceived(this, new AssetUpdateAgent.ResponseReceivedEventArgs() { Response = AssetUpdateAgent.UserResponse.REMOVE_AND_SELECT_NEW_CHILD });
                    Dismiss();
                };

                view.FindViewById<Button>(Resource.Id.btnDialogNoOneButton).Text = "No, just delete this child asset.";
                view.FindViewById<Button>(Resource.Id.btnDialogNoOneButton).Click += (object sender, EventArgs e) =>
                {
                    OnResponseReceived(this, new AssetUpdateAgent.ResponseReceivedEventArgs() { Response = AssetUpdateAgent.UserResponse.REMOVE_ONLY });
                    Dismiss();
                };

                view.FindViewById<Button>(Resource.Id.btnDialogCancel).Text = "Cancel";
                view.FindViewById<Button>(Resource.Id.btnDialogCancel).Click += (object sender, EventArgs e) =>
                {
                    OnResponseReceived(this, new AssetUpdateAgent.ResponseReceivedEventArgs() { Response = AssetUpdateAgent.UserResponse.CANCEL });
                    Dismiss();
                };

                return dialog;
            }

            /// <summary>
            /// Fixed two-button prompt warning that the parent/child link will break. It ignores
            /// _message; Yes raises REMOVE_ONLY and No raises CANCEL.
            /// </summary>
            private Dialog getRemovalYesNo()
            {
                Dialog dialog = new Dialog(_activity);
                var view = dialog.LayoutInflater.Inflate(Resource.Layout.DialogContinue, null);
                dialog.SetCancelable(false);
                dialog.SetContentView(view);
                dialog.SetTitle(_title);
                // The shared DialogContinue layout holds both OK/Cancel and Yes/No pairs; this
                // dialog hides the first pair and shows the second.
                view.FindViewById<Button>(Resource.Id.btnDialogOK).Visibility = ViewStates.Gone;
                view.FindViewById<Button>(Resource.Id.btnDialogCancel).Visibility = ViewStates.Gone;
                view.FindViewById<Button>(Resource.Id.btnDialogYes).Visibility = ViewStates.Visible;
                view.FindViewById<Button>(Resource.Id.btnDialogNo).Visibility = ViewStates.Visible;

                view.FindViewById<TextView>(Resource.Id.txtDialogMessage).Text = "This action will break the relationship between the Parent and the Child.\nDo you wish to continue?";

                view.FindViewById<Button>(Resource.Id.btnDialogYes).Text = "Yes";
                view.FindViewById<Button>(Resource.Id.btnDialogYes).Click += (object sender, EventArgs e) =>
                {
                    OnResponseReceived(this, new AssetUpdateAgent.ResponseReceivedEventArgs() { Response = AssetUpdateAgent.UserResponse.REMOVE_ONLY });
                    Dismiss();
                };

                view.FindViewById<Button>(Resource.Id.btnDialogNo).Text = "No";
                view.FindViewById<Button>(Resource.Id.btnDialogNo).Click += (object sender, EventArgs e) =>
                {
                    OnResponseReceived(this, new AssetUpdateAgent.ResponseReceivedEventArgs() { Response = AssetUpdateAgent.UserResponse.CANCEL });
                    Dismiss();
                };

                return dialog;
            }

            /// <summary>
            /// Generic yes/no prompt showing _message and raising YES or NO.
            /// </summary>
            private Dialog getYesNoDialog()
            {
                Dialog dialog = new Dialog(_activity);
                var view = dialog.LayoutInflater.Inflate(Resource.Layout.DialogContinue, null);
                dialog.SetCancelable(false);
                dialog.SetContentView(view);
                dialog.SetTitle(_title);
                view.FindViewById<Button>(Resource.Id.btnDialogOK).Visibility = ViewStates.Gone;
                view.FindViewById<Button>(Resource.Id.btnDialogCancel).Visibility = ViewStates.Gone;
                view.FindViewById<Button>(Resource.Id.btnDialogYes).Visibility = ViewStates.Visible;
                view.FindViewById<Button>(Resource.Id.btnDialogNo).Visibility = ViewStates.Visible;

                view.FindViewById<TextView>(Resource.Id.txtDialogMessage).Text = _message;

                view.FindViewById<Button>(Resource.Id.btnDialogYes).Text = "Yes";
                view.FindViewById<Button>(Resource.Id.btnDialogYes).Click += (object sender, EventArgs e) =>
                {
                    OnResponseReceived(this, new AssetUpdateAgent.ResponseReceivedEventArgs() { Response = AssetUpdateAgent.UserResponse.YES });
                    Dismiss();
                };

                view.FindViewById<Button>(Resource.Id.btnDialogNo).Text = "No";
                view.FindViewById<Button>(Resource.Id.btnDialogNo).Click += (object sender, EventArgs e) =>
                {
                    OnResponseReceived(this, new AssetUpdateAgent.ResponseReceivedEventArgs() { Response = AssetUpdateAgent.UserResponse.NO });
                    Dismiss();
                };

                return dialog;
            }

            /// <summary>
            /// Embeds a ChooseAssetDialog's dialog directly; throws when SetClientsItems was never
            /// called.
            /// </summary>
            private Dialog getChooseNewChildDialog(Bundle savedInstanceState)
            {
                if (_clientsItems == null) throw new Exception(string.Format("You must call {0}.SetClientsItems() before passing this dialog into your AssetUpdateAgent.", nameof(AssetUpdateDialog)));
                ChooseAssetDialog cad = new ChooseAssetDialog(_activity, _clientsItems);
                cad.OnChooseAssetDialogClosed += cad_OnChooseAssetDialogClosed;
                return cad.OnCreateDialog(savedInstanceState);
            }

            /// <summary>
            /// Asks for confirmation before forcing a disassociation. Continue raises
            /// CONTINUE_FORCE_DISASSOCIATE and Cancel raises NO.
            /// </summary>
            private Dialog getForceDisassociateDialog()
            {
                Dialog dialog = new Dialog(_activity);
                var view = dialog.LayoutInflater.Inflate(Resource.Layout.DialogContinue, null);
                dialog.SetCancelable(false);
                dialog.SetContentView(view);
                dialog.SetTitle(_title);
                view.FindViewById<Button>(Resource.Id.btnDialogOK).Visibility = ViewStates.Gone;
                view.FindViewById<Button>(Resource.Id.btnDialogCancel).Visibility = ViewStates.Gone;
                view.FindViewById<Button>(Resource.Id.btnDialogYes).Visibility = ViewStates.Visible;
                view.FindViewById<Button>(Resource.Id.btnDialogNo).Visibility = ViewStates.Visible;

                view.FindViewById<TextView>(Resource.Id.txtDialogMessage).Text = _message;

                view.FindViewById<Button>(Resource.Id.btnDialogYes).Text = "Continue";
                view.FindViewById<Button>(Resource.Id.btnDialogYes).Click += (object sender, EventArgs e) =>
                {
                    OnResponseReceived(this, new AssetUpdateAgent.ResponseReceivedEventArgs() { Response = AssetUpdateAgent.UserResponse.CONTINUE_FORCE_DISASSOCIATE });
                    Dismiss();
                };

                view.FindViewById<Button>(Resource.Id.btnDialogNo).Text = "Cancel";
                view.FindViewById<Button>(Resource.Id.btnDialogNo).Click += (object sender, EventArgs e) =>
                {
                    OnResponseReceived(this, new AssetUpdateAgent.ResponseReceivedEventArgs() { Response = AssetUpdateAgent.UserResponse.NO });
                    Dismiss();
                };
                return dialog;
            }

            /// <summary>
            /// Raises one ASSET_CHOSEN response per selected UID; for example, choosing UIDs 12 and
            /// 40 raises two events. An empty or null selection raises nothing, and a cancel in
            /// ChooseAssetDialog raises no close event at all, so in both cases no response reaches
            /// the subscriber.
            /// </summary>
            private void cad_OnChooseAssetDialogClosed(object sender, ChooseAssetDialog.ChooseAssetClosedEventArgs e)
            {
                if (e.SelectedItemUIDs != null && e.SelectedItemUIDs.Count > 0)
                {
                    foreach(int uid in e.SelectedItemUIDs)
                    {
                        AssetUpdateAgent.ResponseReceivedEventArgs _args = new AssetUpdateAgent.ResponseReceivedEventArgs();
                        _args.Response = AssetUpdateAgent.UserResponse.ASSET_CHOSEN;
                        _args.ItemUID = uid;
                        OnResponseReceived(this, _args);
                    }
                }
            }

            public override Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                base.OnCreateDialog(savedInstanceState);
                // Any type not listed, including CHOOSE_NEW_CHILD if this fragment itself is
                // shown, falls back to the update-relationship prompt.
                switch (_type)
                {
                    case AssetUpdateAgent.AssetInterfaceType.FORCE_DISASSOCIATE:
                        return getForceDisassociateDialog();
                    case AssetUpdateAgent.AssetInterfaceType.REMOVE_CHILD_OPTIONS:
                        if (DeletingChild)
                            return getRemoveChildOptionsDialog();
                        else
                            return getRemovalYesNo();
                    case AssetUpdateAgent.AssetInterfaceType.UPDATE_RELATIONSHIP_PROMPT:
                        return getUpdateRelationshipPromptDialog();
                    case AssetUpdateAgent.AssetInterfaceType.YES_NO:
                        return getYesNoDialog();
                    default:
                        return getUpdateRelationshipPromptDialog();
                }
            }
        }

        /// <summary>
        /// Lets the user pick assets from a list. In MULTI mode, the default, rows are toggled and
        /// the chosen UIDs are returned by the confirm button. In SINGLE mode the buttons are
        /// hidden and tapping a row returns it immediately. Cancel closes without raising
        /// OnChooseAssetDialogClosed.
        /// </summary>
        public class ChooseAssetDialog : DialogFragment
        {
            private Activity _activity;

            public delegate void ChooseAssetDialogClosed(object sender, ChooseAssetClosedEventArgs e);
            /// <summary>
            /// Starts with an empty delegate, so closing without a subscriber does nothing.
            /// </summary>
            public event ChooseAssetDialogClosed OnChooseAssetDialogClosed = delegate { };

            public class ChooseAssetClosedEventArgs : EventArgs
            {
                public List<int> SelectedItemUIDs;
            }

            private string _useSelectedAssetsButtonLabel = "Add To List";
            private string _cancelButtonLabel = "Cancel";

            public AssetListAdapter.SelectionMode Mode { get; set; }

            /// <summary>
            /// Copied into the adapter's HidePrivateData when the dialog is created; setting it
            /// afterwards has no effect on a dialog already built.
            /// </summary>
            public bool HidePrivateDate { get; set; }

            /// <summary>
            /// Null or empty text is ignored and the current label is kept.
            /// </summary>
            public void setCancelButtonText(string text)
            {
                if (!string.IsNullOrEmpty(text))
                {
                    _cancelButtonLabel = text;
                }
            }

            public void setSelectedAssetsButtonText(string text)
            {
                if (!string.IsNullOrEmpty(text))
                {
                    _useSelectedAssetsButtonLabel = text;
                }
            }

            public ChooseAssetDialog(Activity activity, List<vw_ClientsItems> assets)
            {
                _activity = activity;
                _assets = assets;
                _itemuids = new List<int>();
                Mode = AssetListAdapter.SelectionMode.MULTI;
            }

            /// <summary>
            /// The selection shared with AssetListAdapter, which reads and changes it directly; the
            /// confirm button passes this same list instance, not a copy, to subscribers.
            /// </summary>
            private List<int> _itemuids;
            /// <summary>
            /// Preselections must be added before the dialog is built so that rows render with the
            /// selected background.
            /// </summary>
            public void AddPreselectedAsset(int ItemUID)
            {
                _itemuids.Add(ItemUID);
            }

            private List<vw_ClientsItems> _assets;

            /// <summary>
            /// Renders each asset as a TransferRecordRow and keeps the owning dialog's _itemuids in
            /// step with taps. GetItemId returns the position, not the item UID.
            /// </summary>
            public class AssetListAdapter : BaseAdapter<vw_ClientsItems>
            {
                public enum SelectionMode { SINGLE, MULTI }

                protected List<vw_ClientsItems> _listContents;
                protected Activity _a;
                private ChooseAssetDialog _cad;

                public bool HidePrivateData { get; set; }

                public SelectionMode Mode { get; set; }

                public AssetListAdapter(ChooseAssetDialog cad, Activity a, List<vw_ClientsItems> list)
                {
                    _cad = cad;
                    _listContents = list;
                    _a = a;
                    Mode = SelectionMode.MULTI;
                }

                public override long GetItemId(int position)
                {
                    return position;
                }

                public override vw_ClientsItems this[int position]
                {
                    get { return _listContents[position]; }
                }

                public override int Count
                {
                    get { return _listContents.Count; }
                }

                /// <summary>
                /// A new row is inflated on every call, so the checkbox always starts unchecked,
                /// even for preselected UIDs. Rows whose UID is already in the selection get the
                /// row drawable, and the others get row_selected.
                /// </summary>
                public override View GetView(int position, View convertView, ViewGroup parent)
                {
                    var asset = _listContents[position];
                    View view = convertView;
                    view = _a.LayoutInflater.Inflate(Resource.Layout.TransferRecordRow, null);
                    view.FindViewById<TextView>(Resource.Id.txtHTTag).Text = asset.AssetNumber;
                    view.FindViewById<TextView>(Resource.Id.txtHTCategory).Text = asset.CategoryDescription;
                    view.FindViewById<TextView>(Resource.Id.txtHTDescription).Text = asset.Description;
                    view.FindViewById<TextView>(Resource.Id.txtHTAssetLocation).Text = asset.LocationDescription;
                    view.FindViewById<TextView>(Resource.Id.txtHTOwner).Text = asset.OwnerClientName;
                    if (HidePrivateData)
                    {
                        view.FindViewById<TableRow>(Resource.Id.trPrivateData).Visibility = ViewStates.Gone;
                    }

                    CheckBox cb = view.FindViewById<CheckBox>(Resource.Id.chkHTUpdateObject);
                    if (_cad._itemuids.Contains(asset.ItemUID))
                    {
                        view.SetBackgroundResource(Resource.Drawable.row);
                    }
                    else
                    {
                        view.SetBackgroundResource(Resource.Drawable.row_selected);
                    }
                    // In MULTI mode the checkbox state drives the toggle. Example: preselected UID
                    // 7 starts unchecked; the first tap finds it already in the list, does not add
                    // it again and checks the box; a second tap unchecks it and removes 7.
                    view.Click += (object sender, EventArgs e) =>
                    {
                        if (Mode == SelectionMode.MULTI)
                        {
                            if (cb.Checked)
                            {
                                // With the UID already in the selection this evaluates to false,
                                // so the box unchecks as the UID is removed.
                                cb.Checked = _cad._itemuids.Contains(asset.ItemUID) == false;
                                _cad._itemuids.Remove(asset.ItemUID);
                                view.SetBackgroundResource(Resource.Drawable.row_selected);
                            }
                            else
                            {
                                if (!_cad._itemuids.Contains(asset.ItemUID))
                                {
                                    _cad._itemuids.Add(asset.ItemUID);
                                }
                                cb.Checked = true;
                                view.SetBackgroundResource(Resource.Drawable.row);
                            }
                        }
                        else if (Mode == SelectionMode.SINGLE)
                        {
                            // SINGLE mode replaces the selection with just this asset and closes
                            // the dialog at once, raising the event from the adapter.
                            _cad._itemuids = new List<int> { asset.ItemUID };
                            _cad.OnChooseAssetDialogClosed(this, new ChooseAssetClosedEventArgs() { SelectedItemUIDs = _cad._itemuids });
                            _cad.Dismiss();
                        }
                    };

                    return view;
                }
            }

            public override Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                base.OnCreateDialog(savedInstanceState);
                Dialog dialog = new Dialog(_activity);

                // MULTI mode hides the title bar, while SINGLE mode shows a prompt title instead;
                // RequestWindowFeature has to come before SetContentView below.
                if (Mode == AssetListAdapter.SelectionMode.MULTI)
                {
                    dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
                }
                else if(Mode == AssetListAdapter.SelectionMode.SINGLE)
                {
                    dialog.SetTitle("Please Select an Asset");
                }

                var view = _activity.LayoutInflater.Inflate(Resource.Layout.ChildAssetDialog, null);
                dialog.SetContentView(view);

                var btnReturnSelectedAssets = view.FindViewById<Button>(Resource.Id.btnAddChildAsset);
                btnReturnSelectedAssets.Text = _useSelectedAssetsButtonLabel;
                btnReturnSelectedAssets.Click += btnReturnSelectedAssets_Click;

                var btnCancel = view.FindViewById<Button>(Resource.Id.btnAssetChildCancel);
                btnCancel.Text = _cancelButtonLabel;
                btnCancel.Click += btnCancel_Click;
                var lvAssets = view.FindViewById<ListView>(Resource.Id.lvAssetChildSelector);

                var aa = new AssetListAdapter(this, _activity, _assets);
                aa.HidePrivateData = HidePrivateDate;
                // In SINGLE mode both buttons are hidden because a row tap alone finishes the
                // choice.
                if (Mode == AssetListAdapter.SelectionMode.SINGLE)
                {
                    btnCancel.Visibility = ViewStates.Gone;
                    btnReturnSelectedAssets.Visibility = ViewStates.Gone;
                    aa.Mode = AssetListAdapter.SelectionMode.SINGLE;
                }

                lvAssets.Adapter = aa;

                return dialog;
            }

            /// <summary>
            /// Closes without raising OnChooseAssetDialogClosed and drops the asset list, so this
            /// instance has no assets left if its dialog is built again.
            /// </summary>
            private void btnCancel_Click(object sender, EventArgs e)
            {
                var assetsCount = _assets.Count;
                _assets = null;
                Dismiss();
            }

            /// <summary>
            /// Raises the close event with the current selection, which may be empty, and then
            /// dismisses.
            /// </summary>
            private void btnReturnSelectedAssets_Click(object sender, EventArgs e)
            {
                if (_itemuids == null)
                {
                    _itemuids = new List<int>();
                }
                ChooseAssetClosedEventArgs ea = new ChooseAssetClosedEventArgs() { SelectedItemUIDs = _itemuids };
                OnChooseAssetDialogClosed(this, ea);
                Dismiss();
            }
        }

        public enum UserConfirmationResult { OK, CANCELLED }

        /// <summary>
        /// Confirmation dialog built on the DialogContinue layout. Yes raises OK and No raises
        /// CANCELLED through OnUserConfirmationRecieved, then the dialog dismisses itself.
        /// </summary>
        public class MyPribeVioDialog : Dialog
        {
            public delegate void UserConfirmationRecieved(object sender, MyPribeVioDialogEventArgs e);
            public event UserConfirmationRecieved OnUserConfirmationRecieved = delegate { };

            #region PROPERTIES
            /// <summary>
            /// These lookups depend on the content view, so they work only after a constructor has
            /// called SetContentView.
            /// </summary>
            private Button btnYes { get { return FindViewById<Button>(Resource.Id.btnDialogOK); } }
            private Button btnNo { get { return FindViewById<Button>(Resource.Id.btnDialogCancel); } }
            private TextView text { get { return FindViewById<TextView>(Resource.Id.txtDialogMessage); } }

            public string BtnYesText
            {
                get { return btnYes.Text; }
                set { btnYes.Text = value; }
            } public string BtnNoText
            {
                get { return btnNo.Text; }
                set { btnNo.Text = value; }
            }

            private bool _simpleOkAlert = false;
            /// <summary>
            /// Assigning it hides the No button, relabels Yes as "OK" and sets the flag that the
            /// getter returns.
            /// </summary>
            public bool SimpleOKAlert { get { return _simpleOkAlert; } set { btnNo.Visibility = ViewStates.Gone; btnYes.Text = "OK"; _simpleOkAlert = true; } }

            /// <summary>
            /// All three constructors load this layout, which holds the OK/Cancel buttons and the
            /// message text that the properties look up.
            /// </summary>
            private int DIALOG_LAYOUT = Resource.Layout.DialogContinue;

            #endregion

            #region CONSTRUCTORS
            /// <summary>
            /// Builds a dialog with no title or message text, then sets the default Yes and Cancel
            /// labels and wires both buttons.
            /// </summary>
            public MyPribeVioDialog(Context context, bool simpleOkAlert = false) : base(context)
            {
                SetContentView(DIALOG_LAYOUT);
                if (simpleOkAlert)
                {
                    SimpleOKAlert = true;
                }
                btnYes.Text = "Yes";
                btnNo.Text = "Cancel";
                btnYes.Click += btnYes_Click;
                btnNo.Click += btnNo_Click;
            }

            /// <summary>
            /// Sets the title and message text; the button labels come from the layout unless the
            /// simple OK alert is requested.
            /// </summary>
            public MyPribeVioDialog(Context context, string title, string text, bool simpleOkAlert = false) : base(context)
            {
                SetContentView(DIALOG_LAYOUT);
                if (simpleOkAlert)
                {
                    SimpleOKAlert = true;
                }
                btnYes.Click += btnYes_Click;
                btnNo.Click += btnNo_Click;

                SetTitle(title);
                this.text.Text = text;
            }

            public MyPribeVioDialog(Context context, string text, bool simpleOkAlert = false) : base(context)
            {
                // Android requires window features to be requested before the content view is set,
                // so the no-title request must come before SetContentView.
                RequestWindowFeature((int)WindowFeatures.NoTitle);
                SetContentView(DIALOG_LAYOUT);
                if (simpleOkAlert)
                {
                    SimpleOKAlert = true;
                }
                btnYes.Click += btnYes_Click;
                btnNo.Click += btnNo_Click;
                this.text.Text = text;
            }
            #endregion

            /// <summary>
            /// Raises CANCELLED before dismissing, so subscribers run while the dialog is still
            /// showing.
            /// </summary>
            private void btnNo_Click(object sender, EventArgs e)
            {
                MyPribeVioDialogEventArgs args = new MyPribeVioDialogEventArgs() { UserResponse = UserConfirmationResult.CANCELLED };
                OnUserConfirmationRecieved(this, args);
                Dismiss();
            }

            private void btnYes_Click(object sender, EventArgs e)
            {
                MyPribeVioDialogEventArgs args = new MyPribeVioDialogEventArgs() { UserResponse = UserConfirmationResult.OK };
                OnUserConfirmationRecieved(this, args);
                Dismiss();
            }
        }

        public class MyPribeVioDialogEventArgs : EventArgs
        {
            public UserConfirmationResult UserResponse;
        }


        /// <summary>
        /// Draws a small red dot, radius 5 pixels, centred at the given coordinates within the
        /// view's own drawing area.
        /// </summary>
        protected class NotificationCircleView : View
        {
            private const int RADIUS = 5;

            public NotificationCircleView(Activity activity, int xCenter, int yCenter) : base(activity)
            {
                _xC = xCenter;
                _yC = yCenter;
                // The paint is built once in the constructor, not on every draw.
                _paint = new Paint();
                _paint.Color = Android.Graphics.Color.Red;
            }
            int _xC;
            int _yC;

            private Paint _paint;

            protected override void OnDraw(Canvas canvas)
            {
                base.OnDraw(canvas);
                canvas.DrawCircle(_xC, _yC, RADIUS, _paint);
            }
        }

        /// <summary>
        /// Carries the final folder, name and processed length of a camera file; the setters are
        /// private, so only the three-argument constructor fills the values.
        /// </summary>
        protected class FileProcessingCompleteEventArgs : EventArgs
        {
            public string Directory { get; private set; }
            public string FileName { get; private set; }
            public long FileLength { get; private set; }

            /// <summary>
            /// Leaves Directory and FileName null and FileLength zero.
            /// </summary>
            public FileProcessingCompleteEventArgs()
            {
            }

            public FileProcessingCompleteEventArgs(string directory, string fileName, long fileLength)
            {
                Directory = directory;
                FileName = fileName;
                FileLength = fileLength;
            }
        }
        #endregion

        #region TestingToLog
        /// <summary>
        /// The body is empty, so the OnCreate calls that pass role details to it produce no output.
        /// </summary>
        protected void writeDebugOutput(string tag, string message)
        {
        }
        #endregion
    }
}
