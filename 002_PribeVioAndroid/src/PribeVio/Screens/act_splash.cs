/*
 * Runs the app's launch splash: it sets orientation, loads saved settings and starts a worker
 * thread that first applies any support files from the documents folder and then checks or
 * rebuilds the local database. When the worker finishes it raises DatabaseVerified. The handler
 * waits out the minimum splash time and then, on the UI thread, either shows HtmlDialog for the
 * SULA or moves straight to the next screen. HtmlDialog raises OnDialogDismissed, and the splash
 * then either continues or finishes depending on IC_Settings.SulaAccepted. If showing the dialog
 * throws, showSulaOnResume makes OnResume try again.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Webkit;
using Android.Widget;

using Core.DL;

using PribeVio.AL;
using PribeVio.AL.DataManagers;

namespace PribeVio.Screens
{
    /// <summary>
    /// NoHistory keeps the splash off the back stack once another activity starts, and the two
    /// ConfigChanges flags stop a rotation from recreating it and starting a second worker thread.
    /// </summary>
    [Activity(Label = "PribeVio", NoHistory = true, Theme = "@style/Theme.Splash", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class act_splash : Activity
    {
        #region Native Splash
        public const string TAG = "act_splash";
        public const string Name = "PribeVio.Screens.act_splash";

        /// <summary>
        /// Bit masks tested against the number parsed from the support tools file.
        /// VALID_SUPPORT_FILE must be set for any other bit to count, and each action bit is
        /// honoured only with its unlock bit.
        /// </summary>
        private const int VALID_SUPPORT_FILE = 1024;
        private const int START_SUPPORT_ACTIVITY = 8;
        private const int RECOVER_INTERNAL_DB = 1;
        private const int UNLOCK_RECOVERY = 4;
        private const int UNLOCK_SUPPORT_TOOLS = 256;

        /// <summary>
        /// Minimum time in milliseconds the splash stays up, measured from Ticker.
        /// </summary>
        private const int MIN_SPLASH_TIME = 4000;

        /// <summary>
        /// Set by runSupportTools on the worker thread and read by StartNextActivity to pick the
        /// support tools screen.
        /// </summary>
        private bool beginSupportToolsActivity = false;

        /// <summary>
        /// Value of System.Environment.TickCount, in milliseconds, taken in OnCreate and used by
        /// the minimum splash time check.
        /// </summary>
        public long Ticker;

        /// <summary>
        /// Looks the view up on each access, so it is only valid after SetContentView in OnCreate.
        /// </summary>
        public ImageView Logo
        {
            get { return FindViewById<ImageView>(Resource.Id.ReportScreenShareBtn); }
        }
        
        public override void OnBackPressed()
        {
            // This must stay here to ensure the splash screen is not skipped if the activity state is resumed and this activity is hit again
        }

        /// <summary>
        /// Set when showing the dialog from the DatabaseVerified handler throws, so the next
        /// OnResume shows it again.
        /// </summary>
        bool showSulaOnResume = false;
        /// <summary>
        /// Does nothing unless a dialog failed to show earlier; it then repeats the version check
        /// and the SULA decision from act_splash_DatabaseVerified.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            if (showSulaOnResume)
            {
                // VersionName from the package manager is compared with the version stored in
                // IC_Config.
                var version = ApplicationContext.PackageManager.GetPackageInfo(PackageName, 0).VersionName;

                var splashDialog = new HtmlDialog(this);
                splashDialog.SulaOnly = true;
                splashDialog.OnDialogDismissed += splashDialog_OnDialgDismissed;

                // if the version has changed block the SULA until user accepts again
                if (!IC_Config.AppVersion.Equals(version) && !IC_Config.AppVersion.Equals("1"))
                {
                    // Example: stored "2.0" and installed "2.1" clears acceptance and turns off
                    // SulaOnly, so the dialog shows Next and a second page. A stored value of "1"
                    // never triggers this.
                    IC_Settings.SulaAccepted = false;
                    splashDialog.SulaOnly = false;
                }

                if (!IC_Settings.SulaAccepted)
                {
                    try
                    {
                        splashDialog.Show(FragmentManager, TAG);
                    }
                    catch (Exception)
                    {
                        // state loss exception
                    }
                }
                else
                {
                    StartNextActivity();
                }
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            if (!IsTaskRoot)
            {
                // main launcher is not the topmost activity
                Finish();
                // Returning here skips the layout, the thread and the animation, because this
                // instance is closing.
                return;
            }

            // Tablets may rotate between the two landscape orientations; other devices stay in
            // portrait.
            if (PribeVioActivity.GetIsTabletDisplay(this))
                RequestedOrientation = ScreenOrientation.SensorLandscape;
            else
                RequestedOrientation = ScreenOrientation.Portrait;

            if (File.Exists(Path.Combine(IC_Common_Android.PRIBEVIO_DATA_FOLDER, "Settings.xml")))
            {
                // get the saved settings
                PribeVio.AL.IC_Settings settings = new PribeVio.AL.IC_Settings();
                // Runs only when Settings.xml exists in the data folder, so on a first run the
                // settings keep their defaults.
                settings.ConvertFromXml();
            }

            SetContentView(Resource.Layout.act_splash);

            // Keeps the screen on while the database work and the splash are running.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            Ticker = System.Environment.TickCount;

            try
            {
                // assign event handler
                DatabaseVerified += new EventHandler(act_splash_DatabaseVerified);

                // thread to verify/build database
                Thread thread = new Thread(() =>
                {
                    // The DatabaseVerified handler is attached before the thread starts, so the
                    // event the thread raises reaches it. The data folder is set before the
                    // support tools and the database check run.
                    Core.BL.IC_SharedFunctions.DatabaseFilePath = IC_Common_Android.PRIBEVIO_DATA_FOLDER;
                    // A false result, after an external database was copied in or the support file
                    // failed to parse, makes CheckDatabaseConnection skip creation and view
                    // updates.
                    bool validDatabase = runSupportTools();

                    CheckDatabaseConnection(validDatabase);
                });

                // start thread
                thread.Start();
            }
            catch (Exception ex)
            {
            }

            // The animation runs on the UI thread while the worker does the file and database
            // work.
            Animation bottomUp = AnimationUtils.LoadAnimation(this, Resource.Animation.bottom_up);
            Logo.StartAnimation(bottomUp);
        }

        /// <summary>
        /// Runs on the worker thread, because CheckDatabaseConnection raises the event there. That
        /// is why it can sleep and why the UI work is posted with RunOnUiThread.
        /// </summary>
        void act_splash_DatabaseVerified(object sender, EventArgs e)
        {
            if ((System.Environment.TickCount - Ticker) < MIN_SPLASH_TIME)
            {
                // Example: Ticker 10000 and the handler reached at 11500 gives 1500 ms elapsed, so
                // the thread sleeps 4000 − 1500 = 2500 ms. Nothing is waited once 4000 ms have
                // passed.
                Java.Lang.Thread.Sleep(MIN_SPLASH_TIME - (System.Environment.TickCount - Ticker));
            }

            try
            {
                IC_Config.ReaderID = IC_Common_Android.READERID;

                var version = ApplicationContext.PackageManager.GetPackageInfo(PackageName, 0).VersionName;

                // The dialog and any activity start must happen on the UI thread.
                RunOnUiThread(() =>
                    {
                        var splashDialog = new HtmlDialog(this);
                        splashDialog.SulaOnly = true;
                        splashDialog.OnDialogDismissed += splashDialog_OnDialgDismissed;

                        // if the version has changed block the SULA until user accepts again
                        if (!IC_Config.AppVersion.Equals(version) && !IC_Config.AppVersion.Equals("1"))
                        {
                            IC_Settings.SulaAccepted = false;

                            splashDialog.SulaOnly = false;
                        }

                        // Stored after the comparison, so the next launch compares against this
                        // installed version.
                        IC_Config.AppVersion = version;

                        // The dialog is shown only when the SULA is not accepted. Otherwise the
                        // app moves on right away.
                        if (!IC_Settings.SulaAccepted)
                        {
                            try
                            {
                                // Showing a fragment after the activity has saved its state
                                // throws. The flag set in the catch defers the dialog to OnResume.
                                splashDialog.Show(FragmentManager, TAG);
                            }
                            catch (Exception ex)
                            {
                                // state loss exception
                                showSulaOnResume = true;
                            }
                        }
                        else
                        {
                            StartNextActivity();
                        }
                    });
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reached both from the dialog's finishing button and from cancelling it. Acceptance is
        /// read from IC_Settings, which the checkbox writes directly.
        /// </summary>
        void splashDialog_OnDialgDismissed(object sender, EventArgs e)
        {
            if (IC_Settings.SulaAccepted)
            {
                StartNextActivity();
            }
            else
            {
                // Not accepting closes the splash, and because of the IsTaskRoot check in OnCreate
                // that closes the app's entry point.
                Finish();
            }
        }

        /// <summary>
        /// Support tools wins over SkipScanningScreen, which wins over the default NFC scanning
        /// screen.
        /// </summary>
        private async void StartNextActivity()
        {
            if (beginSupportToolsActivity)
            {
                StartActivity(typeof(act_supportTools));
            }
            else if (IC_Settings.SkipScanningScreen)
            {
                StartActivity(typeof(act_logon_v2));
            }
            else
            {
                StartActivity(typeof(act_nfc_scanning));
            }
        }
        #endregion

        #region Setup

        // event to signal when the database is verified
        private event EventHandler DatabaseVerified = delegate { };

        /// <summary>
        /// Runs on the worker thread and always raises DatabaseVerified at the end, with or without
        /// verification, so the splash never stalls here.
        /// </summary>
        public void CheckDatabaseConnection(bool verify)
        {
            if (verify)
            {
                Database database = MyDBConnection.database;

                // determine if the database needs to be created
                Core.BL.Config conf = new MyConfigManager().GetConfigurationData();
                // A missing configuration row or a DB_Version different from IC_Tools.DB_VERSION
                // recreates the database. Database views are refreshed in every verified case,
                // including when nothing was recreated.
                if (conf == null)
                {
                    // data doesn't exist; create it new
                    Core.BL.IC_SharedFunctions.CreateNewDatabase(database);
                }
                else if (conf.DB_Version == null || !conf.DB_Version.Equals(Core.BL.IC_Tools.DB_VERSION))
                {
                    // data is an older version; recreate it
                    Core.BL.IC_SharedFunctions.CreateNewDatabase(database);
                }

                // make sure the table views are correct
                Core.BL.IC_SharedFunctions.UpdateDatabaseViews(database);
            }

            // invoke an event indicating the connection to the local database has been verified
            DatabaseVerified(null, null);
        }

        /// <summary>
        /// Load an external database from the documents folder, or export the local database if the support file allows it
        /// </summary>
        /// <returns>false, if the external database was loaded or the support file could not be parsed, true - otherwise</returns>
        bool runSupportTools()
        {
            // An exception anywhere below is logged and the current value of loadDatabase is
            // returned. If the copy already succeeded, that value is already false.
            Log.d(TAG, "running support tools");

            bool loadDatabase = true;

            try
            {
                // An external database file takes precedence, and the support tools file is read
                // only when no external database is present. Nothing happens if the external
                // storage path is missing.
                if (Directory.Exists(Android.OS.Environment.ExternalStorageDirectory.Path))
                {
                    string supportDir = IC_Common_Android.DIRECTORY_DOCUMENTS;

                    string supportDatabase = Path.Combine(supportDir, "PribeVioExt.db3");
                    string supportTools = Path.Combine(supportDir, "PribeVioSupportTools.txt");
                    string supportRecovery = Path.Combine(supportDir, "PribeVioRecovery.db3");

                    if (File.Exists(supportDatabase))
                    {
                        Log.d(TAG, "loading external database");
                        // remove the existing app database first
                        if (File.Exists(Database.DatabaseFilePath))
                        {
                            // The existing app database is deleted before the copy, because
                            // File.Copy without overwrite throws if the target exists.
                            File.Delete(Database.DatabaseFilePath);
                        }
                        File.Copy(supportDatabase, Database.DatabaseFilePath);
                        // Deleting the source means the external database is loaded only once.
                        File.Delete(supportDatabase);

                        // external database file copied, return false
                        loadDatabase = false;

                        Log.d(TAG, "file copied");

                        // load all attachments into the data directory
                        var jpgFiles = new System.IO.DirectoryInfo(supportDir).EnumerateFiles("*.jpg");
                        // Each JPEG is copied on its own. A failure, such as a file with the same
                        // name already in the data folder, is logged and the loop goes on with the
                        // rest.
                        if (jpgFiles != null)
                        {
                            foreach (FileInfo file in jpgFiles)
                            {
                                try
                                {
                                    // copy file to new location
                                    var fileName = Path.Combine(IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES, file.Name);
                                    file.CopyTo(fileName);
                                }
                                catch (Exception ex)
                                {
                                    Log.e(TAG, "Error loading attachments", ex);
                                }
                            }
                        }

                        // double-check/validate the database isn't corrupt; select client UID from LastLogged
                        Log.d(TAG, "preparing to get client id");
                        // Reading the last logged client UID serves as a check that the copied
                        // database can be read. An exception here is logged by the outer catch.
                        int clientUID = IC_Config.LastLoggedClientUID;
                        Log.d(TAG, "found client id: " + clientUID);

                        // alert the user the database was loaded successfully
                        RunOnUiThread(() =>
                        {
                            // A toast must be shown from the UI thread, and this method runs on
                            // the worker.
                            Toast.MakeText(this, string.Format("External Database Loaded: client {0}", clientUID), ToastLength.Short).Show();
                        });
                    }
                    else if (File.Exists(supportTools))
                    {
                        Log.d(TAG, "loading support file");

                        // look for flags file
                        bool restoreLocalDb = false;
                        // The support tools file is left in place, so its flags apply again on
                        // every launch until it is removed.
                        using (FileStream fs = new FileStream(supportTools, FileMode.Open))
                        {
                            try
                            {
                                byte[] bytesRead = new byte[fs.Length];
                                // The whole file is read with one Read call into a buffer sized to
                                // the stream length.
                                fs.Read(bytesRead, 0, bytesRead.Length);

                                // retrieve the value which is saved as a string
                                Int32 flags = 0;
                                string fileContent = Encoding.ASCII.GetString(bytesRead);
                                try
                                {
                                    // The file text is parsed as base 2, and any character other
                                    // than 0 or 1, such as a trailing newline, makes the parse
                                    // throw. Example: "10100001000" is 1024 + 256 + 8, which opens
                                    // support tools, and "10000000101" is 1024 + 4 + 1, which
                                    // requests the export.
                                    flags = Convert.ToInt32(fileContent, 2);
                                }
                                catch (Exception ex)
                                {
                                    return false; // file isn't what we expected, return silently
                                }

                                if ((flags & VALID_SUPPORT_FILE) == VALID_SUPPORT_FILE)
                                {
                                    // there is a valid support file; examine the permissions
                                    if ((flags & UNLOCK_RECOVERY) == UNLOCK_RECOVERY)
                                    {
                                        // unlock recovery bit is set (1); check the subsequent bit first to see if the local database should be restored
                                        restoreLocalDb = ((flags & RECOVER_INTERNAL_DB) == RECOVER_INTERNAL_DB);
                                    }
                                    // Example: 1024 + 8 without 256 leaves
                                    // beginSupportToolsActivity false, because the start bit
                                    // counts only with its unlock bit.
                                    if ((flags & UNLOCK_SUPPORT_TOOLS) == UNLOCK_SUPPORT_TOOLS)
                                    {
                                        // unlock support tools bit is set; check the start bit to see if the support tools screen should open
                                        beginSupportToolsActivity = ((flags & START_SUPPORT_ACTIVITY) == START_SUPPORT_ACTIVITY);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // exception reading the file, permissions must not be granted, ignore
                            }
                        }

                        // The export runs after the using block has closed the flags file and only
                        // if a local database file exists. It does not change the returned value.
                        if (restoreLocalDb && File.Exists(Database.DatabaseFilePath))
                        {
                            // export the local database
                            IC_Common_Android.exportDatabase(this);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.e(TAG, "Exception in support tools: ", ex); // log exception
            }

            return loadDatabase;
        }

        // copy a file from one location to another.
        void copyFile(string sourcePath, string targetPath)
        {
            // Copies in 1 KB chunks. A missing source does nothing, and an existing target is
            // overwritten because FileMode.Create truncates it.
            if (File.Exists(sourcePath))
            {
                using (FileStream sourceFile = new FileStream(sourcePath, FileMode.Open))
                {
                    using (FileStream targetFile = new FileStream(targetPath, FileMode.Create))
                    {
                        byte[] buffer = new byte[1024];
                        int len;
                        while ((len = sourceFile.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            targetFile.Write(buffer, 0, len);
                        }
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Full-screen dialog with up to two pages. Page 0 shows the SULA with an agree checkbox, and
    /// page 1 shows FilePath. _screenIndex tracks the current page.
    /// </summary>
    public class HtmlDialog : DialogFragment
    {
        private const string BTN_BACK = "Back";
        private const string BTN_FORWARD = "Next";
        private const string BTN_DONE = "Done";
        private const string BTN_OK = "OK";

        private const string URL_SULA = "/android_asset/sula.html";
        private const string URL_CHANGELOG = "/android_asset/changelog.html";

        /// <summary>
        /// The activity passed to the constructor, used for inflation and as the context of the
        /// dialog it builds.
        /// </summary>
        private Activity _activity;

        private int _screenIndex;

        private WebView _webView;
        private CheckBox _chbxAgree;
        private Button _btnBack;
        private Button _btnForward;

        private string _filePath;

        /// <summary>
        /// When set and SulaOnly is false, the dialog opens straight on the second page with Done
        /// enabled and no Back button.
        /// </summary>
        public bool HtmlSingleViewMode { get; set; }

        /// <summary>
        /// When true there is a single page, and OK dismisses the dialog.
        /// </summary>
        public bool SulaOnly { get; set; }

        /// <summary>
        /// Falls back to the changelog asset when nothing was set.
        /// </summary>
        public string FilePath
        {
            get
            {
                if (string.IsNullOrEmpty(_filePath))
                {
                    _filePath = URL_CHANGELOG;
                }

                // if the file path is the error logs, but the file doesn't exist, create it now
                var errLogPath = System.IO.Path.Combine(new AL.FileContract().StorageDirectory, "ErrorLog.html");
                // When the path is the error log in the storage directory and the file is missing,
                // it is generated first. Failures are ignored, so the caller may then find no
                // file.
                if (_filePath == errLogPath && !System.IO.File.Exists(errLogPath))
                {
                    // create the HTML for the error log
                    try
                    {
                        Core.BL.IC_SharedFunctions.WriteErrorLogHtml((Core.BL.Contracts.IFileContract)new AL.FileContract());
                    }
                    catch (Exception)
                    {
                    }
                }

                return _filePath;
            }
            set
            {
                _filePath = value;
            }
        }

        /// <summary>
        /// Starts with an empty delegate, so raising it without subscribers does not throw.
        /// </summary>
        public event EventHandler OnDialogDismissed = delegate { };

        public HtmlDialog(Activity activity)
        {
            _activity = activity;
        }

        /// <summary>
        /// Builds its own Dialog from the inflated layout. State is reset on each creation, so the
        /// dialog always starts on page 0 with forward disabled.
        /// </summary>
        public override Android.App.Dialog OnCreateDialog(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateDialog(savedInstanceState);

            var view = _activity.LayoutInflater.Inflate(Resource.Layout.HtmlDialog, null);

            // remove the title bar
            var dlg = new Android.App.Dialog(_activity, Android.Resource.Style.ThemeLightNoTitleBarFullscreen);
            dlg.RequestWindowFeature((int)WindowFeatures.NoTitle);
            dlg.SetContentView(view);

            _screenIndex = 0;

            _btnBack = view.FindViewById<Button>(Resource.Id.HtmlDialog_BtnBack);
            _btnForward = view.FindViewById<Button>(Resource.Id.HtmlDialog_BtnForward);
            _chbxAgree = view.FindViewById<CheckBox>(Resource.Id.HtmlDialog_ChbxAgree);

            _chbxAgree.SetTextColor(this.Resources.GetColor(Android.Resource.Color.HoloBlueLight));

            _btnBack.Click += new EventHandler(btnBack_Click);
            _btnForward.Click += _btnForward_Click;
            _chbxAgree.CheckedChange += _chbxAgree_CheckedChange;

            _btnBack.Visibility = ViewStates.Gone;
            // Forward stays disabled and grey until the agree checkbox is checked.
            _btnForward.Enabled = false;
            _btnForward.SetTextColor(Android.Graphics.Color.DimGray);

            _btnBack.Text = BTN_BACK;
            if (SulaOnly)
            {
                _btnForward.Text = BTN_OK;
            }
            else
            {
                _btnForward.Text = BTN_FORWARD;
            }

            _webView = view.FindViewById<WebView>(Resource.Id.HtmlDialog_WebView);
            // The SULA page is always loaded first, even in single view mode, before the forward
            // handler switches pages.
            _webView.LoadUrl("file://" + URL_SULA);

            // The forward click is simulated so that single view mode reuses the page switching
            // logic.
            if (HtmlSingleViewMode)
            {
                _btnForward_Click(null, null);
            }

            return dlg;
        }

        /// <summary>
        /// Cancelling with Back or a touch outside still raises OnDialogDismissed, so the splash
        /// decides using the current SulaAccepted value.
        /// </summary>
        public override void OnCancel(IDialogInterface dialog)
        {
            base.OnCancel(dialog);
            OnDialogDismissed(null, null);
        }

        private void _chbxAgree_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // The choice is written straight to settings, so unchecking after checking revokes
            // acceptance before the dialog closes.
            IC_Settings.SulaAccepted = e.IsChecked;

            if (e.IsChecked)
            {
                _btnForward.Enabled = true;
                _btnForward.SetTextColor(this.Resources.GetColor(Android.Resource.Color.HoloBlueLight));
            }
            else
            {
                _btnForward.Enabled = false;
                _btnForward.SetTextColor(Android.Graphics.Color.DimGray);
            }
        }

        /// <summary>
        /// On page 0 without SulaOnly it moves to page 1. In every other case, SulaOnly or page 1,
        /// it dismisses and raises OnDialogDismissed.
        /// </summary>
        private void _btnForward_Click(object sender, EventArgs e)
        {
            if (_screenIndex == 0 && !SulaOnly)
            {
                _screenIndex++;

                _btnForward.Text = BTN_DONE;

                // The checkbox is hidden but keeps its state, so forward stays enabled on page 1
                // when reached through the checkbox.
                _chbxAgree.Visibility = ViewStates.Invisible;

                if (HtmlSingleViewMode)
                {
                    _btnForward.Enabled = true;
                    _btnForward.SetTextColor(this.Resources.GetColor(Android.Resource.Color.HoloBlueLight));
                }
                else
                {
                    _btnBack.Visibility = ViewStates.Visible;
                }


                // An asset path is not a file on disk, so File.Exists fails for it. The changelog
                // is therefore accepted by name, and only real files are checked.
                if (System.IO.File.Exists(FilePath) || FilePath == URL_CHANGELOG)
                {
                    _webView.LoadUrl("file://" + FilePath);
                }
                else
                {
                    _webView.LoadData("File does not exist or is empty.", "text/html", "UTF-8");
                }
            }
            else
            {
                Dismiss();
                OnDialogDismissed(null, null);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back works only from page 1. It restores the checkbox, the Next label and the SULA
            // page without changing the checkbox state.
            if (_screenIndex == 1)
            {
                _screenIndex--;

                _chbxAgree.Visibility = ViewStates.Visible;
                _btnBack.Visibility = ViewStates.Gone;

                _btnForward.Text = BTN_FORWARD;

                _webView.LoadUrl("file://" + URL_SULA);
            }
        }
    }
}
