/*
 * Runs a full sync and shows its progress. OnCreate subscribes to the shared SyncManager's events
 * and to UpdateManager's static events. It starts the sync only when the static _syncRunning flag
 * shows none is running, so a recreated screen reattaches to a sync already under way. Each
 * handler updates one progress bar or label on the UI thread. On completion the handlers are
 * removed and the flag is cleared; the screen closes on success, or shows the exception and closes
 * once that alert is dismissed.
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

using Core.BL;
using Core.BL.Authentication;
using Core.SAL;

using PribeVio.AL;

namespace PribeVio.Screens
{
    /// <summary>
    /// Runs a full sync through the log-on's SyncManager and shows its progress; closes when the sync completes.
    /// </summary>
    [Activity(Label = "Syncing")]
    public class act_sync_progress : PribeVioActivity
    {
        public const string TAG = "act_sync_progress";

        /// <summary>
        /// _syncing is per screen and blocks Back. _syncRunning is static, so it outlives a screen
        /// that is destroyed and recreated while the sync runs.
        /// </summary>
        private SyncManager _syncManager;
        private bool _syncing;
        private static bool _syncRunning;

        protected override EmployeeRoles.Roles MinimumEmployeeRoleToAccess
        {
            // Any logged-on user can open this screen.
            get { return EmployeeRoles.Roles.NONE; }
        }

        #region View properties

        private TextView txtSyncStatus
        {
            get { return FindViewById<TextView>(Resource.Id.txt_sync_status); }
        }

        private void setProgress(int progressBarID, int percent)
        {
            FindViewById<ProgressBar>(progressBarID).Progress = percent;
        }

        #endregion

        #region Activity overrides

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.sync_progress);
            // Keeps the display on for the whole sync, so the device does not sleep in the middle
            // of it.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            txtSyncStatus.Text = "Sync Started";

            _syncManager = IC_Common_Android.MySyncManager;
            _syncManager.syncType = SyncType.Full;

            _syncManager.Sync_Complete += syncManager_Sync_Complete;
            _syncManager.FileUploadProgressUpdated += syncManager_FileUploadProgressUpdated;
            _syncManager.ClientData_TableUpdated += syncManager_TableUpdated;
            _syncManager.ItemData_TableUpdated += syncManager_TableUpdated;
            _syncManager.LocationData_TableUpdated += syncManager_TableUpdated;
            _syncManager.CategoryData_TableUpdated += syncManager_TableUpdated;
            _syncManager.OperationsData_TableUpdated += syncManager_TableUpdated;
            _syncManager.OpsOnItemsData_TableUpdated += syncManager_TableUpdated;
            _syncManager.OpResultsData_TableUpdated += syncManager_TableUpdated;
            // These events are static, so the subscriptions keep this screen referenced until
            // unsubscribeFromSync removes them.
            UpdateManager.SyncUpdateNotification += UpdateManager_SyncUpdateNotification;
            UpdateManager.UploadProgress_Updated += UpdateManager_UploadProgress_Updated;
            UpdateManager.OnDownloadFileProgressUpdated += UpdateManager_OnDownloadFileProgressUpdated;

            _syncing = true;
            // A second screen opened during a running sync only listens and does not call
            // BeginSync again.
            if (!_syncRunning)
            {
                _syncRunning = true;
                _syncManager.BeginSync();
            }
        }

        protected override void OnDestroy()
        {
            // Also runs after Sync_Complete has already unsubscribed; removing a handler that is
            // no longer attached has no effect.
            unsubscribeFromSync();
            base.OnDestroy();
        }

        public override void OnBackPressed()
        {
            if (_syncing)
            {
                // While _syncing is true, Back shows this toast instead of closing the screen.
                Toast.MakeText(this, "Please wait for the sync to complete", ToastLength.Short).Show();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        #endregion

        #region Sync events

        private void UpdateManager_SyncUpdateNotification(object sender, EventArgs e)
        {
            RunOnUiThread(() => { txtSyncStatus.Text = (e as SyncUpdateNotificationEventArgs).UpdateMessage; });
        }

        private void UpdateManager_UploadProgress_Updated(object sender, EventArgs e)
        {
            // The upload-data percentage is read from the manager, not from the event arguments.
            RunOnUiThread(() => { setProgress(Resource.Id.progressbar_upload_data, _syncManager.UploadProgressPercent); });
        }

        private void syncManager_FileUploadProgressUpdated(object sender, SyncManager.FileUploadProgressUpdateEventArgs e)
        {
            RunOnUiThread(() => { setProgress(Resource.Id.progressbar_upload, e.StreamPercent); });
        }

        private void syncManager_TableUpdated(object sender, TableUpdateNotificationEvenArgs e)
        {
            // Any table event refreshes all seven bars from the manager's percentages, so one
            // handler serves all seven table events.
            RunOnUiThread(() =>
            {
                setProgress(Resource.Id.progressbar_clientdata, _syncManager.ClientData_Percent);
                setProgress(Resource.Id.progressbar_itemdata, _syncManager.ItemsData_Percent);
                setProgress(Resource.Id.progressbar_locationdata, _syncManager.LocationData_Percent);
                setProgress(Resource.Id.progressbar_categorydata, _syncManager.CategoryData_Percent);
                setProgress(Resource.Id.progressbar_operationdata, _syncManager.OperationData_Percent);
                setProgress(Resource.Id.progressbar_opsonitemsdata, _syncManager.OpsOnItemsData_Percent);
                setProgress(Resource.Id.progressbar_opresultdata, _syncManager.OpResultsData_Percent);
            });
        }

        private void UpdateManager_OnDownloadFileProgressUpdated(object sender, UpdateManager.DownloadFileProgressUpdatedEventArgs e)
        {
            RunOnUiThread(() =>
            {
                // Bytes done are the total minus the remaining bytes. A total of 1000 with 250
                // remaining gives 750 of 1000, each formatted by GetFileSize.
                FindViewById<TextView>(Resource.Id.lbl_totalBytesRetrieved).Text = string.Format("Files: {0} of {1}",
                    SyncManager.GetFileSize(e.TotalDownloadSize - e.BytesRemaining), SyncManager.GetFileSize(e.TotalDownloadSize));
                setProgress(Resource.Id.progressbar_totalFiles, e.TotalPercent);
            });
        }

        private void unsubscribeFromSync()
        {
            _syncManager.Sync_Complete -= syncManager_Sync_Complete;
            _syncManager.FileUploadProgressUpdated -= syncManager_FileUploadProgressUpdated;
            _syncManager.ClientData_TableUpdated -= syncManager_TableUpdated;
            _syncManager.ItemData_TableUpdated -= syncManager_TableUpdated;
            _syncManager.LocationData_TableUpdated -= syncManager_TableUpdated;
            _syncManager.CategoryData_TableUpdated -= syncManager_TableUpdated;
            _syncManager.OperationsData_TableUpdated -= syncManager_TableUpdated;
            _syncManager.OpsOnItemsData_TableUpdated -= syncManager_TableUpdated;
            _syncManager.OpResultsData_TableUpdated -= syncManager_TableUpdated;
            UpdateManager.SyncUpdateNotification -= UpdateManager_SyncUpdateNotification;
            UpdateManager.UploadProgress_Updated -= UpdateManager_UploadProgress_Updated;
            UpdateManager.OnDownloadFileProgressUpdated -= UpdateManager_OnDownloadFileProgressUpdated;
        }

        private void syncManager_Sync_Complete(object sender, EventArgs e)
        {
            // The handlers are removed first, so no progress event lands after completion. The
            // flag is cleared, so the next screen starts a fresh sync.
            unsubscribeFromSync();

            _syncRunning = false;
            // A missing execution result counts as success.
            Exception syncException = _syncManager.MySyncExecutionResult == null ? null : _syncManager.MySyncExecutionResult.SyncException;
            RunOnUiThread(() =>
            {
                _syncing = false;
                if (syncException == null)
                {
                    Toast.MakeText(this, "Sync Complete", ToastLength.Short).Show();
                    Finish();
                }
                else
                {
                    Log.e(TAG, "Sync incomplete", syncException);
                    txtSyncStatus.Text = "Sync Incomplete";
                    // The screen closes once the alert is dismissed. If no AlertDialogFragment
                    // comes back, it stays on "Sync Incomplete", and Back now works because
                    // _syncing is false.
                    IC_Common_Android.AlertDialogFragment alert = IC_Common_Android.NotifyUserOfException(syncException, this) as IC_Common_Android.AlertDialogFragment;
                    if (alert != null)
                        alert.DialogDismissed += (s, a) => Finish();
                }
            });
        }

        #endregion
    }
}
