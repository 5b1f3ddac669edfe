/*
 * Runs the device's sync with a web service: it uploads local changes and downloads client, item,
 * location, category, operation, operations-on-items and op-result data into the local database.
 * The progress of each run is kept in the stored configuration row, so the sync state outlives the
 * process. That state includes a stage bookmark, a download index, a bookmark time and last-sync
 * dates. A full sync sets up the run, hands the work to the partial sync, and then stamps the
 * full-sync date only when every required area reports received data. Static flags, result strings
 * and events let callers see which areas are updating and when each one finishes.
 */
using Core.BL;
using Core.DAL;
using Core.DL;
using Core.SL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Core.SAL
{
    public abstract partial class UpdateManager
    {
       
        /// <summary>
        /// Built once in the constructor from the web service token, then passed as the key on
        /// every download request this instance makes.
        /// </summary>
        public string Key { get; private set; }       
        public UpdateManager(BL.Authentication.Authenticator.WebServiceToken webServiceToken)
        {
            // The key is derived only from the token given here, so a new token needs a new
            // UpdateManager instance.
            this.Key = IC_SharedFunctions.generateWebServiceKey(webServiceToken);
        }

        #region Database and WebService Proerties

        public static Func<bool> isConnected;

        /// <summary>
        /// Each event starts with an empty delegate, so it can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event EventHandler CountClientData_Completed = delegate { };
        public event IC_SharedFunctions.ClientDateTableUpdated ClientData_TableUpdated = delegate { };
        public event EventHandler CountItemData_Completed = delegate { };
        public event IC_SharedFunctions.ItemDataTableUpdated ItemData_TableUpdated = delegate { };
        public event EventHandler CountLocationData_Completed = delegate { };
        public event IC_SharedFunctions.LocationDataTableUpdated LocationData_TableUpdated = delegate { };
        public event EventHandler CountCategoryData_Completed = delegate { };
        public event IC_SharedFunctions.CategoryDataTableUpdated CategoryData_TableUpdated = delegate { };
        public event EventHandler CountOperationsData_Completed = delegate { };
        public event IC_SharedFunctions.OperationsDataTableUpdated OperationsData_TableUpdated = delegate { };
        public event EventHandler CountOpsOnItemsData_Completed = delegate { };
        public event IC_SharedFunctions.OpsOnItemsDataTableUpdated OpsOnItemsData_TableUpdated = delegate { };
        public event EventHandler CountOpResultsData_Completed = delegate { };
        public event IC_SharedFunctions.OpResultsDataTableUpdated OpResultsData_TableUpdated = delegate { };

        public event EventHandler UpdateStarted = delegate { };
        public event EventHandler UpdateFinished = delegate { };
        public event EventHandler UploadDataFinished = delegate { };
        public event EventHandler UpdateClientDataFinished = delegate { };
        public event EventHandler UpdateItemsDataFinished = delegate { };
        public event EventHandler UpdateLocationsDataFinished = delegate { };
        public event EventHandler UpdateCategoriesDataFinished = delegate { };
        public event EventHandler UpdateOperationsDataFinished = delegate { };
        public event EventHandler UpdateOperationsOnItemsDataFinished = delegate { };
        public event EventHandler UpdateOpResultDataFinished = delegate { };
        /// <summary>
        /// Raised with attachment upload progress; AttachmentCurrentFileCounter and
        /// AttachmentTotalFileCount below are the shared counters for that progress.
        /// </summary>
        public event UploadArchiveAttachmentProgressUpdated OnUploadArchiveAttachmentProgressUpdated = delegate { };

        /// <summary>
        /// Platform-specific hooks that each concrete subclass supplies: connectivity checks,
        /// waiting before a retry, reading a file into bytes and uploading a file under a GUID.
        /// </summary>
        public abstract Boolean isConnectedToInternet();
        public abstract Boolean SleepBeforeRetry(int sleeptime);
        public abstract byte[] ConvertFileToByteArray(string fullFilePath);
        public abstract bool UploadFileToWebServer(string fullFilePath, string FileGUID);

        /// <summary>
        /// This variable tells us if we should get Operation Results on the next sync update. It is also executed when downloading Operations on Items.
        /// This variable is needed because GetNewOperationsOnItems ALWAYS gets Operations Results...but we don't want to update the database
        /// with op results if we don't need to and quickly slow down our device.
        /// </summary>
        public bool GetOpResultsThisSync;

        /// <summary>
        /// The stage that item downloads have reached, stored in the configuration row as an int.
        /// Each get reads the row again from _database, and each set reads the row, changes one
        /// field and saves it, so the stage survives a restart and a later run can continue from
        /// it.
        /// </summary>
        private SyncBookmark ExistingSyncBookmark
        {
            // The stored int is cast straight to the enum, so the stage order DownloadItemData
            // relies on is the numeric order of SyncBookmark values.
            get { return (SyncBookmark)_database.GetConfigurationData().ExistingSyncBookmark; }
            set
            {
                var configData = _database.GetConfigurationData();
                configData.ExistingSyncBookmark = (int)value;
                _database.SaveRow(configData);
            }
        }
        /// <summary>
        /// Client UID stored alongside the bookmark. Like the other stored properties here, every
        /// assignment costs one configuration read and one save.
        /// </summary>
        private int BookmarkedClientUID
        {
            get { return _database.GetConfigurationData().BookmarkedClientUID; }
            set
            {
                var configData = _database.GetConfigurationData();
                configData.BookmarkedClientUID = value;
                _database.SaveRow(configData);
            }
        }
        /// <summary>
        /// Record index to resume a table download from; DownloadItemData uses it only when it is
        /// greater than 1 and otherwise starts at 1.
        /// </summary>
        private int BookmarkedDownloadIndex
        {
            get { return _database.GetConfigurationData().BookmarkedDownloadIndex; }
            set
            {
                var configData = _database.GetConfigurationData();
                configData.BookmarkedDownloadIndex = value;
                _database.SaveRow(configData);
            }
        }
        /// <summary>
        /// Sync time that picks the SyncResultHistory row from which DownloadItemData reads its
        /// progress counts.
        /// </summary>
        private DateTime BookmarkedSyncTime
        {
            get { return _database.GetConfigurationData().BookmarkedSyncTime; }
            set
            {
                var configData = _database.GetConfigurationData();
                configData.BookmarkedSyncTime = value;
                _database.SaveRow(configData);
            }
        }
        //CONFIGURATION - Last Sync dates for different areas of the app. Used for Downloading new data
        private static DateTime? LastSync_ItemData
        {
            // Per-area last-sync dates are null until first set. They read from the static
            // _database, so that field must be assigned before any of these properties is used.
            get { return _database.GetConfigurationData().LastSync_ItemData; }
            set
            {
                var configData = _database.GetConfigurationData();
                configData.LastSync_ItemData = value;
                _database.SaveRow(configData);
            }
        }
        private static DateTime? LastSync_ClientData
        {
            get { return _database.GetConfigurationData().LastSync_ClientData; }
            set
            {
                var configData = _database.GetConfigurationData();
                configData.LastSync_ClientData = value;
                _database.SaveRow(configData);
            }
        }
        private static DateTime? LastSync_LocationData
        {
            get { return _database.GetConfigurationData().LastSync_LocationData; }
            set
            {
                var configData = _database.GetConfigurationData();
                configData.LastSync_LocationData = value;
                _database.SaveRow(configData);
            }
        }
        private static DateTime? LastSync_CategoryData
        {
            get { return _database.GetConfigurationData().LastSync_CategoryData; }
            set
            {
                var configData = _database.GetConfigurationData();
                configData.LastSync_CategoryData = value;
                _database.SaveRow(configData);
            }
        }
        private static DateTime? LastSync_OperationData
        {
            get { return _database.GetConfigurationData().LastSync_OperationData; }
            set
            {
                var configData = _database.GetConfigurationData();
                configData.LastSync_OperationData = value;
                _database.SaveRow(configData);
            }
        }
        private static DateTime? LastSync_OperationsOnItemsData
        {
            get { return _database.GetConfigurationData().LastSync_OperationsOnItems; }
            set
            {
                var configData = _database.GetConfigurationData();
                configData.LastSync_OperationsOnItems = value;
                _database.SaveRow(configData);
            }
        }
        private static DateTime? LastSync_OpResultsData
        {
            get { return _database.GetConfigurationData().LastSync_OpResultsData; }
            set
            {
                var configData = _database.GetConfigurationData();
                configData.LastSync_OpResultsData = value;
                _database.SaveRow(configData);
            }
        }
        private static int? LastLoggedClientUID
        {
            get { return _database.GetConfigurationData().LastLoggedClientUID; }
            set
            {
                var configData = _database.GetConfigurationData();
                configData.LastLoggedClientUID = value;
                _database.SaveRow(configData);
            }
        }
        //THIS STORES THE DATE OF THE LAST PARTIAL SYNC. THE ONLY TIME YOU'D NEED THIS IS IF YOU PERFORM AN UPLOAD ONLY SYNC BECAUSE YOUR LATEST UPLOAD
        //WILL HAVE CORRECTED TIMESTAMPS ON YOUR SERVER.
        private static DateTime? LastSync_PartialSync
        {
            get { return _database.GetConfigurationData().LastSync_PartialSync; }
            set
            {
                var configData = _database.GetConfigurationData();
                configData.LastSync_PartialSync = value;
                _database.SaveRow(configData);
            }
        }
        //CONFIGURATION - Last time this device made updates to the Client Server database (Last Modified Set)
        private static DateTime? LastUpload_LocationData
        {
            get { return _database.GetConfigurationData().LastUpload_LocationData; }
            set
            {
                var configData = _database.GetConfigurationData();
                configData.LastUpload_LocationData = value;
                _database.SaveRow(configData);
            }
        }
        private static DateTime? LastUpload_ItemData
        {
            get { return _database.GetConfigurationData().LastUpload_ItemData; }
            set
            {
                var configData = _database.GetConfigurationData();
                configData.LastUpload_ItemData = value;
                _database.SaveRow(configData);
            }
        }
        private static DateTime? LastUpload_OpResultData
        {
            get { return _database.GetConfigurationData().LastUpload_OpResultData; }
            set
            {
                var configData = _database.GetConfigurationData();
                configData.LastUpload_OpResultData = value;
                _database.SaveRow(configData);
            }
        }
        /// <summary>
        /// Switches the page size and retry count of IC_Online_Sync between two fixed profiles; the
        /// state lives only in IC_Online_Sync's static fields.
        /// </summary>
        public static bool LowBandwidth
        {
            get
            {
                // Reports true only when MAXRECORDS is exactly 1000, so any other value set
                // elsewhere reads back as false.
                return IC_Online_Sync.MAXRECORDS == 1000;
            }
            set
            {
                // true gives 1000 records per request with 3 retries, false gives 5000 records per
                // request with 2 retries.
                if (value)
                {
                    IC_Online_Sync.MAXRECORDS = 1000;
                    IC_Online_Sync.RETRIES = 3;
                }
                else
                {
                    IC_Online_Sync.MAXRECORDS = 5000;
                    IC_Online_Sync.RETRIES = 2;
                }
            }
        }
        /// <summary>
        /// Combined flag that is true while any one of the seven per-area updates is running.
        /// PerformFullSync checks it both before starting and again after the partial sync returns.
        /// </summary>
        public static bool IsUpdating
        {
            get
            {
                if (IsUpdatingClientData || IsUpdatingItemData || IsUpdatingLocationData || IsUpdatingCategoryData || IsUpdatingOperationData || IsUpdatingOperationsOnItems || IsUpdatingOpResultsData) return true;
                else return false;
            }
            private set
            {

            }
        }
        /// <summary>
        /// Per-area flags are static, so they are shared by every UpdateManager instance in the
        /// process.
        /// </summary>
        public static bool IsUpdatingItemData
        {
            get
            {
                return _isUpdatingItemData;
            }

            private set
            {
                _isUpdatingItemData = value;
            }
        }
        public static bool IsUpdatingClientData
        {
            get
            {
                return _isUpdatingClientData;
            }

            private set
            {
                _isUpdatingClientData = value;
            }
        }
        public static bool IsUpdatingLocationData
        {
            get
            {
                return _isUpdatingLocationData;
            }

            private set
            {
                _isUpdatingLocationData = value;
            }
        }
        public static bool IsUpdatingCategoryData
        {
            get
            {
                return _isUpdatingCategoryData;
            }

            private set
            {
                _isUpdatingCategoryData = value;
            }
        }
        public static bool IsUpdatingOperationData
        {
            get
            {
                return _isUpdatingOperationData;
            }

            private set
            {
                _isUpdatingOperationData = value;
            }
        }
        public static bool IsUpdatingOperationsOnItems
        {
            get
            {
                return _isUpdatingOperationsOnItems;
            }

            private set
            {
                _isUpdatingOperationsOnItems = value;
            }
        }
        public static bool IsUpdatingOpResultsData
        {
            get
            {
                return _isUpdatingOpResultsData;
            }

            private set
            {
                _isUpdatingOpResultsData = value;
            }
        }
        /// <summary>
        /// Static result strings hold the outcome text of the most recent run of each area, for
        /// callers to read after the matching Finished event.
        /// </summary>
        public static string UploadDataFinishedResult
        {
            get
            {
                return _uploadDataFinishedResult;
            }

            private set
            {
                _uploadDataFinishedResult = value;
            }
        }
        public static string ClientDataFinishedResult
        {
            get
            {
                return _clientDataFinishedResult;
            }

            private set
            {
                _clientDataFinishedResult = value;
            }
        }
        public static string ItemsDataFinishedResult
        {
            get
            {
                return _itemsDataFinishedResult;
            }

            private set
            {
                _itemsDataFinishedResult = value;
            }
        }
        public static string LocationsDataFinishedResult
        {
            get
            {
                return _locationsDataFinishedResult;
            }

            private set
            {
                _locationsDataFinishedResult = value;
            }
        }
        public static string CategoriesDataFinishedResult
        {
            get
            {
                return _categoriesDataFinishedResult;
            }

            private set
            {
                _categoriesDataFinishedResult = value;
            }
        }
        public static string OperationsDataFinishedResult
        {
            get
            {
                return _operationsDataFinishedResult;
            }

            private set
            {
                _operationsDataFinishedResult = value;
            }
        }
        public static string OperationsOnItemsDataFinishedResult
        {
            get
            {
                return _operationsOnItemsDataFinishedResult;
            }

            private set
            {
                _operationsOnItemsDataFinishedResult = value;
            }
        }
        public static string OpResultsDataFinishedResult
        {
            get
            {
                return _opResultsDataFinishedResult;
            }

            private set
            {
                _opResultsDataFinishedResult = value;
            }
        }
        /// <summary>
        /// Set to "Success" or "Incomplete" by PerformFullSync. When a run ends without an
        /// exception but not every area received data, the value is left as it was.
        /// </summary>
        public static string FullUpdateFinishedResult
        {
            get
            {
                return _fullUpdateFinishedResult;
            }

            private set
            {
                _fullUpdateFinishedResult = value;
            }
        }
        /// <summary>
        /// Prefers the cached _lastSyncDate; otherwise it reads LastSync_FullSync through a new
        /// ConfigManager and takes its Value.
        /// </summary>
        private static DateTime LastSyncDate
        {
            get
            {
                if (_lastSyncDate.HasValue)
                    return _lastSyncDate.Value;
                else
                {
                    ConfigManager cLib = new ConfigManager(_database);
                    return cLib.GetConfigurationData().LastSync_FullSync.Value;
                }
            }
        }

        /// <summary>
        /// When true, item data is part of what must arrive for a full sync to count as a success,
        /// and cleanup keeps the last logged-in client's items.
        /// </summary>
        public abstract bool GetMyInventory { get; set; }
        public static System.Collections.Generic.List<Core.BL.File> _fileRecordsToUpload = null;
        /// <summary>
        /// Static database and web service connection that the static upload helpers and the stored
        /// properties share across all instances.
        /// </summary>
        private static DL.Database _database;
        private static SL.WebServiceConnection _webservice_Connection;
        public static int AttachmentCurrentFileCounter = 0;
        public static int AttachmentTotalFileCount = 0;
        /// <summary>
        /// Start time of the current sync; it is passed to downloads and becomes LastSync_FullSync
        /// after a fully successful run. It stays DateTime.MinValue until a sync sets it.
        /// </summary>
        public static DateTime SyncStartTime = DateTime.MinValue;
        /// <summary>
        /// Result of the most recent full sync, shared statically; PerformFullSync returns it and
        /// attaches caught exceptions to it.
        /// </summary>
        public static SyncExecutionResult SyncExecutionResult = null;
        public abstract bool DownloadLatestOpResults { get; set; }
        public abstract bool DownloadLatestAssetsOnly { get; set; }
        public abstract int MaxAssetAge { get; set; }
        public abstract bool UseSelectiveSync { get; set; }
        public abstract bool RefreshClientSpecificData { get; set; }
        #endregion
       
       

        #region PERFORM SYNCS


        public const string TAG = "UpdateManager";

        /// <summary>
        /// Runs every data area through PerformPartialSync and decides whether the run counts as a
        /// full sync. If an update is already in progress, nothing starts and the method returns
        /// whatever SyncExecutionResult currently holds, which may be null or an earlier result.
        /// </summary>
        public async Task<SyncExecutionResult> PerformFullSync(WebServiceConnection connWS, DL.Database db, Core.BL.Contracts.IFileContract fileContract)
        {
            try
            {
                if (!IsUpdating)
                {

                    // Cleared first so that the catch block can tell whether an exception happened
                    // before any result existed.
                    SyncExecutionResult = null;

                    // Success defaults to whatever UpdateFinishedEventArgs sets and is set to true
                    // only in the all-data-received branch below.
                    UpdateFinishedEventArgs updateArgs = new UpdateFinishedEventArgs(UpdateType.FullSync);

                    
                    // All seven areas are requested in one partial sync; its result replaces the
                    // static SyncExecutionResult.
                    SyncExecutionResult = await PerformPartialSync(connWS, db, fileContract, DataToUpdate.Client_Data, DataToUpdate.Item_Data, DataToUpdate.Location_Data, DataToUpdate.Category_Data, DataToUpdate.Operation_Data, DataToUpdate.OperationsOnItems_Data, DataToUpdate.OpResults_Data);

                    // An exception reported inside the result, not thrown, sends the run down the
                    // "Incomplete" path.
                    if (SyncExecutionResult.SyncException == null)
                    {
                        // If some area is still marked as updating, neither the configuration is
                        // saved nor UpdateFinished raised here.
                        if (!IsUpdating)
                        {

                            Config configData = db.GetConfigurationData();

                            // Client, location, category, operation and operations-on-items data
                            // must all have arrived. Items are required only when GetMyInventory
                            // is true, and op results only when DownloadLatestOpResults is true.
                            // For example, with GetMyInventory false, missing item data does not
                            // block success.
                            if(ReceivedData.ClientData && ((GetMyInventory && ReceivedData.ItemsData) || (!GetMyInventory)) && ReceivedData.LocationsData && ReceivedData.CategoriesData && ReceivedData.OperationsData && ReceivedData.OperationsOnItemsData && ((DownloadLatestOpResults && ReceivedData.OpResultsData) || !DownloadLatestOpResults))
                            {
                                updateArgs.Success = true;
                                FullUpdateFinishedResult = "Success";
                                // The full-sync date is the time the sync started, not the time it
                                // ended, so records changed on the server during the run fall
                                // after this date.
                                configData.LastSync_FullSync = SyncStartTime;
                            }
                            // The configuration row is saved even when the success check failed;
                            // in that case it is saved without a new full-sync date.
                            db.SaveRow(configData);

                            UpdateFinished(null, updateArgs);
                        }
                    }
                    else
                    {
                        // Raised with Success false so listeners still get a finish signal after a
                        // failed partial sync.
                        FullUpdateFinishedResult = "Incomplete";
                        updateArgs.Success = false;
                        UpdateFinished(null, updateArgs);
                    }
                }

            }
            catch (Exception ex)
            {
                // With no result object there is nowhere to record the error, so the original
                // exception propagates to the caller.
                if (SyncExecutionResult == null)
                    throw;
                // Otherwise the exception is converted and stored on the result, and the method
                // returns normally with that result.
                SyncExecutionResult._SyncException = IC_Tools.GenerateSyncException(ex);
            }
            return SyncExecutionResult;
        }

        /// <summary>
        /// Deletes local item data chosen by _database.getItemUidsToCleanUp, running on a task-pool
        /// thread. The shown code returns true whenever no exception is thrown.
        /// </summary>
        private async System.Threading.Tasks.Task<Boolean> LocalDataCleanUp()
        {//Remove data on the device
            // UID 0 is passed when GetMyInventory is false or no client has been logged; otherwise
            // the last logged-in client's UID is passed.
            int LastLoggedInClientUID_ = GetMyInventory && LastLoggedClientUID != null ? LastLoggedClientUID.Value : 0;


#pragma warning disable CS1998 // Async method lacks 'await' operators and will run synchronously
            // The database work runs inside Task.Factory.StartNew; awaiting that task waits for
            // the cleanup to finish before the method returns.
            await Task.Factory.StartNew(() =>
            {
                //PROCESS CLEANUP        
                List<int> lstClientItemUIDs = _database.getItemUidsToCleanUp(LastLoggedInClientUID_);
                // A null or empty list skips every delete.
                if (lstClientItemUIDs != null && lstClientItemUIDs.Count > 0)
                {
                    _database.cleanUpItemsFiles(lstClientItemUIDs);
                    _database.cleanUpChipsOnItems(lstClientItemUIDs);
                    _database.cleanUpItemsAttributes(lstClientItemUIDs);
                    _database.cleanUpOpResults(lstClientItemUIDs);
                    // Files, chips, attributes and op results tied to the items are removed before
                    // the items themselves, so dependent rows go first.
                    _database.cleanUpItems(lstClientItemUIDs);
                }

            });
        #pragma warning restore CS1998 // Async method lacks 'await' operators and will run synchronously

            return true;

        }


        /// <summary>
        /// Prepares the single SyncResultHistory row for a new sync: it sets the date and zeroes
        /// the counters of each area whose flag is true. When no row exists, a new one is created
        /// with only the sync date and the flags are not applied.
        /// </summary>
        internal static void ResetSyncHistoryValues(DateTime syncDate, Boolean clientData, Boolean itemData, Boolean locationData, Boolean categoryData, Boolean operationData, Boolean opsOnItemsData, Boolean opResultsData)
        {
            // Only the first history row returned is used.
            var history = _database.GetSyncResultHistories().FirstOrDefault();
            if(history == null)
            {
                history = new SyncResultHistory(syncDate);
            }
            else
            {
                history.SyncDate = syncDate;

                // For example, clientData true and itemData false zero the thirteen client-related
                // counters and leave the item counters as they were.
                if (clientData == true)
                {
                    history.Count_Employees = 0;
                    history.Count_UserCategoryPermissions = 0;
                    history.Count_Clients = 0;
                    history.Count_ClientModules = 0;
                    history.Count_ClientsCustomers = 0;
                    history.Count_ClientSetting = 0;
                    history.Count_Kits = 0;
                    history.Count_UnitConversion = 0;
                    history.Count_Units = 0;
                    history.Count_Countries = 0;
                    history.Count_ProvinceStates = 0;
                    history.Count_IntervalUnits = 0;
                    history.Count_CertIntervalUnits = 0;
                }
                if (itemData == true)
                {
                    history.Count_Items = 0;
                    history.Count_ItemAttributes = 0;
                    history.Count_ItemFiles = 0;
                    history.Count_ChipsOnItems = 0;
                    history.Count_Files = 0;
                }
                if (locationData == true)
                {
                    history.Count_Locations = 0;
                }
                if (categoryData == true)
                {
                    history.Count_Categories = 0;
                    history.Count_CategoryAttributes = 0;
                    history.Count_CategoryAttributePrefills = 0;
                    history.Count_CategoryAttributePrefillDetails = 0;
                    history.Count_CategoryClientDefaults = 0;
                    history.Count_Attributes = 0;
                    history.Count_AttributeDropDowns = 0;
                }
                if (operationData == true)
                {
                    history.Count_Operations = 0;
                    history.Count_OperationsTasks = 0;
                    history.Count_Tasks = 0;
                    history.Count_TaskDropDowns = 0;
                }
                if (opsOnItemsData == true)
                {
                    history.Count_OperationsOnItems = 0;
                    history.Count_SchedulesDetails = 0;
                }
                if (opResultsData == true)
                {
                    history.Count_OpResults = 0;
                    history.Count_OpResultDetails = 0;
                    history.Count_OpResultFiles = 0;
                }
            }
           
            // One save covers both the new-row and the updated-row cases.
            _database.SaveRow(history);
        }

        /// <summary>
        /// Uploads new locations for UpdateClientUID through IC_Online_Sync and returns its result;
        /// exceptions are rethrown to the caller.
        /// </summary>
        internal static async System.Threading.Tasks.Task<bool> UploadLocationsNew(string syncID, Func<int, bool> sleep, string key)
        {
            bool success = false;
            try
            {
                success = await IC_Online_Sync.UploadLocationsNew(_webservice_Connection, _database, UpdateClientUID, syncID, sleep, key );

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return success;

        }

        /// <summary>
        /// Uploads item changes in a fixed order. Chip deletions go first, then item updates, new
        /// items, attributes, files, item history and attribute history. Each step has its own try
        /// block, so a failure in one step does not stop the steps after it.
        /// </summary>
        internal static async System.Threading.Tasks.Task<bool> UploadItemUpdates(string syncID, Func<int,bool> sleep, string key)
        {
            bool success = false;
            bool itemsUpdatesResult = false;
            bool itemsNewResults = false;
            bool itemsAttributesResults = false;
            bool itemsFilesResults = false;
            bool itemsHistoryResults = false;
            bool itemsAttribHistory = false;

            // Holds only the most recent exception; when several steps fail, the earlier
            // exceptions are overwritten.
            Exception uploadException = null;


            //delete first
            try
            {
                //upload ChipsOnItems
                await IC_Online_Sync.UploadChipsOnItemsDeletes(_webservice_Connection, _database, UpdateClientUID, syncID, sleep, key);
            }
            catch (Exception ex)
            {
                // The result of the chip-deletion step is not captured and does not count toward
                // success.
                uploadException = ex;
            }

            try
            {
                // A step that throws leaves its flag false.
                itemsUpdatesResult = await IC_Online_Sync.UploadItemsUpdates(_webservice_Connection, _database, UpdateClientUID, syncID, sleep, key);
            }
            catch (Exception ex)
            {
                uploadException = ex;
            }
            try
            {
                //upload ItemsNew
                itemsNewResults = await IC_Online_Sync.UploadItemsNew(_webservice_Connection, _database, UpdateClientUID, syncID,sleep, key);
            }
            catch (Exception ex)
            {
                uploadException = ex;
            }
            try
            {
                //upload ItemsAttributes
                itemsAttributesResults = await IC_Online_Sync.UploadItemsAttributes(_webservice_Connection, _database, UpdateClientUID, syncID, sleep, key);
            }
            catch (Exception ex)
            {
                uploadException = ex;
            }
            try
            {
                //upload ItemsFilesNew
                itemsFilesResults = await IC_Online_Sync.UploadItemsFilesNew(_webservice_Connection, _database, UpdateClientUID, syncID, sleep, key);
            }
            catch (Exception ex)
            {
                uploadException = ex;
            }
            try
            {
                //upload History    
                itemsHistoryResults = await IC_Online_Sync.UploadItemsHistory(_webservice_Connection, _database, UpdateClientUID, syncID, sleep, key);
            }
            catch (Exception ex)
            {
                uploadException = ex;
            }
            try
            {
                //upload History                
                itemsAttribHistory = await IC_Online_Sync.UploadItemsAttributesHistory(_webservice_Connection, _database, UpdateClientUID, syncID, sleep, key);
            }
            catch (Exception ex)
            {
                uploadException = ex;
            }

            // Success needs all six remaining steps to return true; for example, five trues and
            // one false give false.
            if (itemsUpdatesResult && itemsNewResults && itemsAttributesResults && itemsFilesResults && itemsHistoryResults && itemsAttribHistory)
                success = true;

            // The exception is thrown after every step has run, so a caller sees the exception
            // instead of the false result.
            if(uploadException != null)
            {
                throw uploadException;
            }
            return success;
        }
        /// <summary>
        /// Unlike UploadItemUpdates, this helper takes the client UID as a parameter instead of
        /// using UpdateClientUID.
        /// </summary>
        internal static async System.Threading.Tasks.Task<bool> UploadItemsNew(int clientUID, string syncID, Func<int, bool> sleep, string key)
        {
            bool success = false;
            try
            {
                success = await IC_Online_Sync.UploadItemsNew(_webservice_Connection, _database, clientUID, syncID, sleep, key);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return success;
        }
        /// <summary>
        /// Uploads item attributes for the given client and rethrows any failure.
        /// </summary>
        internal static async System.Threading.Tasks.Task<Boolean> UploadItemAttributes(int clientUID, string syncID, Func<int, bool> sleep, string key)
        {
            bool success = false;
            try
            {
                success = await IC_Online_Sync.UploadItemsAttributes(_webservice_Connection, _database, clientUID, syncID, sleep, key);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return success;
        }

        /// <summary>
        /// Downloads item data in five stages, in bookmark order: Items, ItemsAttributes,
        /// ChipsOnItems, ItemsFiles, Files. A stage runs only when ExistingSyncBookmark equals that
        /// stage. A skipped stage keeps its result at true, so a resumed run does not count earlier
        /// stages against it.
        /// </summary>
        internal async System.Threading.Tasks.Task<Boolean> DownloadItemData(int ClientUID, int[] CustomersUIDs, DateTime ModifiedSince, Boolean refresh, string syncGUID)
        {
            bool results = false;

            try
            {
                bool itemsResult = true;
                bool itemAttributeResult = true;
                bool chipsResult = true;
                bool itemFilesResult = true;
                bool filesResult = true;

                // One parameter object is reused across all stages; only TAG, StartingIndex and,
                // for chips, ModifiedSince change between calls.
                IC_Online_Sync.SyncParams myParams = new IC_Online_Sync.SyncParams { ws = _webservice_Connection, db = _database, ModifiedSince = ModifiedSince, SyncStartTime = SyncStartTime, clientUID = ClientUID, customersIDs = CustomersUIDs, syncGuid = syncGUID, key = this.Key };

                myParams.TAG = "downloadItemData";
                // Downloads start at record 1 unless the stored index is greater than 1. A stored
                // 0 or 1 gives 1, and a stored 3001 gives 3001. The stored index is read again
                // before each stage.
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1)
                {
                    myParams.StartingIndex = BookmarkedDownloadIndex;
                }

                // downloadTable uses the static webServiceMethod, so it must be assigned right
                // before each call.
                if (ExistingSyncBookmark == SyncBookmark.Items)
                {
                    IC_Online_Sync.webServiceMethod = Sync2IcOnline_WebManager.downloadItemData;
                    itemsResult = await IC_Online_Sync.downloadTable(myParams);
                }

                // Moves the bookmark forward to the next stage and never back. For example, a
                // bookmark already at Files stays at Files, and the stages before it are skipped.
                if ((int)ExistingSyncBookmark < (int)SyncBookmark.ItemsAttributes)
                    ExistingSyncBookmark = SyncBookmark.ItemsAttributes;

                // Progress for the finished stage comes from the history row of
                // BookmarkedSyncTime, so that row must exist for this lookup to succeed.
                UpdateManager.SyncProgressData.Count_ItemData.ItemsProgress = _database.GetSyncResultHistoryByDate(BookmarkedSyncTime).Count_Items;

                myParams.TAG = "downloadItemAttributesData";
                myParams.StartingIndex = 1;

                if (BookmarkedDownloadIndex > 1)
                {
                    myParams.StartingIndex = BookmarkedDownloadIndex;
                }
                if (ExistingSyncBookmark == SyncBookmark.ItemsAttributes)
                {
                    IC_Online_Sync.webServiceMethod = Sync2IcOnline_WebManager.downloadItemAttributesData;
                    itemAttributeResult = await IC_Online_Sync.downloadTable(myParams);
                }


                if ((int)ExistingSyncBookmark < (int)SyncBookmark.ChipsOnItems)
                    ExistingSyncBookmark = SyncBookmark.ChipsOnItems;


                UpdateManager.SyncProgressData.Count_ItemData.ItemsAttributesProgress = _database.GetSyncResultHistoryByDate(BookmarkedSyncTime).Count_ItemAttributes;


                myParams.TAG = "downloadChipsData";
                myParams.StartingIndex = 1;

                if (BookmarkedDownloadIndex > 1)
                {
                    myParams.StartingIndex = BookmarkedDownloadIndex;
                }

                if (ExistingSyncBookmark == SyncBookmark.ChipsOnItems)
                {

                    // ModifiedSince is saved here and restored after the chip download, so the
                    // widened date applies only to chips.
                    var origModifiedSince = myParams.ModifiedSince;
                    try
                    {
                        var configData = _database.GetConfigurationData();
                        // The chip table is requested from a fixed early date only once: after
                        // ChipsOnItemsAltered is saved as true, later runs use the normal
                        // ModifiedSince. If anything in this block throws, the error is swallowed
                        // and the original date is kept.
                        if (float.Parse("1.22") >= 1.14f && configData.ChipsOnItemsAltered == false)
                        {
                            // Asking for everything changed since 1900-01-01 makes the server
                            // return the whole chip table instead of only recent changes.
                            myParams.ModifiedSince = DateTime.Parse("1900-01-01");
                            configData.ChipsOnItemsAltered = true;
                            _database.SaveRow(configData);
                            //existing chips would have been marked as CoalesceModifiedDate = MobileCreatedOn because of the 1.14 change.
                            //In order to avoid download issues related to this change. User mobileCreaedOn to fetch all chips.
                        }

                    }
                    catch (Exception)
                    {

                    }


                    IC_Online_Sync.webServiceMethod = Sync2IcOnline_WebManager.downloadChipsData;
                    chipsResult = await IC_Online_Sync.downloadTable(myParams);
                    // Restored even if the widened date was never applied, so the later stages use
                    // the caller's ModifiedSince.
                    myParams.ModifiedSince = origModifiedSince;
                }



                if ((int)ExistingSyncBookmark < (int)SyncBookmark.ItemsFiles)
                    ExistingSyncBookmark = SyncBookmark.ItemsFiles;

                UpdateManager.SyncProgressData.Count_ItemData.ChipsOnItemsProgress = _database.GetSyncResultHistoryByDate(BookmarkedSyncTime).Count_ChipsOnItems;

                myParams.TAG = "downloadItemFilesData";
                myParams.StartingIndex = 1;

                if (BookmarkedDownloadIndex > 1)
                {
                    myParams.StartingIndex = BookmarkedDownloadIndex;
                }

                if (ExistingSyncBookmark == SyncBookmark.ItemsFiles)
                {
                    IC_Online_Sync.webServiceMethod = Sync2IcOnline_WebManager.downloadItemFilesData;
                    itemFilesResult = await IC_Online_Sync.downloadTable(myParams);
                }

                // Files is the last stage; this method never moves the bookmark past it.
                if ((int)ExistingSyncBookmark < (int)SyncBookmark.Files)
                    ExistingSyncBookmark = SyncBookmark.Files;

                UpdateManager.SyncProgressData.Count_ItemData.ItemsFilesProgress = _database.GetSyncResultHistoryByDate(BookmarkedSyncTime).Count_ItemFiles;

                myParams.TAG = "downloadFileData";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1)
                {

                    myParams.StartingIndex = BookmarkedDownloadIndex;
                }

                if (ExistingSyncBookmark == SyncBookmark.Files)
                {
                    IC_Online_Sync.webServiceMethod = Sync2IcOnline_WebManager.downloadFileData;
                    filesResult = await IC_Online_Sync.downloadTable(myParams);
                }

                // Same as combining the five stage results with AND: the first false result makes
                // the whole download false.
                results = itemsResult;
                if (results) results = itemAttributeResult;
                if (results) results = chipsResult;
                if (results) results = itemFilesResult;
                if (results) results = filesResult;
            }
            catch (Exception ex)
            {
                results = false;
                throw ex;
            }
            return results;
        }

        #endregion PERFORM SYNCS




    }
}
