/*
 * Hosts the sync screen: a navigation drawer, a one-page view pager of sync settings whose
 * checkboxes write straight into IC_Settings, and action-bar items for syncing, the error log,
 * database export and an erase-everything "Refresh All" flow. Refresh All is chained through
 * events: the confirmation dialog calls CheckForUploads, which raises CheckedForUploads_Complete
 * into ContinueRefreshAll_UploadsChecked. If uploads are pending, a second dialog can start a
 * worker thread that compresses and uploads the database through UpdateManager, whose static
 * completion event then calls PerformRefreshAll. While that chain runs, _syncIconEnabled is false
 * and blocks the sync items. updateSyncAlert rebuilds the sync icon off the UI thread so it can
 * show a "+" bubble when uploads exist.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using PribeVio.AL;
using PribeVio.AL.DataManagers;
using static PribeVio.AL.IC_Common_Android;
using System.Threading;
using System;
using System.IO;
using Android.Runtime;
using Core.SAL;
using Core.BL.Authentication;
using Object = Java.Lang.Object;

namespace PribeVio.Screens
{
		[Activity (Label = "Sync Manager")]
	public class act_sync_manager : PribeVioActivity
	{
        public const string Name = "PribeVio.Screens.act_sync_manager";
        /// <summary>
        /// Log tag passed to every Log.d call in this class.
        /// </summary>
        public const string TAG = "act_sync_manager";

		/// <summary>
		/// The Drawer Titles
		/// </summary>
		string [] _drawerTitles;

		/// <summary>
		/// The Drawer Layout
		/// </summary>
		DrawerLayout _drawerLayout;

		/// <summary>
		/// The Drawer List
		/// </summary>
		ListView _drawerList;

		/// <summary>
		/// The Drawer Toggle
		/// </summary>
		ActionBarDrawerToggle _drawerToggle;

		/// <summary>
		/// The page view
		/// </summary>
		View _pageView;

		/// <summary>
		/// The back button pressed before
		/// </summary>
		bool _backPressed;
		/// <summary>
		/// Checked by the sync menu items before they start act_sync_progress.
		/// ContinueRefreshAll_UploadsChecked clears it. It is set back when the user declines the
		/// upload, when the upload thread throws, when the upload completes either way, and at the
		/// end of PerformRefreshAll.
		/// </summary>
		bool _syncIconEnabled = true;

		/// <summary>
		/// Did user start this from PribeVio Login screen?
		/// </summary>
		bool _activityStartedFromLogin;

		/// <summary>
		/// Created fresh for each recovery upload from the current client UID and web-service
		/// token, then handed to UpdateManager.UploadDatabaseArchive.
		/// </summary>
		FileUploader fileUploader;
		/// <summary>
		/// Both events start with an empty delegate, so invoking them with no subscriber does not
		/// throw. OnCreate subscribes ClientsUpdated to open customer selection.
		/// </summary>
		private EventHandler ClientsUpdated = delegate {};
		/// <summary>
		/// Subscribed only for the length of one Refresh All check;
		/// ContinueRefreshAll_UploadsChecked removes itself as soon as it runs.
		/// </summary>
		private EventHandler CheckedForUploads_Complete = delegate {};

        /// <summary>
        /// Gets the minimum employee role to access.
        /// </summary>
        /// <value>The minimum employee role to access.</value>
        protected override EmployeeRoles.Roles MinimumEmployeeRoleToAccess
        {
            get
            {
                return EmployeeRoles.Roles.NONE;
            }
        }

        /// <summary>
        /// These three properties query _pageView on every access. _pageView is assigned only when
        /// the pager inflates its page in OnCreate's factory lambda, so they are usable only after
        /// that inflation.
        /// </summary>
        private Android.Widget.ProgressBar recoveryUploadProgressBar
        {
            get { return _pageView.FindViewById<Android.Widget.ProgressBar>(Resource.Id.recoveryUploadProgressBar); }
        }
        private Android.Widget.LinearLayout recoveryUploadLinearLayout
        {
            get { return _pageView.FindViewById<Android.Widget.LinearLayout>(Resource.Id.recoveryUploadLinearLayout); }
        }
        private Android.Widget.TextView recoveryUploadLabel
        {
            get { return _pageView.FindViewById<TextView>(Resource.Id.recoveryUploadLabel); }
        }

		/// <summary>
		/// Carries the upload check result together with the progress dialog CheckForUploads
		/// opened, so the subscriber can dismiss that dialog once it has the answer.
		/// </summary>
		class CheckForUploadsEventArgs : EventArgs {
			public bool UploadsFound;
			public IC_Common_Android.GeneralProgressDialog ProgressDialog;
		}

		/// <summary>
		/// On post create.
		/// </summary>
		/// <param name="savedInstanceState">Saved instance state.</param>
		protected override void OnPostCreate (Bundle savedInstanceState)
		{
			base.OnPostCreate (savedInstanceState);

			// Sync the toggle state after onRestoreInstanceState has occurred.
			_drawerToggle.SyncState ();
		}

		/// <summary>
		/// Ons the configuration changed.
		/// </summary>
		/// <param name="newConfig">New config.</param>
		public override void OnConfigurationChanged (Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged (newConfig);

			// Pass any configuration change to the drawer toggles
			_drawerToggle.OnConfigurationChanged (newConfig);
		}

		IMenuItem _mnuSyncIcon;

		/// <summary>
		/// Ons the create options menu.
		/// </summary>
		/// <returns><c>true</c>, if create options menu was oned, <c>false</c> otherwise.</returns>
		/// <param name="menu">Menu.</param>
		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			// inflate actions from XML
			var inflater = new MenuInflater (this);
			// The common_actions menu is shared, so the titles and the export item's visibility
			// are set here for this screen.
			inflater.Inflate (Resource.Menu.common_actions, menu);

			menu.FindItem(Resource.Id.menu_action_sync).SetTitle("Sync");
			menu.FindItem(Resource.Id.menu_sync_view_errors).SetTitle ("View Error Log");
			menu.FindItem(Resource.Id.menu_common_menu).SetTitle("Menu");
			var exportDb = menu.FindItem(Resource.Id.menu_common_export_db);
			exportDb.SetTitle("Export Database");
			exportDb.SetVisible(true);
			menu.FindItem(Resource.Id.menu_sync_refresh_all).SetTitle ("Refresh All");


			// This item is also titled "Sync" and is handled exactly like menu_action_sync in
			// OnOptionsItemSelected.
			menu.FindItem (Resource.Id.menu_sync_show_alerted).SetTitle ("Sync");
			_mnuSyncIcon = menu.FindItem (Resource.Id.menu_action_sync);

			// Placeholder action view with no bubble. updateSyncAlert replaces it asynchronously
			// once it knows whether uploads exist.
			AlertBubbleImageView alertImage = new AlertBubbleImageView(this);
			alertImage.SetImageDrawable(this.Resources.GetDrawable(Resource.Drawable.upload));
			alertImage.AlertBubbleText = null;
			_mnuSyncIcon.SetActionView(alertImage);
			// _mnuSyncIcon is now non-null, so this call actually builds the bubble view, unlike
			// calls made before the menu existed.
			updateSyncAlert ();

			return base.OnCreateOptionsMenu (menu);
		}

		/// <summary>
		/// Ons the options item selected.
		/// </summary>
		/// <returns><c>true</c>, if options item selected was oned, <c>false</c> otherwise.</returns>
		/// <param name="item">Item.</param>
		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			// Activate the navigation drawer toggle
			if (_drawerToggle.OnOptionsItemSelected (item))
				return true;

			//Standard menu item selection handling
			int id = item.ItemId;
			switch (id)
			{
			// The error log is read from ErrorLog.html in the storage directory and shown as a
			// single HTML view.
			case(Resource.Id.menu_sync_view_errors):
				HtmlDialog dialog = new HtmlDialog (this);
				FileContract f = new FileContract ();
				dialog.FilePath = f.PathCombine (f.StorageDirectory, "ErrorLog.html");
				dialog.HtmlSingleViewMode = true;
				dialog.Show (FragmentManager, "errorlog");
				break;
			// This only asks for confirmation. The rest of the erase flow starts from
			// confirmRefreshAll_DialogDismissed.
			case(Resource.Id.menu_sync_refresh_all):
				YesNoDialog confirmRefreshAllDialog = new YesNoDialog("This will ERASE ALL YOUR DATA and should only be used if you are experiencing data-related issues trying to sync. Do you wish to continue?", this);
				confirmRefreshAllDialog.DialogDismissed += confirmRefreshAll_DialogDismissed;
				confirmRefreshAllDialog.ShowDialog();
				break;
			case (Resource.Id.menu_sync_show_alerted):
			case(Resource.Id.menu_action_sync):
				// While the Refresh All chain is running, the sync items only show a toast instead
				// of starting a sync.
				if (_syncIconEnabled)
                {
                    if (this.IsConnectedToInternet)
                    {
    					var intent = new Intent(this, typeof(act_sync_progress));
    					this.StartActivity(intent);
                    }
                    else
                    {
                        // Reached when IsConnectedToInternet is false, so Connection picks the
                        // message. The WIFI case covers a Wi-Fi connection that still failed the
                        // check. The DATA case covers mobile data that the Wi-Fi Only setting
                        // excludes from syncing.
                        switch (this.Connection)
                        {
                            case (PribeVioActivity.InternetConnection.NONE):
                                Toast.MakeText(this, "You need an Internet connection to sync", ToastLength.Short).Show();
                                break;
                            case (PribeVioActivity.InternetConnection.WIFI):
                                Toast.MakeText(this, "An error occurred; please try again", ToastLength.Short).Show();
                                break;
                            case (PribeVioActivity.InternetConnection.DATA):
                                Toast.MakeText(this, "You are connected to the internet with Mobile Data. Please update your Wi-Fi Only setting to use this type of connection for syncing", ToastLength.Long).Show();
                                break;
                        }
                    }
                }
                else
                {
                    Toast.MakeText(this, "Please wait for the recovery process to complete before syncing", ToastLength.Short).Show();
                }
				break;
			case(Resource.Id.menu_common_export_db):
				IC_Common_Android.exportDatabase(this);
				break;
			}

			// Handled items still fall through to the base implementation, and its result is what
			// gets returned.
			return base.OnOptionsItemSelected (item);
		}

		/// <summary>
		/// Confirms the refresh all dialog dismissed.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event data.</param>
		void confirmRefreshAll_DialogDismissed (object sender, EventArgs e)
		{
			// The event data is cast with "as", so the dialog must raise
			// YesNoDialogDismissedEventArgs; any other type would leave a null and throw on
			// .Response.
			switch((e as IC_Common_Android.YesNoDialog.YesNoDialogDismissedEventArgs).Response)
			{
			case IC_Common_Android.YesNoDialog.Response.YES:
				// Determine if there are any uploads. If so, then ask if they want to upload first, and optionally perform it
				CheckedForUploads_Complete += ContinueRefreshAll_UploadsChecked;
				CheckForUploads ();
				break;
			case IC_Common_Android.YesNoDialog.Response.NO:
			case IC_Common_Android.YesNoDialog.Response.CANCELLED:
				break;
			}
		}

		private void ContinueRefreshAll_UploadsChecked(object sender, EventArgs e) {
			// Unsubscribe first so that a later Refresh All does not run this handler twice.
			CheckedForUploads_Complete -= ContinueRefreshAll_UploadsChecked;
			CheckForUploadsEventArgs convertedE = e as CheckForUploadsEventArgs;
			convertedE.ProgressDialog.Dismiss ();
			// Sync is blocked from here until one of the later steps in the chain re-enables it.
			_syncIconEnabled = false;

			// With pending uploads, the user must choose. YES uploads a recovery archive and
			// erases only if the upload succeeds. NO or CANCELLED re-enables sync and erases
			// nothing.
			if (convertedE.UploadsFound) {
				YesNoDialog uploadFirstDialog = new YesNoDialog("YOU HAVE SAVED DATA THAT HAS NOT BEEN UPLOADED. Do you want to upload it now?", this);
				uploadFirstDialog.DialogDismissed += finalWarningDialog_DialogDismissed;
				uploadFirstDialog.ShowDialog();
			} else {
				// No pending uploads, so the database is erased right away without a recovery
				// archive.
				PerformRefreshAll ();
			}
		}


        private void finalWarningDialog_DialogDismissed(object sender, EventArgs e)
        {
            switch ((e as YesNoDialog.YesNoDialogDismissedEventArgs).Response)
            {
                case YesNoDialog.Response.YES:
                    Log.d(TAG, "setting Sync Icon disabled");
                    // Shows the recovery panel and resets its progress bar to 0 before any
                    // progress notification can arrive.
                    RunOnUiThread(() => { recoveryUploadLinearLayout.Visibility = Android.Views.ViewStates.Visible; });
                    RunOnUiThread(() => { recoveryUploadLabel.Text = "Creating Recovery Archive"; });
                    RunOnUiThread(() => { this.recoveryUploadProgressBar.Progress = 0; });

                    // The key is derived from the same web-service token that FileUploader
                    // receives. Both are passed to the upload.
                    string key = Core.BL.IC_SharedFunctions.generateWebServiceKey((this.Application as AppExtension.PribeVioApplication).Authenticator.MyWebServiceToken);
                    fileUploader = new FileUploader(IC_Common_Android.CurrentLoggedInClientUID, (this.Application as AppExtension.PribeVioApplication).Authenticator.MyWebServiceToken);
                    // These are static UpdateManager events, so the handlers update the UI only
                    // through RunOnUiThread.
                    Core.SAL.UpdateManager.UploadForRecovery_ProgressNotification += UpdateManager_UploadForRecovery_ProgressNotification;
                    Core.SAL.UpdateManager.UploadForRecovery_Complete += UpdateManager_UploadForRecovery_Complete;
                    try
                    {
                        // Compression and upload both run on this thread, including the file copy
                        // inside getCompressedDatabase, so the UI thread is not blocked by them.
                        Thread thread = new Thread(() =>
                        {
                            try
                            {
                                Core.SAL.UpdateManager.UploadDatabaseArchive(
                                        MyWSConnection.webService_connection,
                                        MyDBConnection.database,
                                        IC_Common_Android.CurrentLoggedInClientUID,
                                        IC_Common_Android.READERID,
                                        getCompressedDatabase(),
                                        fileUploader,
                                        key);
                            }
                            catch (Exception)
                            {
                                // Any exception here re-enables sync and hides the panel.
                                // PerformRefreshAll is reached only through a successful
                                // completion event, so the database stays intact.
                                _syncIconEnabled = true;
                                RunOnUiThread(() =>
                                {
                                    recoveryUploadLinearLayout.Visibility = Android.Views.ViewStates.Gone;
                                    IC_Common_Android.ShowAlert(this, "Error", "PribeVio encountered an error while uploading your data. In order to prevent data loss, the local database will not be cleared at this time. Please ensure you have a stable internet connection and try again. Please contact PribeVio Support if you require assistance.");
                                });
                            }
                        });
                        thread.Start();
                    }
                    catch (Exception ex)
                    {
                        // Covers failures while creating or starting the thread itself.
                        RunOnUiThread(() =>
                        {
                            this.RunOnUiThread(() => { recoveryUploadLinearLayout.Visibility = Android.Views.ViewStates.Gone; });
                            IC_Common_Android.ShowAlert(this, "Error", "PribeVio encountered an error while uploading your data. In order to prevent data loss, the local database will not be cleared at this time. Please ensure you have a stable internet connection and try again. Please contact PribeVio Support if you require assistance.");
                        });
                        
                    }
                    break;

                case YesNoDialog.Response.NO:
                case YesNoDialog.Response.CANCELLED:
                    _syncIconEnabled = true;
                    break;
            }
            Log.d(TAG, "Reached end of: finalWarningDialog_DialogDismissed()");
        }

        /// <summary>
        /// Copies the live database file to a side copy, then reads that copy fully into memory and
        /// compresses it. The stale copy is deleted first because File.Copy without the overwrite
        /// flag throws when the destination exists.
        /// </summary>
        private byte[] getCompressedDatabase()
        {
            var recoveryArchive = Path.Combine(IC_Common_Android.PRIBEVIO_DATA_FOLDER, "copy_PribeVio.db3");
            if (File.Exists(recoveryArchive)) { File.Delete(recoveryArchive); }
            File.Copy(Core.DL.Database.DatabaseFilePath, recoveryArchive);

            // Replaced inside the using block by the compressed bytes. The whole file is held in
            // one array sized to the stream length.
            byte[] zippedFile = new byte[0];
            using (FileStream backupFile = new FileStream(recoveryArchive, FileMode.Open))
            {
                byte[] db = new byte[backupFile.Length];
                backupFile.Read(db, 0, db.Length);
                zippedFile = Core.BL.IC_Tools.CompressMyData(db);
            }
            return zippedFile;
        }

        /// <summary>
        /// Runs when UpdateManager reports the recovery upload finished. Only the progress bar is
        /// hidden here, not the surrounding panel.
        /// </summary>
        private void UpdateManager_UploadForRecovery_Complete(object sender, Core.SAL.UpdateManager.UploadForRecoveryCompleteEventArgs e)
        {
            RunOnUiThread(() => { recoveryUploadProgressBar.Visibility = Android.Views.ViewStates.Gone; });
            // The database is erased only after the server confirms the archive. On failure the
            // user is told, and local data is kept.
            if (e.Successful)
            {
                PerformRefreshAll();
            }
            else
            {
                RunOnUiThread(() => { 
                    IC_Common_Android.ShowAlert(this, "Error", "Cannot erase database at this time; the attempt to create a recovery archive on the server was not successful.\nPlease contact PribeVio Support or try again later.");
                });
            }
            try { _syncIconEnabled = true; } catch (Exception) { }
        }

        /// <summary>
        /// Each notification's PercentComplete is written directly as the bar's progress value.
        /// </summary>
        private void UpdateManager_UploadForRecovery_ProgressNotification(object sender, Core.SAL.UpdateManager.UploadForRecoveryProgressEventArgs e)
        {
            Log.d(TAG, String.Format("Percent Complete: {0}%", e.PercentComplete));
            RunOnUiThread(() => { recoveryUploadProgressBar.Progress = e.PercentComplete; });
        }

        /// <summary>
        /// Clears every table through MyDataManager on whatever thread calls it: the UI thread from
        /// ContinueRefreshAll_UploadsChecked, or the thread raising UpdateForRecovery_Complete. The
        /// alert is marshalled to the UI thread.
        /// </summary>
        private void PerformRefreshAll()
        {
            MyDataManager mdm = new MyDataManager();
            mdm.ClearDatabase();
            RunOnUiThread(() =>
            {
                IC_Common_Android.ShowAlert(this, "Database Erased!", "Your local database has been cleared. Please reselect the Customers who's data you wish to download.");
            });
            _syncIconEnabled = true;
        }

        /// <summary>
        /// Checks for uploads.
        /// </summary>
        private async void CheckForUploads ()
        {
            // The method has no await, so it runs to completion on the calling thread and raises
            // the event before returning.
            bool uploadsFound = false;

			IC_Common_Android.GeneralProgressDialog pd = new IC_Common_Android.GeneralProgressDialog (this);
			pd.Show ();

			// UploadsExist queries the database on the calling thread while the progress dialog is
			// shown.
			uploadsFound = UpdateManager.UploadsExist (MyDBConnection.database);

            // The subscriber receives the open dialog and is responsible for dismissing it.
            CheckedForUploads_Complete(new object(), new CheckForUploadsEventArgs {UploadsFound = uploadsFound, ProgressDialog = pd});
		}

		/// <summary>
		/// Raises the back pressed event.
		/// </summary>
		public override void OnBackPressed ()
		{
			// When opened from login, back presses are ignored, so this screen cannot be closed
			// with the back button.
			if (!_activityStartedFromLogin) {
				base.OnBackPressed ();
			}
		}
		
		/// <summary>
		/// A 3000 ms CountDownTimer. When it finishes, it clears _backPressed on the activity it
		/// was given, which must be an act_sync_manager or the cast yields null.
		/// </summary>
		class BackPressed_CountDown : CountDownTimer
		{
			/// <summary>
			/// The interval equals the length, so there are no intermediate ticks, and OnTick is
			/// empty in any case.
			/// </summary>
			static long _interval = 3000;
			static long _length = 3000;
			Activity _activity;
			public BackPressed_CountDown (Activity a) : base(_length,_interval)
			{
				_activity = a;
			}
			public override void OnTick (long millisUntilFinished)
			{
			}
			public override void OnFinish ()
			{
				(_activity as act_sync_manager)._backPressed = false;
			}
		}

		/// <summary>
		/// Refreshes the upload bubble each time the screen returns to the foreground. Before the
		/// menu exists, _mnuSyncIcon is null and the worker thread does nothing.
		/// </summary>
		protected override void OnResume() {
			base.OnResume ();
            updateSyncAlert();
		}

		/// <summary>
		/// Ons the create.
		/// </summary>
		/// <param name="bundle">Bundle.</param>
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);


			//Here we are going to inflate the Main view
			SetContentView (Resource.Layout.sync_manager);
			// The default of false means a normal launch keeps back navigation and does not
			// auto-start a sync.
			_activityStartedFromLogin = Intent.GetBooleanExtra ("ActivityStartedFromLogin", false);

			_drawerLayout = FindViewById<DrawerLayout> (Resource.Id.drawer_layout);
			_drawerList = FindViewById<Android.Widget.ListView> (Resource.Id.left_drawer);
			_drawerList.Adapter = new IC_DrawerAdapter (this);

			// enable ActionBar app icon to behave as action to toggle nav drawer
			ActionBar.SetDisplayHomeAsUpEnabled (true);
			ActionBar.SetHomeButtonEnabled (true);

			// ActionBarDrawerToggle ties together the the proper interactions
			// between the sliding drawer and the action bar app icon
			_drawerToggle = new IC_ActionBarDrawerToggle (
				this,										//host Activity
				_drawerLayout								//DrawerLayout object
				);
			// Registering the toggle as listener keeps the action-bar icon in step with the
			// drawer's open and closed state.
			_drawerLayout.SetDrawerListener (_drawerToggle);



			// The pager holds a single page built by the lambda below. That lambda also stores
			// _pageView, which the checkbox handlers and recovery properties depend on.
			var pager = FindViewById <Android.Support.V4.View.ViewPager> (Resource.Id.view_pager);
			var adapter = new GenericFragmentPagerAdaptor (SupportFragmentManager) {
			};
            adapter.AddFragmentView ((i,v,b) => {
				var view = i.Inflate(Resource.Layout.fragment_sync, v, false);
				_pageView = view;


				var btnSelectCustomer = view.FindViewById<Android.Widget.Button>(Resource.Id.sync_btnSelectCustomer);
				btnSelectCustomer.Enabled = true;
				btnSelectCustomer.Click += btnSelectCustomer_OnClick;
				// With the UnlimitedDownloadData module, the customer-selection button is hidden.
				if ((IC_HasModule.UnlimitedDownloadData)) btnSelectCustomer.Visibility = ViewStates.Gone;;


				var btnLastSyncHistory = view.FindViewById<Android.Widget.Button>(Resource.Id.sync_btnOpMasterSync);
				btnLastSyncHistory.Text = "Last Sync Results";
				btnLastSyncHistory.Click += btnLastSyncHistory_OnClick;

				// Get Latest Ops Results
				Android.Widget.CheckBox chkDownloadLatestOpResults = view.FindViewById<Android.Widget.CheckBox>(Resource.Id.cbSync_DownloadLatestOpResults);
				// Each checkbox is set from IC_Settings before its handler is attached, so this
				// initial assignment does not write the value back.
				chkDownloadLatestOpResults.Checked = IC_Settings.DownloadLatestOpResults; 
			
				chkDownloadLatestOpResults.CheckedChange += getLatestOps_CheckedChange;

				// Without the DownloadOpHistory module, both the checkbox and its label are
				// hidden.
				if (!IC_HasModule.DownloadOpHistory)
				{
					chkDownloadLatestOpResults.Visibility = ViewStates.Gone;
					view.FindViewById<TextView>(Resource.Id.tvSync_DownloadLatestOpResults).Visibility = ViewStates.Gone;
				}

				// Get My Inventory
				var chk_getMyInventory = view.FindViewById<Android.Widget.CheckBox>(Resource.Id.sync_getMyInventory);
				chk_getMyInventory.Checked = IC_Settings.GetMyInventory;
				chk_getMyInventory.CheckedChange += getMyInventory_CheckedChange;
			
				// Sync On Startup
				var chk_autostartSync = view.FindViewById<Android.Widget.CheckBox>(Resource.Id.sync_autostartSync);
				chk_autostartSync.Checked = IC_Settings.AutoStartSync;
				chk_autostartSync.CheckedChange += autostartSync_CheckedChange;

                // Sync Complete Notification
               var notification = view.FindViewById<Android.Widget.CheckBox>(Resource.Id.sync_enableNotification);
				notification.Checked = IC_Settings.EnableSyncCompleteNotification;
				notification.CheckedChange += enableNotification_CheckedChange;

				// Auto Adjust with Low Bandwidth
				var chk_lowBandwidthSync = view.FindViewById<Android.Widget.CheckBox>(Resource.Id.sync_lowBandwidthSync);
				var tvLowBandwidthSync = view.FindViewById<Android.Widget.TextView>(Resource.Id.sync_txtLowBandwidthSync);
				tvLowBandwidthSync.Text = "Adjust for low bandwidth (slower)";
				chk_lowBandwidthSync.Checked = IC_Settings.EnableLowBandwidthSync;
				chk_lowBandwidthSync.CheckedChange += lowBandwidthSync_CheckedChange;
				return view;
			});
			pager.Adapter = adapter;


			// The event is raised at the end of UpdateClients, so customer selection opens after a
			// fetch attempt whether or not it succeeded.
			ClientsUpdated += (a,b) => {
				StartSelectCustomersActivity();
			};


			IC_Tips.ShowTipDialog (IC_Tips.TipEnum.TEST, this, false, true);

			// Sync On Startup
			if (_activityStartedFromLogin && IC_Settings.AutoStartSync)
				StartActivity (new Intent (this, typeof(act_sync_progress)));
		}

		
		/// <summary>
		/// Builds a new action view on a worker thread so that UploadsExist does not query the
		/// database on the UI thread. Only SetActionView is posted back to the UI thread.
		/// </summary>
		void updateSyncAlert() {

			Thread thd = new Thread(() =>
			{
				if (_mnuSyncIcon != null)
				{
					AlertBubbleImageView alertImage = new AlertBubbleImageView(this);
					alertImage.SetImageDrawable(this.Resources.GetDrawable(Resource.Drawable.upload));
					alertImage.SetAdjustViewBounds(true);
                    // A "+" bubble means at least one upload is pending; null shows no bubble.
                    alertImage.AlertBubbleText = UpdateManager.UploadsExist(MyDBConnection.database) ? "+" : null;
					// Clicks on the custom view are routed into OnOptionsItemSelected, so they get
					// the same connection and recovery checks as the menu item.
					alertImage.Click += (sender, e) =>
					{
						OnOptionsItemSelected(_mnuSyncIcon);
					};

					RunOnUiThread(() => { _mnuSyncIcon.SetActionView(alertImage); });
				}
			});
			thd.Start ();
		}

		/// <summary>
		/// Handles radio option selecting to Enable Low Bandwidth Sync 
		/// </summary>
		/// <param name="sender">the sender object</param>
		/// <param name="e">selection state</param>
		private void lowBandwidthSync_CheckedChange (object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			// This handler uses the event's IsChecked. The other handlers re-read their checkbox
			// through _pageView, which yields the same new state.
			IC_Settings.EnableLowBandwidthSync = e.IsChecked;
		}

		/// <summary>
		/// Handles radio option selecting to notify when Sync is complete
		/// </summary>
		/// <param name="sender">the sender object</param>
		/// <param name="e">selection state</param>
		private void enableNotification_CheckedChange (object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			IC_Settings.EnableSyncCompleteNotification = _pageView.FindViewById <Android.Widget.CheckBox>(Resource.Id.sync_enableNotification).Checked;
		}

		
		/// <summary>
		/// Handles radio option selecting to autostart sync in background
		/// </summary>
		/// <param name="sender">the sender object</param>
		/// <param name="e">selection state</param>
		private void autostartSync_CheckedChange (object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			IC_Settings.AutoStartSync = _pageView.FindViewById <Android.Widget.CheckBox>(Resource.Id.sync_autostartSync).Checked;
		}

		/// <summary>
		/// Handles radio option selecting to sync my inventory
		/// </summary>
		/// <param name="sender">the sender object</param>
		/// <param name="e">selection state</param>
		private void getMyInventory_CheckedChange (object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			IC_Settings.GetMyInventory = _pageView.FindViewById <Android.Widget.CheckBox>(Resource.Id.sync_getMyInventory).Checked;
			// Changing the inventory option also flags client-specific data for a refresh.
			IC_Settings.RefreshClientSpecificData = true;
		}

		/// <summary>
		/// Handles radio option selecting to sync latest results
		/// </summary>
		/// <param name="sender">the sender object</param>
		/// <param name="e">selection state</param>
		private void getLatestOps_CheckedChange (object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			IC_Settings.DownloadLatestOpResults = _pageView.FindViewById <Android.Widget.CheckBox>(Resource.Id.cbSync_DownloadLatestOpResults).Checked;
		}
		
		/// <summary>
		/// Handles button presses to view last sync history
		/// </summary>
		/// <param name="sender">the sender object</param>
		/// <param name="e">The event arguments</param>
		private void btnLastSyncHistory_OnClick (object sender, EventArgs e)
		{
			// Opens act_tables, the screen behind the "Last Sync Results" button.
			Android.Content.Intent intent = new Android.Content.Intent (this, typeof(act_tables));
			StartActivity (intent);
		} 

		/// <summary>
		/// Handles button presses to select customers for sync
		/// </summary>
		/// <param name="sender">the sender object</param>
		/// <param name="e">The event arguments</param>
		void btnSelectCustomer_OnClick (object sender, EventArgs e)
		{
			var db = new MyClientsCustomersManager ();

			// With no local customers and client data never synced (null, or equal to the fixed
			// date parsed here), the list is fetched first. The return avoids opening selection
			// twice, since UpdateClients raises ClientsUpdated itself.
			if (db.Count == 0) {
				if (AL.IC_Config.LastSync_ClientData == null || AL.IC_Config.LastSync_ClientData == DateTime.Parse("1900-01-01")) {
					UpdateClients ();
					return;
				}
			}

			StartSelectCustomersActivity();
		}

		/// <summary>
		/// Gets a list of client customers from the server
		/// </summary>
		private async void UpdateClients ()
		{
			// When offline, the fetch is skipped but ClientsUpdated is still raised, so selection
			// opens with whatever is stored locally.
			if (IC_Common_Android.isConnectedToInternet(this, false))
			{
				IC_Common_Android.GeneralProgressDialog pd = new IC_Common_Android.GeneralProgressDialog (this);
				pd.Show ();
				// A null last-sync value falls back to a fixed early date, which is passed as the
				// starting point for the update.
				DateTime lastCall = AL.IC_Config.LastSync_ClientData ?? new DateTime (2000, 1, 1);
                try
                {
                    // The update is awaited, so the progress dialog stays up until the local
                    // customer list has been updated or an exception is caught.
                    await new MyClientsCustomersWebManager(((Application as AppExtension.PribeVioApplication).Authenticator.MyWebServiceToken)).UpdateLocalCustomerList(CurrentLoggedInClientUID, lastCall);

					pd.Dismiss ();
                }
                catch (Exception ex) 
				{
					pd.Dismiss ();
                    // A failed fetch is reported to the user, and execution continues to raise
                    // ClientsUpdated.
                    IC_Common_Android.NotifyUserOfException(ex, this);
                }
			}
			
			// Null sender and args are passed; the only subscriber, from OnCreate, ignores both.
			ClientsUpdated(null, null);
		}
		private void StartSelectCustomersActivity () {
			Android.Content.Intent intent = new Android.Content.Intent (this, typeof(act_select_customers));
			StartActivity (intent);		
		}
	}
}
