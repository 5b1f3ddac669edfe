/*
 * Adapts the core UpdateManager sync engine to Android. Overridden sync options read and write
 * IC_Settings directly, and the *_Percent properties convert the static SyncProgressData counters
 * into percentages. File uploads go through a new FileUploader whose progress is re-raised as
 * FileUploadProgressUpdated. BeginSync loads configuration, applies the low-bandwidth setting,
 * then runs a full or partial sync on a new background thread chosen by syncType. When the base
 * raises UpdateFinished, the handler attached in the constructor may post a notification and then
 * raises Sync_Complete. Events are raised with a null sender.
 */
using System;
using System.IO;
using System.Threading;
using Core.DL;
using Core.BL.Contracts;
using PribeVio.AL.DataManagers;
using Android.Graphics;
using System.ServiceModel;
using Core.SAL;
using Core.SL;
using Core.DAL;
using Core.BL.Authentication;
using AppExtension;

namespace PribeVio.AL
{
    public class SyncManager : Core.SAL.UpdateManager
    {
        #region Fields
        /// <summary>
        /// These events start with empty delegates, so they can be raised without subscribers.
        /// </summary>
        public event EventHandler<FileUploadProgressUpdateEventArgs> FileUploadProgressUpdated = delegate { };
        public event EventHandler UploadFileComplete = delegate { };
        public event EventHandler Sync_Complete = delegate { };
        public static int FtpProgressPercent;
        #endregion Fields
        #region Properties
        public int UploadProgressPercent
        {
            // Comes from the static SyncProgressData, so every SyncManager instance reports the
            // same value.
            get { return UpdateManager.SyncProgressData.UploadPercentDone; }
        }
        /// <summary>
        /// Each *_Percent property passes a Progress/Total pair from the static SyncProgressData to
        /// getPercent and recomputes the value on every read.
        /// </summary>
        public int ClientData_Percent
        {
            get
            {
                return IC_Common_Android.getPercent(UpdateManager.SyncProgressData.Count_ClientData.Progress,
                                                    UpdateManager.SyncProgressData.Count_ClientData.Total);
            }
        }
        public int ItemsData_Percent
        {
            get
            {
                return IC_Common_Android.getPercent(UpdateManager.SyncProgressData.Count_ItemData.Progress,
                                                    UpdateManager.SyncProgressData.Count_ItemData.Total);
            }
        }
        public int LocationData_Percent
        {
            get
            {
                return IC_Common_Android.getPercent(UpdateManager.SyncProgressData.Count_LocationData.Progress,
                                                    UpdateManager.SyncProgressData.Count_LocationData.Total);
            }
        }
        public int CategoryData_Percent
        {
            get
            {
                return IC_Common_Android.getPercent(UpdateManager.SyncProgressData.Count_CategoryData.Progress,
                                                    UpdateManager.SyncProgressData.Count_CategoryData.Total);
            }
        }
        public int OperationData_Percent
        {
            get
            {
                return IC_Common_Android.getPercent(UpdateManager.SyncProgressData.Count_OperationsData.Progress,
                                                    UpdateManager.SyncProgressData.Count_OperationsData.Total);
            }
        }
        public int OpsOnItemsData_Percent
        {
            get
            {
                return IC_Common_Android.getPercent(UpdateManager.SyncProgressData.Count_OpsOnItemsData.Progress,
                                                    UpdateManager.SyncProgressData.Count_OpsOnItemsData.Total);
            }
        }
        public int OpResultsData_Percent
        {
            get
            {
                return IC_Common_Android.getPercent(UpdateManager.SyncProgressData.Count_OpResultsData.Progress,
                                                    UpdateManager.SyncProgressData.Count_OpResultsData.Total);
            }
        }
        public DateTime SyncStartTime { get { return UpdateManager.SyncStartTime; } }
        public Core.SAL.SyncExecutionResult MySyncExecutionResult { get { return UpdateManager.SyncExecutionResult; } }
        /// <summary>
        /// Kept so that UploadFileToWebServer can hand the same token to each FileUploader it
        /// creates.
        /// </summary>
        private Core.BL.Authentication.Authenticator.WebServiceToken _token;

        #endregion  Properties
        #region Event Handling

        public class FileUploadProgressUpdateEventArgs : EventArgs
        {
            public int StreamPercent;
        }
        #endregion Event Handling
        #region Base Methods



        /// <summary>
        /// The token goes to the base class and is also stored locally. The UpdateFinished handler
        /// is attached once per instance.
        /// </summary>
        public SyncManager(Core.BL.Authentication.Authenticator.WebServiceToken webServiceToken) : base (webServiceToken)
        {
            _token = webServiceToken;
            this.UpdateFinished +=
            (a, b) =>
                {
                    // A notification is posted only when the setting is enabled.
                    if (IC_Settings.EnableSyncCompleteNotification)
                    {
                        new IC_Notification(1).Generate();
                    }
                    // Raised whether or not a notification was posted.
                    Sync_Complete(null, null);
                };
        }

        /// <summary>
        /// Uses the application context rather than an activity, so the check also works from sync
        /// threads.
        /// </summary>
        public override bool isConnectedToInternet()
        {
            return IC_Common_Android.isConnectedToInternet(global::Android.App.Application.Context);
        }

        /// <summary>
        /// This and the following option properties go straight to IC_Settings. Values persist
        /// there and are shared by all instances.
        /// </summary>
        public override bool DownloadLatestOpResults
        {
            get { return IC_Settings.DownloadLatestOpResults; }
            set { IC_Settings.DownloadLatestOpResults = value; }
        }

        public override bool DownloadLatestAssetsOnly
        {
            get { return IC_Settings.DownloadLatestAssetsOnly; }
            set { IC_Settings.DownloadLatestAssetsOnly = value; }
        }

        public override int MaxAssetAge
        {
            get { return IC_Settings.MaxAssetAge; }
            set { IC_Settings.MaxAssetAge = value; }
        }

        public override bool UseSelectiveSync
        {
            get { return IC_Settings.UseSelectiveSync; }
            set { IC_Settings.UseSelectiveSync = value; }
        }

        public override bool RefreshClientSpecificData
        {
            get { return IC_Settings.RefreshClientSpecificData; }
            set
            {
                // Turning this option off also clears LastCustRefNum and LastRefNum to empty
                // strings before the flag itself is stored.
                if (!value)
                {
                    string temp = string.Empty;
                    IC_Settings.LastCustRefNum = temp;
                    IC_Settings.LastRefNum = temp;
                }
                IC_Settings.RefreshClientSpecificData = value;
            }
        }

        /// <summary>
        /// sleeptime is in seconds, so 3 blocks the calling thread for 3000 ms. The method always
        /// returns true.
        /// </summary>
        public override bool SleepBeforeRetry(int sleeptime)
        {
            System.Threading.Thread.Sleep(sleeptime * 1000);
            return true;
        }

        public override bool GetMyInventory
        {
            get
            {
                return IC_Settings.GetMyInventory;
            }
            set
            {
                IC_Settings.GetMyInventory = value;
            }
        }

        /// <summary>
        /// Returns null when the file does not exist or cannot be read, so callers must handle a
        /// null array.
        /// </summary>
        public override byte[] ConvertFileToByteArray(string fullFilePath)
        {
            byte[] bytes = null;
            try
            {
                if (File.Exists(@fullFilePath))
                {
                    bytes = File.ReadAllBytes(@fullFilePath);
                }
            }
            catch (Exception ex)
            {
                bytes = null;
            }
            return bytes;
        }

        /// <summary>
        /// Creates a new FileUploader for each call with the current client UID and stored token.
        /// The progress handler is attached before UploadFile, so progress during the transfer is
        /// forwarded. The uploader's result is returned unchanged.
        /// </summary>
        public override bool UploadFileToWebServer(string fullFilePath, string FileGUID)
        {
            FileUploader fileUploader = new FileUploader(IC_Common_Android.CurrentLoggedInClientUID,
                _token);
            fileUploader.OnFileUploadProgressUpdated += new UploadArchiveAttachmentProgressUpdated(fileUploader_OnFileUploadProgressUpdated);
            return fileUploader.UploadFile(fullFilePath,FileGUID);
        }

        void fileUploader_OnFileUploadProgressUpdated(Core.SAL.FileUploadedProgressUpdatedEventArgs e)
        {
            FileUploadProgressUpdateEventArgs args = new FileUploadProgressUpdateEventArgs();
            // Turns the bytes sent so far and the file size into a percentage through
            // IC_Tools.getPercent.
            args.StreamPercent = Core.BL.IC_Tools.getPercent(e.FileProgress, e.FileSize);
            FileUploadProgressUpdated(null, args);
        }



        #endregion Base Methods
        #region SyncType


        /// <summary>
        /// Selects which sync BeginSync starts.
        /// </summary>
        public SyncType syncType
        {
            get
            {
                return _syncType;
            }
            set { _syncType = value; }
        }
        private SyncType _syncType;

        /// <summary>
        /// The thresholds are strict: 1073741824 is 1024³ and 1048576 is 1024². So exactly 1048576
        /// bytes gives "1024 Kb", while 1536000 bytes gives 1536000 / 1048576 ≈ 1.4648, shown as
        /// "1.46 Mb".
        /// </summary>
        public static string GetFileSize(long numBytes)
        {
            string size = "";
            if (numBytes > 1073741824)
            {
                size = string.Format("{0:0.00} Gb", (double)numBytes / 1073741824);
            }
            else if (numBytes > 1048576)
            {
                size = string.Format("{0:0.00} Mb", (double)numBytes / 1048576);
            }
            else
            {
                size = string.Format("{0:0} Kb", (double)numBytes / 1024);
            }
            // Small sizes round to zero with format "0". For example, 300 bytes is about 0.29 KB,
            // which formats as "0 Kb", and this line reports it as "1 Kb"; 0 bytes also ends here.
            if (size == "0 Kb")
            {
                size = "1 Kb";
            }
            return size;
        }

        #endregion  SyncType
        #region Background work
        /// <summary>
        /// Nothing in this async void method is awaited, so it runs synchronously until the thread
        /// starts and then returns. Completion is reported only through UpdateFinished and
        /// Sync_Complete. A syncType value that no case handles starts no sync.
        /// </summary>
        public async void BeginSync()
        {
            MyConfigManager config = new MyConfigManager();
            // Configuration loads on the calling thread before any sync thread exists.
            config.GetConfigurationData();

            // Set before the thread starts, so the sync reads this setting for its whole run.
            LowBandwidth = IC_Settings.EnableLowBandwidthSync;

            // One connection is created here and captured by whichever thread is started below.
            var connWS = MyWSConnection.webService_connection;
            var fileContract = new FileContract();

            switch (syncType)
            {
                case SyncType.Full:
                    // MyDBConnection.database is read when the lambda runs on the new thread, not
                    // when the thread is created. Nothing joins this thread.
                    Thread rThread = new Thread(() => { PerformFullSync(connWS, MyDBConnection.database, fileContract); });
                    rThread.Start();
                    break;

                case SyncType.Seed:
                    // Seed and Item both run a partial sync limited to DataToUpdate.Item_Data.
                    Thread sThread = new Thread(() => { PerformPartialSync(connWS, MyDBConnection.database, fileContract, DataToUpdate.Item_Data); });
                    sThread.Start();
                    break;

                case SyncType.Partial:
                    // With no DataToUpdate argument, PerformPartialSync runs with its default data
                    // selection.
                    Thread pThread = new Thread(() => { PerformPartialSync(connWS, MyDBConnection.database, fileContract); });
                    pThread.Start();
                    break;

                case SyncType.Item:
                    Thread iThread = new Thread(() => { PerformPartialSync(connWS, MyDBConnection.database, fileContract, DataToUpdate.Item_Data); });
                    iThread.Start();
                    break;
            }
        }
        #endregion Background work
    }
}
