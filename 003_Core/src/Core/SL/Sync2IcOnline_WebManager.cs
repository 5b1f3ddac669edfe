/*
 * Keeps the local database in step with a remote web service and keeps a JSON log of per-asset
 * upload errors. Each service call follows one pattern: get a client from the
 * WebServiceConnection, attach an AsyncWrapper to the matching Completed event, start the Async
 * method and await the wrapper's Task, map any wrapper exception through GetSyncException, then
 * decompress the byte reply into a string. Many paged downloads insert that string through
 * Database.ExecuteCompoundInsert, add the inserted count to the SyncResultHistory keyed by
 * SyncStartTime, update SyncProgressData and raise one of the static TableUpdated events. Uploads
 * serialize records to XML, compress them, check the reply for marker strings, and in several
 * cases replace local rows with the server's versions. The error-log helpers read ErrorLog.json,
 * make sure it has an entry for FileContract.SyncErrorID, append one asset error to that entry and
 * write the whole array back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Core.BL;
using Core.DL;
using System.Xml.Linq;
using System.Xml.Serialization;
using static Core.SAL.UpdateManager;
using System.ServiceModel;
using Newtonsoft.Json;
using System.Threading.Tasks;


namespace Core.SL
{
    /// <summary>
    /// Every member is static, so the FileContract reference and the event delegates are shared by
    /// all callers in the process. FileContract must be assigned before any error-log method runs,
    /// because each of those methods reaches it through GetSyncErrorLog or SaveErrors.
    /// </summary>
    class Sync2IcOnline_WebManager
    {
        #region Private Variables
        const string TAG = "Sync2IcOnline_WebManager";
        #endregion

        #region Error Log variables
        /// <summary>
        /// GetSyncErrorLog and SaveErrors both combine this name with
        /// FileContract.StorageDirectory, so they read and overwrite the same file, which holds a
        /// JSON array of SyncError entries.
        /// </summary>
        public const string ERRORLOG_JSON = "ErrorLog.json";
        public const string ERRORLOG_HTML = "ErrorLog.html";
        /// <summary>
        /// Supplies path joining, text reads and writes, the storage directory and the current
        /// SyncErrorID. The error-log methods cast SyncErrorID to DateTime, so it must hold a
        /// DateTime value before any of them is called. Every asset error recorded while it keeps
        /// one value is filed under the same log entry.
        /// </summary>
        public static Core.BL.Contracts.IFileContract FileContract;
        #endregion

        #region Events
        /// <summary>
        /// Each event starts with an empty delegate, so the download methods can raise it with a
        /// null sender without first checking for subscribers. Handlers run synchronously inside
        /// the method that raises them. In several methods this happens before the history record
        /// is saved, so an exception thrown by a handler stops that save.
        /// </summary>
        internal static event IC_SharedFunctions.ClientDateTableUpdated ClientData_TableUpdated = delegate { };
        internal static event IC_SharedFunctions.ItemDataTableUpdated ItemData_TableUpdated = delegate { };
        internal static event IC_SharedFunctions.LocationDataTableUpdated LocationData_TableUpdated = delegate { };
        internal static event IC_SharedFunctions.CategoryDataTableUpdated CategoryData_TableUpdated = delegate { };
        internal static event IC_SharedFunctions.OperationsDataTableUpdated OperationsData_TableUpdated = delegate { };
        internal static event IC_SharedFunctions.OpsOnItemsDataTableUpdated OpsOnItemsData_TableUpdated = delegate { };
        internal static event IC_SharedFunctions.OpResultsDataTableUpdated OpResultsData_TableUpdated = delegate { };
        internal static event EventHandler _syncUpdateNotification = delegate { };
        #endregion

        #region Private Methods
        /// <summary>
        /// Tries to convert an exception to a IC Mobile Exception
        /// </summary>
        /// <param name="msg">An extended user message</param>
        /// <param name="ex">The current exception</param>
        /// <returns>An IC Mobile Exception or the original exception if no mapping is found.</returns>
        internal static Exception GetSyncException(string msg, Exception ex)
        {
            // Matching compares exact types with GetType, so a subclass of TimeoutException or
            // XmlException is not mapped and falls through to the final branch unchanged. Both
            // XmlException branches depend on the message text: the exact DTD-prohibited message
            // maps to the unavailable-service exception, and a message starting with "unexpected
            // end of file" maps to the connection exception. Every mapped exception gets msg as
            // its message and the original exception as the second argument.
            if (ex.GetType() == typeof(TimeoutException))
                return new Core.BL.WebServiceTimeOutException(msg, ex as TimeoutException);
            else if (ex.GetType() == typeof(System.Xml.XmlException) && ex.Message == "Document Type Declaration (DTD) is prohibited in this XML.  Line 1, position 10.")
                return new Core.BL.WebServiceUnavailableException(msg, ex);
			else if (ex.GetType() == typeof(System.Xml.XmlException) && ex.Message.StartsWith("unexpected end of file"))
				return new Core.BL.ConnectionToWebServiceException(msg, ex);
			else if (ex.GetType() == typeof(EndpointNotFoundException))
                return new Core.BL.WebServiceUnavailableException(msg, ex);
            else
                return ex;
        }
        #endregion

        /// <summary>
        /// Returns the current log with old entries removed, and makes sure it holds an entry for
        /// FileContract.SyncErrorID. Nothing is written to the file here. A newly appended entry
        /// and the removal of old ones only reach the file when a caller passes the returned array
        /// to SaveErrors, as all three Set...Error methods do.
        /// </summary>
        internal static SyncError[] GetSyncErrorLog()
        {
            string filename = FileContract.PathCombine(FileContract.StorageDirectory, ERRORLOG_JSON);
            var json = FileContract.ReadFileText(filename);
            // If the file's JSON deserializes to null, the log is treated as empty, and the result
            // then holds only the new entry for the current ID.
            SyncError[] errors = JsonConvert.DeserializeObject<SyncError[]>(json);
            if (errors == null)
                errors = new SyncError[0];

            // An entry is kept only if its ID is later than one calendar month before the current
            // SyncErrorID. AddMonths clamps the day, so an ID on the last day of a long month
            // gives a cutoff on the last day of the shorter month before it.
            DateTime cutoff = ((DateTime)FileContract.SyncErrorID).AddMonths(-1);

            // Counts entries whose ID equals the current SyncErrorID exactly, down to the tick. An
            // ID that differs by any amount counts as a different run, and a new entry is appended
            // for the current one.
            int row = errors.Count<SyncError>((e) => {
                return (DateTime)e.SyncErrorID == FileContract.SyncErrorID;
            });
            if (row == 0)
            {
                // Grows the array by one slot through a temporary copy. For example, with 3 stored
                // entries newsize is 4, the three entries are copied across, and slot 3 receives a
                // new SyncError built from the current ID.
                int currsize = errors.Length;
                int newsize = currsize + 1;
                SyncError[] copy = new SyncError[newsize];
                Array.Copy(errors, copy, currsize);
                errors = new SyncError[newsize];
                Array.Copy(copy, errors, newsize);
                errors[newsize - 1] = new SyncError((DateTime) FileContract.SyncErrorID);
            }

            // This filter runs after the append. The current ID is one month past the cutoff, so
            // its entry always survives, while entries at or before the cutoff are left out of the
            // returned array.
            var errs = from x in errors
                       where x.SyncErrorID > cutoff
                       select x;

            return errs.ToArray();
        }

        /// <summary>
        /// Records that the asset number for ItemUID was rejected as already in use. It builds the
        /// DuplicateAssetNumber record, loads the log (which already holds an entry for the current
        /// SyncErrorID), appends the record to that entry's DuplicateAssetNumbers and saves the
        /// whole array. UploadItemsNew calls it just before throwing its UploadException.
        /// </summary>
        internal static void SetDuplicateAssetNumberError(int ItemUID, string AssetNumber, Database db)
        {
            Core.SL.SyncAssetError.DuplicateAssetNumber dupeAsset = 
                new Core.SL.SyncAssetError.DuplicateAssetNumber(ItemUID, db, AssetNumber);
            var errors = GetSyncErrorLog();
            if (errors != null)
            {
                // GetSyncErrorLog appends the entry for the current SyncErrorID if it was missing,
                // and the cutoff filter keeps it, so this lookup finds that entry.
                SyncError error = (from x in errors
                                   where x.SyncErrorID == (DateTime)FileContract.SyncErrorID
                                   select x).FirstOrDefault();
                // asset_index ends up as the slot for the new record. It is 0 when the list was
                // null; otherwise it is the old length. For example, 2 existing records give a
                // 3-slot array, and the new record goes into index 2.
                var asset_index = 0;
                if (error.DuplicateAssetNumbers != null)
                {
                    asset_index = error.DuplicateAssetNumbers.Length;
                    int temp = asset_index + 1;
                    Core.SL.SyncAssetError.DuplicateAssetNumber[] copy = new Core.SL.SyncAssetError.DuplicateAssetNumber[temp];
                    Array.Copy(error.DuplicateAssetNumbers, copy, temp - 1);
                    error.DuplicateAssetNumbers = new Core.SL.SyncAssetError.DuplicateAssetNumber[temp];
                    Array.Copy(copy, error.DuplicateAssetNumbers, temp);
                }
                else
                    error.DuplicateAssetNumbers = new Core.SL.SyncAssetError.DuplicateAssetNumber[1];

                // The lookup returned the array's own SyncError object, so changing its list here
                // also changes what errors holds when it is saved.
                error.DuplicateAssetNumbers[asset_index] = dupeAsset;
                // Writes back every entry in errors, so entries older than the cutoff are also
                // removed from the file at this point.
                SaveErrors(errors);
            }
        }

        /// <summary>
        /// Works like SetDuplicateAssetNumberError but appends a ChipIdInUse record to the current
        /// entry's ChipsInUse. UploadItemsNew calls it with the item's first chip.
        /// UploadChipsOnItemsUpdates calls it once for each chip the server flags with the InUse
        /// error code, and each call reads and rewrites the whole file.
        /// </summary>
        internal static void SetChipInUseError(int ItemUID, string ChipID, Database db)
        {
            Core.SL.SyncAssetError.ChipIdInUse inuse = new Core.SL.SyncAssetError.ChipIdInUse(ItemUID, db, ChipID);
            var errors = GetSyncErrorLog();
            if (errors != null)
            {
                SyncError error = (from x in errors
                               where x.SyncErrorID == (DateTime)FileContract.SyncErrorID
                               select x).FirstOrDefault();

                // index is 0 for the first record; otherwise it equals the old length. For
                // example, one existing record gives a two-slot array with the new record at index
                // 1.
                var index = 0;
                if (error.ChipsInUse != null)
                {
                    index = error.ChipsInUse.Length;
                    int temp = index + 1;
                    Core.SL.SyncAssetError.ChipIdInUse[] copy = new Core.SL.SyncAssetError.ChipIdInUse[temp];
                    Array.Copy(error.ChipsInUse, copy, temp - 1);
                    error.ChipsInUse = new Core.SL.SyncAssetError.ChipIdInUse[temp];
                    Array.Copy(copy, error.ChipsInUse, temp);
                }
                else
                    error.ChipsInUse = new Core.SL.SyncAssetError.ChipIdInUse[1];

                error.ChipsInUse[index] = inuse;
                // Saves the full array, so the appended record is persisted together with the
                // trimmed set of entries.
                SaveErrors(errors);
            }
        }

        /// <summary>
        /// Appends an InvalidChip record for ItemUID to the current run's log entry and saves the
        /// log. UploadItemsNew calls it with the item's first chip when the server reply reports an
        /// invalid chip.
        /// </summary>
        internal static void SetInvalidChipError(int ItemUID, string ChipID, Database db)
        {
            Core.SL.SyncAssetError.InvalidChip invalidchip = new Core.SL.SyncAssetError.InvalidChip(ItemUID, db, ChipID);
            var errors = GetSyncErrorLog();
            if (errors != null)
            {
                SyncError error = (from x in errors
                                   where x.SyncErrorID == (DateTime)FileContract.SyncErrorID
                                   select x).FirstOrDefault();

                if (error == null)
                    error = new SyncError((DateTime)FileContract.SyncErrorID);
                
                // Grows the list the same way as the other two recorders: no existing records give
                // a single-slot array, and n existing records give n+1 slots with the new record
                // at index n.
                var index = 0;
                if (error.InvalidChips != null)
                {
                    index = error.InvalidChips.Length;
                    int temp = index + 1;
                    Core.SL.SyncAssetError.InvalidChip[] copy = new Core.SL.SyncAssetError.InvalidChip[temp];
                    Array.Copy(error.InvalidChips, copy, temp - 1);
                    error.InvalidChips = new Core.SL.SyncAssetError.InvalidChip[temp];
                    Array.Copy(copy, error.InvalidChips, temp);
                }
                else
                    error.InvalidChips = new Core.SL.SyncAssetError.InvalidChip[1];

                error.InvalidChips[index] = invalidchip;
                SaveErrors(errors);
            }
        }

        /// <summary>
        /// Serializes the whole array and replaces the file's contents, so whatever errors holds
        /// becomes the complete log. Passing anything less than the full array returned by
        /// GetSyncErrorLog drops the missing entries from the file.
        /// </summary>
        internal static void SaveErrors(SyncError[] errors)
        {
            string filename = FileContract.PathCombine(FileContract.StorageDirectory, ERRORLOG_JSON);
            string json = JsonConvert.SerializeObject(errors);
            FileContract.WriteFileText(filename, json);
        }

        #region Download Methods
        /// <summary>
        /// Downloads one page of clients. The request carries syncParams.NumRecordsToGet and
        /// StartingIndex, so moving between pages is the caller's job. The decompressed reply goes
        /// to ExecuteCompoundInsert for the Clients table. The count it returns drives the progress
        /// data and the ClientData_TableUpdated event, is added to the run's SyncResultHistory, and
        /// is returned. StartingIndex and SyncStartTime are cast, so both must be set.
        /// </summary>
        internal async static Task<int> downloadClients(IC_Online_Sync.SyncParams syncParams)
        {
            int retVal = 0;
            try
            {
                // A client is taken from the connection for each call. Its Completed event is
                // subscribed before the Async method starts, so the handler is already attached
                // when the call finishes.
                var mwsClient = syncParams.ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadClientsCompletedEventArgs, byte[]> clientsWrapper =
                    new AsyncWrapper<syncDownloadClientsCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadClientsCompleted += clientsWrapper.Event;
                // Passes the client UID, page size, page start, the ModifiedSince filter, the
                // run's start time, the key and the refresh flag.
                mwsClient.syncDownloadClientsAsync(syncParams.clientUID, syncParams.NumRecordsToGet, (int)syncParams.StartingIndex, syncParams.ModifiedSince, (DateTime)syncParams.SyncStartTime, syncParams.key, syncParams.refresh);

                //Await Async method
                var data = await clientsWrapper.Task;

                //Evaluate Exception
                if (clientsWrapper.Exception != null)
                    throw GetSyncException("downloadClients", clientsWrapper.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                //get Sync history - create a new one if this is a new sync.
                SyncResultHistory syncRH = syncParams.db.GetSyncResultHistoryByDate((DateTime)syncParams.SyncStartTime);
                // History is looked up by SyncStartTime, so every download in one run adds its
                // counts to the same record. A record created here exists only in memory until the
                // SaveRecord call below.
                if (syncRH == null)
                    syncRH = new SyncResultHistory((DateTime)syncParams.SyncStartTime);

                int intUpdated = 0;
                // When rows arrive, ClientsProgress is set from the history count before this page
                // is added, so it shows the total of earlier pages. For example, with 200 stored
                // and 100 new, progress reports 200 and the history then becomes 300. An empty
                // page instead copies ClientsProgress into ClientsRecords, making the record total
                // equal to the progress reached.
                intUpdated = syncParams.db.ExecuteCompoundInsert<Client>(s, Tables_enum.pribevio1_Clients.ToString());

                //Notify Subscribers
                if (intUpdated > 0)
                    SyncProgressData.Count_ClientData.ClientsProgress = syncRH.Count_Clients;
                else
                    SyncProgressData.Count_ClientData.ClientsRecords = SyncProgressData.Count_ClientData.ClientsProgress;

                TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                {
                    TableName = "DownloadClients",
                    RowsInserted = intUpdated
                };

                // Raised even when nothing was inserted, in which case RowsInserted is 0.
                ClientData_TableUpdated(null, myEventArgs);

                //Update Sync History
                syncRH.Count_Clients += intUpdated;
                // Saved after the count is increased, so the next page's
                // GetSyncResultHistoryByDate call sees the new total.
                syncParams.db.SaveRecord<SyncResultHistory>(syncRH);
                retVal = intUpdated;
            }
            catch (Exception e)
            {
                // Rethrows whatever was raised, including the exception mapped by
                // GetSyncException, so callers receive it with its type unchanged.
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Fetches the clients whose UIDs are listed, in one unpaged call authorised by
        /// securityValue, and inserts them into the Clients table. Unlike downloadClients it
        /// touches no sync history, progress data or events, and it returns only the inserted
        /// count.
        /// </summary>
        internal async static Task<int> downloadCASClients(WebServiceConnection ws, Database db, int[] clientUIDs, int clientUID, string securityValue)
        {
            int retVal = 0;

            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<getClientsByClientUIDCompletedEventArgs, byte[]> clientWrapper =
                    new AsyncWrapper<getClientsByClientUIDCompletedEventArgs, byte[]>(true);

                mwsClient.getClientsByClientUIDCompleted += clientWrapper.Event;
                // The wrapper's Exception is checked after the await and mapped by
                // GetSyncException under the label downloadCASClients.
                mwsClient.getClientsByClientUIDAsync(clientUIDs, clientUID, securityValue);

                //Await Async method
                var data = await clientWrapper.Task;

                //Evaluate Exception
                if (clientWrapper.Exception != null)
                    throw GetSyncException("downloadCASClients", clientWrapper.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                int intUpdated = 0;
                // Returns the ExecuteCompoundInsert count directly. Unlike downloadLocations, this
                // method does not screen out an empty reply, so decompression runs on whatever
                // came back.
                intUpdated = db.ExecuteCompoundInsert<Client>(s, Tables_enum.pribevio1_Clients.ToString());

                retVal = intUpdated;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Follows the same unpaged by-ID pattern as downloadCASClients, writing employee rows into
        /// the Employees table without history, progress or events.
        /// </summary>
        internal async static Task<int> downloadEmployees(WebServiceConnection ws, Database db, int[] employeeIDs, int clientUID, string securityValue)
        {
            int retVal = 0;

            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<getEmployeesByEmployeeIDsCompletedEventArgs, byte[]> employeeWrapper =
                    new AsyncWrapper<getEmployeesByEmployeeIDsCompletedEventArgs, byte[]>(true);

                mwsClient.getEmployeesByEmployeeIDsCompleted += employeeWrapper.Event;
                // employeeIDs, clientUID and securityValue are forwarded exactly as given;
                // employeeIDs is not checked for being empty before the request.
                mwsClient.getEmployeesByEmployeeIDsAsync(employeeIDs, clientUID, securityValue);

                //Await Async method
                var data = await employeeWrapper.Task;

                //Evaluate Exception
                if (employeeWrapper.Exception != null)
                    throw GetSyncException("downloadEmployees", employeeWrapper.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                int intUpdated = 0;
                intUpdated = db.ExecuteCompoundInsert<Employee>(s, Tables_enum.pribevio1_Employees.ToString());

                retVal = intUpdated;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Downloads one page of client customers and follows downloadClients step for step, using
        /// the ClientsCustomers history count and progress fields. The paging values are cast into
        /// locals first, so a missing StartingIndex or SyncStartTime fails here before any request
        /// is made.
        /// </summary>
        internal async static Task<int> downloadClientsCustomers(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;


            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadClientsCustomersCompletedEventArgs, byte[]> clientCustomersWrapper =
                    new AsyncWrapper<syncDownloadClientsCustomersCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadClientsCustomersCompleted += clientCustomersWrapper.Event;
                // Same argument order as downloadClients, with the locals in place of the cast
                // syncParams fields.
                mwsClient.syncDownloadClientsCustomersAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key, syncParams.refresh);

                //Await Async method
                var data = await clientCustomersWrapper.Task;

                //Evaluate Exception
                if (clientCustomersWrapper.Exception != null)
                    throw GetSyncException("DownloadClientCustomers", clientCustomersWrapper.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                //get Sync history - create a new one if this is a new sync.
                SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                if (syncRH == null)
                    syncRH = new SyncResultHistory(SyncStartTime);

                int intUpdated = 0;
                // Progress works as in downloadClients. With rows, ClientsCustomersProgress takes
                // the history count from before this page; with none, ClientsCustomersRecords is
                // set equal to it.
                intUpdated = db.ExecuteCompoundInsert<ClientsCustomer>(s, Tables_enum.pribevio1_ClientsCustomers.ToString());

                //Notify Subscribers
                if (intUpdated > 0)
                    SyncProgressData.Count_ClientData.ClientsCustomersProgress = syncRH.Count_ClientsCustomers;
                else
                    SyncProgressData.Count_ClientData.ClientsCustomersRecords = SyncProgressData.Count_ClientData.ClientsCustomersProgress;

                TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                {
                    TableName = "ClientCustomers",
                    RowsInserted = intUpdated
                };

                // Reported on ClientData_TableUpdated under the name ClientCustomers, the same
                // event and name that downloadClientData uses when it announces this table.
                ClientData_TableUpdated(null, myEventArgs);

                //Update Sync History
                syncRH.Count_ClientsCustomers += intUpdated;
                // Persists the history after this page's count has been added to
                // Count_ClientsCustomers.
                db.SaveRecord<SyncResultHistory>(syncRH);
                retVal = intUpdated;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }
       
        /// <summary>
        /// Downloads one page of MPF association rows into the table named by
        /// procMobileSyncMPFAssociations. It differs from the other paged downloads in three ways:
        /// the request has no refresh flag, an empty payload returns 0 before decompression, and
        /// the history record is loaded or created and saved without any count being added or any
        /// event raised.
        /// </summary>
        internal async static Task<int> downloadMpfAssociations(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadMPFAssociationsDataCompletedEventArgs, byte[]> clientMPFWrapper =
                    new AsyncWrapper<syncDownloadMPFAssociationsDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadMPFAssociationsDataCompleted += clientMPFWrapper.Event;
                mwsClient.syncDownloadMPFAssociationsDataAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await clientMPFWrapper.Task;

                //Evaluate Exception
                if (clientMPFWrapper.Exception != null)
                    throw GetSyncException("Downloading MPFAssociations", clientMPFWrapper.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    // Reached only for a non-empty payload. A zero-length reply leaves retVal at 0
                    // and skips decompression and the database entirely.
                    string s = IC_Tools.DecompressMyStringData(data);

                    //get Sync history - create a new one if this is a new sync.
                    SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                    if (syncRH == null)
                        syncRH = new SyncResultHistory(SyncStartTime);

                    int intUpdated = 0;
                    intUpdated = db.ExecuteCompoundInsert<MPFAssociations>(s, Tables_enum.procMobileSyncMPFAssociations.ToString());

                    // This save persists a newly created history record for SyncStartTime even
                    // though no counter on it changed.
                    db.SaveRecord<SyncResultHistory>(syncRH);
                    retVal = intUpdated;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Downloads the client's reference data in one call that carries only clientUID,
        /// ModifiedSince and key. The reply holds several tables. Each is projected from one
        /// XDocument into typed records, inserted table by table, stored as a count on the history
        /// record and announced on ClientData_TableUpdated. The return value is the sum of the
        /// counts added to recordsUpdated.
        /// </summary>
        internal async static Task<int> downloadClientData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;


            int recordsUpdated = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadClientDataCompletedEventArgs, byte[]> clientDataWrapper =
                    new AsyncWrapper<syncDownloadClientDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadClientDataCompleted += clientDataWrapper.Event;
                // No page size or start index is passed, so the client side does not page this
                // call.
                mwsClient.syncDownloadClientDataAsync(syncParams.clientUID, syncParams.ModifiedSince, syncParams.key);

                //Await Async method
                var data = await clientDataWrapper.Task;

                //Evaluate Exception
                if (clientDataWrapper.Exception != null)
                    throw GetSyncException("Downloading ClientData", clientDataWrapper.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    // A zero-length reply returns 0 without touching history, progress or events.
                    string s = IC_Tools.DecompressMyStringData(data);

                    //get Sync history - create a new one if this is a new sync.
                    SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                    if (syncRH == null)
                        syncRH = new SyncResultHistory(SyncStartTime);

                    // Parsed once. Every query below reads from this document, each selecting the
                    // elements named after one Tables_enum value.
                    var xml = XDocument.Parse(s);

                    #region Parse XML to objects
                    // Select is deferred, so the projection runs each time the sequence is
                    // enumerated. Because of the .Value calls, a null from a helper for EmployeeID
                    // or ModifiedDate throws InvalidOperationException at enumeration time, which
                    // is in the save section below, not here.
                    IEnumerable<Employee> employees = xml.Descendants(Tables_enum.pribevio1_Employees.ToString()).Select(x => new Employee
                    {
                        EmployeeID = IC_Tools.GetIntFromXmlElement(x, "EmployeeID").Value,
                        Name = IC_Tools.GetStringFromXmlElement(x, "Name"),
                        FirstName = IC_Tools.GetStringFromXmlElement(x, "FirstName"),
                        LastName = IC_Tools.GetStringFromXmlElement(x, "LastName"),
                        Number = IC_Tools.GetStringFromXmlElement(x, "Number"),
                        Description = IC_Tools.GetStringFromXmlElement(x, "Description"),
                        ChipID = IC_Tools.GetStringFromXmlElement(x, "ChipID"),
                        ClientUID = IC_Tools.GetIntFromXmlElement(x, "ClientUID"),
                        RoleID = IC_Tools.GetStringFromXmlElement(x, "RoleID"),
                        Picture_ImageID = IC_Tools.GetIntFromXmlElement(x, "Picture_ImageID"),
                        Signature_ImageID = IC_Tools.GetIntFromXmlElement(x, "Signature_ImageID"),
                        ManagerEmployeeID = IC_Tools.GetIntFromXmlElement(x, "ManagerEmployeeID"),
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status"),
                        DefaultLocationID = IC_Tools.GetIntFromXmlElement(x, "DefaultLocationID"),
                        IncludeSubLocationsByDefault = IC_Tools.GetBoolFromXmlElement(x, "IncludeSubLocationsByDefault"),
                        pwbcrypthash = IC_Tools.GetStringFromXmlElement(x, "pwbcrypthash")
                    });

                    // UsersCategoriesPermissionsID, RestrictedCategoryID and ModifiedDate are
                    // required in the same way; EmployeeID may be null.
                    IEnumerable<UserCategoryPermission> userCategoryPermissions = xml.Descendants(Tables_enum.pribevio1_UsersCategoriesPermissions.ToString()).Select(x => new UserCategoryPermission
                    {
                        UsersCategoriesPermissionsID = IC_Tools.GetIntFromXmlElement(x, "UsersCategoriesPermissionsID").Value,
                        UserID = IC_Tools.GetStringFromXmlElement(x, "UserID"),
                        EmployeeID = IC_Tools.GetIntFromXmlElement(x, "EmployeeID"),
                        RestrictedCategoryID = IC_Tools.GetIntFromXmlElement(x, "RestrictedCategoryID").Value,
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value
                    });

                    // ClientsModulesID, ClientUID and ModifiedDate are required, so a null from
                    // the helper for any of them throws during enumeration.
                    IEnumerable<ClientModule> clientModules = xml.Descendants(Tables_enum.pribevio1_ClientsModules.ToString()).Select(x => new ClientModule
                    {
                        ClientsModulesID = IC_Tools.GetIntFromXmlElement(x, "ClientsModulesID").Value,
                        ClientUID = IC_Tools.GetIntFromXmlElement(x, "ClientUID").Value,
                        ModuleID = IC_Tools.GetStringFromXmlElement(x, "ModuleID"),
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status")
                    });

                    // SettingID may be null, while ClientsSettingsID, ClientUID and ModifiedDate
                    // are required.
                    IEnumerable<ClientSetting> clientsSettings = xml.Descendants(Tables_enum.pribevio1_ClientsSettings.ToString()).Select(x => new ClientSetting
                    {
                        ClientsSettingsID = IC_Tools.GetIntFromXmlElement(x, "ClientsSettingsID").Value,
                        ClientUID = IC_Tools.GetIntFromXmlElement(x, "ClientUID").Value,
                        SettingID = IC_Tools.GetIntFromXmlElement(x, "SettingID"),
                        SettingType = IC_Tools.GetStringFromXmlElement(x, "SettingType"),
                        Setting = IC_Tools.GetStringFromXmlElement(x, "Setting"),
                        UsageType = IC_Tools.GetStringFromXmlElement(x, "UsageType"),
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status")
                    });

                    // Every field read here is required. No ModifiedDate or Status is read for
                    // these kit links.
                    IEnumerable<ClientsKits> clientsKits = xml.Descendants(Tables_enum.pribevio1_ClientsKits.ToString()).Select(x => new ClientsKits
                    {
                        ClientsKitsID = IC_Tools.GetIntFromXmlElement(x, "ClientsKitsID").Value,
                        ClientUID = IC_Tools.GetIntFromXmlElement(x, "ClientUID").Value,
                        KitID = IC_Tools.GetIntFromXmlElement(x, "KitID").Value
                    });

                    // ParentKitID may be null; KitID and ModifiedDate are required.
                    IEnumerable<Kit> kits = xml.Descendants(Tables_enum.pribevio1_Kits.ToString()).Select(x => new Kit
                    {
                        KitID = IC_Tools.GetIntFromXmlElement(x, "KitID").Value,
                        ParentKitID = IC_Tools.GetIntFromXmlElement(x, "ParentKitID"),
                        Name = IC_Tools.GetStringFromXmlElement(x, "Name"),
                        ShortDescription = IC_Tools.GetStringFromXmlElement(x, "ShortDescription"),
                        LongDescription = IC_Tools.GetStringFromXmlElement(x, "LongDescription"),
                        ValuePath = IC_Tools.GetStringFromXmlElement(x, "ValuePath"),
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status")
                    });

                    // Units are keyed only by strings; ModifiedDate is the only required value.
                    IEnumerable<Units> units = xml.Descendants(Tables_enum.pribevio1_Units.ToString()).Select(x => new Units
                    {
                        Unit = IC_Tools.GetStringFromXmlElement(x, "Unit"),
                        UnitDescription = IC_Tools.GetStringFromXmlElement(x, "UnitDescription"),
                        UnitTypeID = IC_Tools.GetStringFromXmlElement(x, "UnitTypeID"),
                        UnitSystemID = IC_Tools.GetStringFromXmlElement(x, "UnitSystemID"),
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status")
                    });

                    // The float helper's result is unwrapped and cast to float, so a null
                    // ConversionFactor throws during enumeration.
                    IEnumerable<UnitConversion> unitConversions = xml.Descendants(Tables_enum.pribevio1_UnitConversions.ToString()).Select(x => new UnitConversion
                    {
                        UnitConversionsID = IC_Tools.GetIntFromXmlElement(x, "UnitConversionsID").Value,
                        UnitFrom = IC_Tools.GetStringFromXmlElement(x, "UnitFrom"),
                        UnitTo = IC_Tools.GetStringFromXmlElement(x, "UnitTo"),
                        ConversionFactor = (float)IC_Tools.GetFloatFromXmlElement(x, "ConversionFactor").Value,
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status")
                    });


                    // Country rows carry only string fields plus a required ModifiedDate.
                    IEnumerable<Country> countries = xml.Descendants(Tables_enum.pribevio1_Countries.ToString()).Select(x => new Country
                    {
                        CountryCode = IC_Tools.GetStringFromXmlElement(x, "CountryCode"),
                        LongDescription = IC_Tools.GetStringFromXmlElement(x, "LongDescription"),
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status")
                    });

                    // SortOrder is required here, as well as ModifiedDate.
                    IEnumerable<ProvinceState> provinceStates = xml.Descendants(Tables_enum.pribevio1_ProvinceState.ToString()).Select(x => new ProvinceState
                    {
                        ProvState = IC_Tools.GetStringFromXmlElement(x, "ProvState"),
                        LongDescription = IC_Tools.GetStringFromXmlElement(x, "LongDescription"),
                        CountryCode = IC_Tools.GetStringFromXmlElement(x, "CountryCode"),
                        SortOrder = IC_Tools.GetIntFromXmlElement(x, "SortOrder").Value,
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status")
                    });

                    // Interval unit IDs are strings; ModifiedDate is required.
                    IEnumerable<IntervalUnits> intervalUnits = xml.Descendants(Tables_enum.pribevio1_IntervalUnits.ToString()).Select(x => new IntervalUnits
                    {
                        IntervalUnitsID = IC_Tools.GetStringFromXmlElement(x, "IntervalUnitsID"),
                        Description = IC_Tools.GetStringFromXmlElement(x, "Description"),
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value
                    });

                    // Same shape as intervalUnits, for certification interval units.
                    IEnumerable<CertIntervalUnits> certIntervalUnits = xml.Descendants(Tables_enum.pribevio1_CertIntervalUnits.ToString()).Select(x => new CertIntervalUnits
                    {
                        CertIntervalUnitsID = IC_Tools.GetStringFromXmlElement(x, "CertIntervalUnitsID"),
                        Description = IC_Tools.GetStringFromXmlElement(x, "Description"),
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value
                    });

                    // CommentID, ClientUID, SortOrder and ModifiedDate are required.
                    IEnumerable<Comment> comments = xml.Descendants(Tables_enum.pribevio1_Comments.ToString()).Select(x => new Comment
                    {
                        CommentID = IC_Tools.GetIntFromXmlElement(x, "CommentID").Value,
                        ClientUID = IC_Tools.GetIntFromXmlElement(x, "ClientUID").Value,
                        ShortDescription = IC_Tools.GetStringFromXmlElement(x, "ShortDescription"),
                        LongDescription = IC_Tools.GetStringFromXmlElement(x, "LongDescription"),
                        SortOrder = IC_Tools.GetIntFromXmlElement(x, "SortOrder").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status"),
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value
                    });

                    #endregion  XML parsing

                    #region Save objetcs to database
                    // Count() enumerates the deferred query and ExecuteCompoundInsert reads it
                    // again, so the projection runs more than once. Count_Employees is assigned
                    // rather than added to, so the history keeps this reply's count, not a running
                    // total.
                    if (!IC_Tools.IEnumeableIsNullOrEmpty<Employee>(employees))
                        if (employees.Count<Employee>() > 0)
                        {
                            syncRH.Count_Employees = db.ExecuteCompoundInsert<Employee>(employees);
                            recordsUpdated += syncRH.Count_Employees;
                        }

                    //Notify Subscribers
                    SyncProgressData.Count_ClientData.EmployeeProgress = syncRH.Count_Employees;

                    // Sent whether or not any employees were saved. When the reply had none,
                    // RowsInserted is whatever Count_Employees already held in the loaded history,
                    // or 0 for a new record.
                    TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "Employees",
                        RowsInserted = syncRH.Count_Employees
                    };

                    ClientData_TableUpdated(null, myEventArgs);

                    // User category permissions use the same assign-rather-than-add pattern.
                    if (!IC_Tools.IEnumeableIsNullOrEmpty<UserCategoryPermission>(userCategoryPermissions))
                        if (userCategoryPermissions.Count<UserCategoryPermission>() > 0)
                        {
                            syncRH.Count_UserCategoryPermissions = db.ExecuteCompoundInsert<UserCategoryPermission>(userCategoryPermissions);
                            recordsUpdated += syncRH.Count_UserCategoryPermissions;
                        }

                    //Notify Subscribers
                    SyncProgressData.Count_ClientData.UserCategoryPermissionProgress = syncRH.Count_UserCategoryPermissions;

                    // Reported as UserCatPermissions with the history's permission count.
                    myEventArgs = new TableUpdateNotificationEvenArgs()
                        {
                            TableName = "UserCatPermissions",
                            RowsInserted = syncRH.Count_UserCategoryPermissions
                        };

                    ClientData_TableUpdated(null, myEventArgs);

                    //Notify Subscribers
                    SyncProgressData.Count_ClientData.ClientsProgress = syncRH.Count_Clients;

                    // This reply contains no client rows. The Clients notification reuses
                    // Count_Clients from the history, which downloadClients fills when it runs
                    // with the same SyncStartTime.
                    myEventArgs = new TableUpdateNotificationEvenArgs()
                                    {
                                        TableName = "Clients",
                                        RowsInserted = syncRH.Count_Clients
                                    };
                    
                    ClientData_TableUpdated(null, myEventArgs);

                    // Client modules are saved and counted the same way as employees.
                    if (!IC_Tools.IEnumeableIsNullOrEmpty<ClientModule>(clientModules))
                        if (clientModules.Count<ClientModule>() > 0)
                        {
                            syncRH.Count_ClientModules = db.ExecuteCompoundInsert<ClientModule>(clientModules);
                            recordsUpdated += syncRH.Count_ClientModules;
                        }

                    //Notify Subscribers
                    SyncProgressData.Count_ClientData.ClientsModulesProgress = syncRH.Count_ClientModules;

                    myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "ClientModules",
                        RowsInserted = syncRH.Count_ClientModules
                    };

                    ClientData_TableUpdated(null, myEventArgs);

                    //Notify Subscribers
                    SyncProgressData.Count_ClientData.ClientsCustomersProgress = syncRH.Count_ClientsCustomers;

                    // As with Clients, ClientCustomers is announced from the stored history count,
                    // here Count_ClientsCustomers, which downloadClientsCustomers maintains.
                    myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "ClientCustomers",
                        RowsInserted = syncRH.Count_ClientsCustomers
                    };

                    ClientData_TableUpdated(null, myEventArgs);

                    // Client settings follow the same save-and-count steps.
                    if (!IC_Tools.IEnumeableIsNullOrEmpty<ClientSetting>(clientsSettings))
                        if (clientsSettings.Count<ClientSetting>() > 0)
                        {
                            syncRH.Count_ClientSetting = db.ExecuteCompoundInsert<ClientSetting>(clientsSettings);
                            recordsUpdated += syncRH.Count_ClientSetting;
                        }

                    //Notify Subscribers
                    SyncProgressData.Count_ClientData.ClientSettingsProgress = syncRH.Count_ClientSetting;

                    myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "ClientSettings",
                        RowsInserted = syncRH.Count_ClientSetting
                    };

                    ClientData_TableUpdated(null, myEventArgs);

                    if (!IC_Tools.IEnumeableIsNullOrEmpty<ClientsKits>(clientsKits))
                        if (clientsKits.Count<ClientsKits>() > 0)
                        {
                            syncRH.Count_Kits = db.ExecuteCompoundInsert<ClientsKits>(clientsKits);
                        }

                    //Notify Subscribers
                    SyncProgressData.Count_ClientData.ClientKitsProgress = syncRH.Count_Kits;

                    myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "ClientsKits",
                        RowsInserted = syncRH.Count_Kits
                    };

                    ClientData_TableUpdated(null, myEventArgs);

                    // Kits are inserted next. The resulting count is written to Count_Kits and
                    // added to recordsUpdated.
                    if (!IC_Tools.IEnumeableIsNullOrEmpty<Kit>(kits))
                        if (kits.Count<Kit>() > 0)
                        {
                            syncRH.Count_Kits = db.ExecuteCompoundInsert<Kit>(kits);
                            recordsUpdated += syncRH.Count_Kits;
                        }

                    //Notify Subscribers
                    SyncProgressData.Count_ClientData.KitsProgress = syncRH.Count_Kits;

                    myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "Kits",
                        RowsInserted = syncRH.Count_Kits
                    };

                    ClientData_TableUpdated(null, myEventArgs);

                    // Unit conversions are saved before units.
                    if (!IC_Tools.IEnumeableIsNullOrEmpty<UnitConversion>(unitConversions))
                        if (unitConversions.Count<UnitConversion>() > 0)
                        {
                            syncRH.Count_UnitConversion = db.ExecuteCompoundInsert<UnitConversion>(unitConversions);
                            recordsUpdated += syncRH.Count_UnitConversion;
                        }

                    //Notify Subscribers
                    SyncProgressData.Count_ClientData.UnitConversionProgress = syncRH.Count_UnitConversion;

                    myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "UnitConversion",
                        RowsInserted = syncRH.Count_UnitConversion
                    };

                    ClientData_TableUpdated(null, myEventArgs);

                    // Units, countries, province states, interval units and cert interval units
                    // each follow the same save, progress and event steps below.
                    if (!IC_Tools.IEnumeableIsNullOrEmpty<Units>(units))
                        if (units.Count<Units>() > 0)
                        {
                            syncRH.Count_Units = db.ExecuteCompoundInsert<Units>(units);
                            recordsUpdated += syncRH.Count_Units;
                        }

                    //Notify Subscribers
                    SyncProgressData.Count_ClientData.UnitsProgress = syncRH.Count_Units;

                    myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "Units",
                        RowsInserted = syncRH.Count_Units
                    };

                    ClientData_TableUpdated(null, myEventArgs);

                    if (!IC_Tools.IEnumeableIsNullOrEmpty<Country>(countries))
                        if (countries.Count<Country>() > 0)
                        {
                            syncRH.Count_Countries = db.ExecuteCompoundInsert<Country>(countries);
                            recordsUpdated += syncRH.Count_Countries;
                        }

                    //Notify Subscribers
                    SyncProgressData.Count_ClientData.CountryProgress = syncRH.Count_Countries;

                    myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "Country",
                        RowsInserted = syncRH.Count_Countries
                    };

                    ClientData_TableUpdated(null, myEventArgs);

                    if (!IC_Tools.IEnumeableIsNullOrEmpty<ProvinceState>(provinceStates))
                        if (provinceStates.Count<ProvinceState>() > 0)
                        {
                            syncRH.Count_ProvinceStates = db.ExecuteCompoundInsert<ProvinceState>(provinceStates);
                            recordsUpdated += syncRH.Count_ProvinceStates;
                        }

                    //Notify Subscribers
                    SyncProgressData.Count_ClientData.ProvinceStateProgress = syncRH.Count_ProvinceStates;

                    myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "ProvinceState",
                        RowsInserted = syncRH.Count_ProvinceStates
                    };

                    ClientData_TableUpdated(null, myEventArgs);

                    if (!IC_Tools.IEnumeableIsNullOrEmpty<IntervalUnits>(intervalUnits))
                        if (intervalUnits.Count<IntervalUnits>() > 0)
                        {
                            syncRH.Count_IntervalUnits = db.ExecuteCompoundInsert<IntervalUnits>(intervalUnits);
                            recordsUpdated += syncRH.Count_IntervalUnits;
                        }

                    //Notify Subscribers
                    SyncProgressData.Count_ClientData.IntervalUnitsProgress = syncRH.Count_IntervalUnits;

                    myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "IntervalUnits",
                        RowsInserted = syncRH.Count_IntervalUnits
                    };

                    ClientData_TableUpdated(null, myEventArgs);

                    if (!IC_Tools.IEnumeableIsNullOrEmpty<CertIntervalUnits>(certIntervalUnits))
                        if (certIntervalUnits.Count<CertIntervalUnits>() > 0)
                        {
                            syncRH.Count_CertIntervalUnits = db.ExecuteCompoundInsert<CertIntervalUnits>(certIntervalUnits);
                            recordsUpdated += syncRH.Count_CertIntervalUnits;
                        }

                    //Notify Subscribers
                    SyncProgressData.Count_ClientData.CertIntervalUnitsProgress = syncRH.Count_CertIntervalUnits;

                    myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "CertIntervalUnits",
                        RowsInserted = syncRH.Count_CertIntervalUnits
                    };

                    // After this last notification, the history record is saved once with every
                    // count set above. An exception from any earlier insert or handler skips that
                    // save.
                    ClientData_TableUpdated(null, myEventArgs);

                    //Save the new history
                    db.SaveRecord<SyncResultHistory>(syncRH);
                    #endregion  Saving to the database
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            // The sum covers employees, permissions, modules, settings, kits, unit conversions,
            // units, countries, province states and both interval-unit tables. It is 0 for an
            // empty reply.
            return recordsUpdated;
        }

        /// <summary>
        /// Downloads one page of client contacts into the ClientsContacts table and returns the
        /// inserted count. It keeps no history, progress or event, even though it takes its paging
        /// values from syncParams like the tracked downloads.
        /// </summary>
        internal async static Task<int> downloadClientsContacts(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadClientsContactsCompletedEventArgs, byte[]> clientsContactsWrapper =
                    new AsyncWrapper<syncDownloadClientsContactsCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadClientsContactsCompleted += clientsContactsWrapper.Event;
                // Passes the refresh flag, as downloadClients does.
                mwsClient.syncDownloadClientsContactsAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key, syncParams.refresh);

                //Await Async method
                var data = await clientsContactsWrapper.Task;

                //Evaluate Exception
                if (clientsContactsWrapper.Exception != null)
                    throw GetSyncException("downloadClientsContacts", clientsContactsWrapper.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                int intUpdated = 0;
                intUpdated = db.ExecuteCompoundInsert<ClientsContact>(s, Tables_enum.pribevio1_ClientsContacts.ToString());

                retVal = intUpdated;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Asks the service to delete the redundant UTIs for the comma-separated reference numbers,
        /// then reads the decompressed reply. Exactly "Success" returns true, a reply containing
        /// "HitException" throws WebServiceException, and any other text returns false.
        /// </summary>
        internal async static Task<bool> DeleteRedundantUTIs(WebServiceConnection Connection, int ClientUID, string refNums_CSV, string key)
        {
            bool retVal = false;

            try
            {
                var mwsClient = Connection.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<deleteRedundantUTIsCompletedEventArgs, byte[]> RedundantUTIsWrapper =
                    new AsyncWrapper<deleteRedundantUTIsCompletedEventArgs, byte[]>(true);

                mwsClient.deleteRedundantUTIsCompleted += RedundantUTIsWrapper.Event;
                mwsClient.deleteRedundantUTIsAsync(ClientUID, refNums_CSV, key);

                //Await Async method
                var data = await RedundantUTIsWrapper.Task;

                //Evaluate Exception
                if (RedundantUTIsWrapper.Exception != null)
                    throw GetSyncException("DeleteRedundantUTIs", RedundantUTIsWrapper.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                // The comparison is exact and case-sensitive, so "Success" with surrounding
                // whitespace falls through to the false result.
                if (s == "Success")
                    retVal = true;
                else if (s.Contains("HitException"))
                    throw new WebServiceException();
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }
        #endregion


        #region Download Item Data Methods
        /// <summary>
        /// Downloads one page of items for the client and the customer IDs in syncParams. The
        /// history count is increased and saved before subscribers are told, and progress and the
        /// event follow only when rows were inserted. The method returns 0 both for an empty
        /// payload and for a page that inserted nothing.
        /// </summary>
        internal async static Task<int> downloadItemData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;


            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadItemDataCompletedEventArgs, byte[]> itemDataWrapper =
                    new AsyncWrapper<syncDownloadItemDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadItemDataCompleted += itemDataWrapper.Event;
                // customersIDs narrows the request. Unlike downloadClients, no refresh flag is
                // sent.
                mwsClient.syncDownloadItemDataAsync(syncParams.clientUID, syncParams.customersIDs, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await itemDataWrapper.Task;

                //Evaluate Exception
                if (itemDataWrapper.Exception != null)
                    throw GetSyncException("DownloadItemData", itemDataWrapper.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    // Decompression and all database work happen only for a non-empty payload.
                    string s = IC_Tools.DecompressMyStringData(data);

                    int intItemsUpdated = 0;

                    //get Sync history - create a new one if this is a new sync.
                    SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                    if (syncRH == null)
                        syncRH = new SyncResultHistory(SyncStartTime);

                    // The table name comes from Tables_enum.procMobileSyncItems. The returned
                    // count is the value the history, progress and event all use.
                    intItemsUpdated = db.ExecuteCompoundInsert<Item>(s, Tables_enum.procMobileSyncItems.ToString());

                    // Unlike downloadClients, the count is added before progress is set, so
                    // progress includes this page. For example, 500 stored and 100 new give
                    // ItemsProgress 600.
                    syncRH.Count_Items += intItemsUpdated;

                    // Saved even when the page inserted nothing, so a first empty page still
                    // creates the run's history record.
                    db.SaveRecord<SyncResultHistory>(syncRH);

                    //Notify Subscribers
                    if (intItemsUpdated > 0)
                    {
                        SyncProgressData.Count_ItemData.ItemsProgress = syncRH.Count_Items;

                        TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                        {
                            TableName = "Item",
                            RowsInserted = intItemsUpdated
                        };

                        ItemData_TableUpdated(null, myEventArgs);
                        
                        retVal = intItemsUpdated;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Downloads one page of item attribute rows. It follows downloadItemData, except that
        /// retVal takes the inserted count even when it is 0, and the request also carries the
        /// refresh flag and syncGuid.
        /// </summary>
        internal async static Task<int> downloadItemAttributesData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;
            string ModifiedSince = ((DateTime)syncParams.ModifiedSince).ToString("yyyy-MM-dd HH:mm:ss");


            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadItemsAttributesDataCompletedEventArgs, byte[]> itemAttributesDataWrapper =
                    new AsyncWrapper<syncDownloadItemsAttributesDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadItemsAttributesDataCompleted += itemAttributesDataWrapper.Event;
                // The parameter order differs from the other item calls: refresh and syncGuid come
                // before key.
                mwsClient.syncDownloadItemsAttributesDataAsync(syncParams.clientUID, syncParams.customersIDs, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.refresh, syncParams.syncGuid, syncParams.key);

                //Await Async method
                var data = await itemAttributesDataWrapper.Task;

                //Evaluate Exception
                if (itemAttributesDataWrapper.Exception != null)
                    throw GetSyncException("DownloadItemsAttributesData", itemAttributesDataWrapper.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    string s = IC_Tools.DecompressMyStringData(data);

                    //get Sync history - create a new one if this is a new sync.
                    SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                    if (syncRH == null)
                        syncRH = new SyncResultHistory(SyncStartTime);

                    int intItemsUpdated = 0;

                    intItemsUpdated = db.ExecuteCompoundInsert<ItemAttribute>(s, Tables_enum.pribevio1_ItemsAttributes.ToString());

                    // Added to the history before progress is read, so ItemsAttributesProgress
                    // includes this page.
                    syncRH.Count_ItemAttributes += intItemsUpdated;

                    db.SaveRecord<SyncResultHistory>(syncRH);

                    //Notify Subscribers
                    if (intItemsUpdated > 0)
                    {
                        SyncProgressData.Count_ItemData.ItemsAttributesProgress = syncRH.Count_ItemAttributes;

                        TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                        {
                            TableName = "ItemsAttributes",
                            RowsInserted = intItemsUpdated
                        };

                        ItemData_TableUpdated(null, myEventArgs);
                    }

                    // Set for every non-empty payload, whether or not any rows were inserted.
                    retVal = intItemsUpdated;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Downloads one page of item file records into the procMobileSyncItemsFiles table, using
        /// the same count, save, then notify order as downloadItemAttributesData.
        /// </summary>
        internal async static Task<int> downloadItemFilesData(IC_Online_Sync.SyncParams syncParams)
        {

            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadItemsFilesDataCompletedEventArgs, byte[]> itemFilesDataWrapper =
                    new AsyncWrapper<syncDownloadItemsFilesDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadItemsFilesDataCompleted += itemFilesDataWrapper.Event;
                mwsClient.syncDownloadItemsFilesDataAsync(syncParams.clientUID, syncParams.customersIDs, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await itemFilesDataWrapper.Task;

                //Evaluate Exception
                if (itemFilesDataWrapper.Exception != null)
                    throw GetSyncException("DownloadItemFilesData", itemFilesDataWrapper.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    string s = IC_Tools.DecompressMyStringData(data);
                    int intItemsFilesUpdated = 0;

                    //get Sync history - create a new one if this is a new sync.
                    SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                    if (syncRH == null)
                        syncRH = new SyncResultHistory(SyncStartTime);

                    intItemsFilesUpdated = db.ExecuteCompoundInsert<ItemFile >(s, Tables_enum.procMobileSyncItemsFiles.ToString());

                    // Count_ItemFiles grows by this page's count and is saved whether or not
                    // anything was inserted.
                    syncRH.Count_ItemFiles += intItemsFilesUpdated;

                    db.SaveRecord<SyncResultHistory>(syncRH);

                    //Notify Subscribers
                    if (intItemsFilesUpdated > 0)
                    {
                        SyncProgressData.Count_ItemData.ItemsFilesProgress = syncRH.Count_ItemFiles;

                        TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                        {
                            TableName = "ItemsFile",
                            RowsInserted = intItemsFilesUpdated
                        };

                        ItemData_TableUpdated(null, myEventArgs);
                    }

                    retVal = intItemsFilesUpdated;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Downloads one page of chip-to-item links. The history is updated and saved only when
        /// rows were inserted, so an empty page neither creates nor changes a history record.
        /// </summary>
        internal async static Task<int> downloadChipsData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;


            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadChipsDataCompletedEventArgs, byte[]> chipsDataWrapper =
                    new AsyncWrapper<syncDownloadChipsDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadChipsDataCompleted += chipsDataWrapper.Event;
                mwsClient.syncDownloadChipsDataAsync(syncParams.clientUID, syncParams.customersIDs, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await chipsDataWrapper.Task;

                //Evaluate Exception
                if (chipsDataWrapper.Exception != null)
                    throw GetSyncException("DownloadChipsData", chipsDataWrapper.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    string s = IC_Tools.DecompressMyStringData(data);

                    int intItemsUpdated = 0;

                    //get Sync history - create a new one if this is a new sync.
                    SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                    if (syncRH == null)
                        syncRH = new SyncResultHistory(SyncStartTime);

                    intItemsUpdated = db.ExecuteCompoundInsert<ChipsOnItem>(s, Tables_enum.procMobileSyncChipsOnItems.ToString());
                    // Both the history save and the notification sit inside this branch, so a page
                    // with 0 rows persists nothing.
                    if (intItemsUpdated > 0)
                    {
                        syncRH.Count_ChipsOnItems += intItemsUpdated;
                        db.SaveRecord<SyncResultHistory>(syncRH);

                        //Notify Subscribers
                        SyncProgressData.Count_ItemData.ChipsOnItemsProgress = syncRH.Count_ChipsOnItems;

                        TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                        {
                            TableName = "ChipsOnItem",
                            RowsInserted = intItemsUpdated
                        };

                        ItemData_TableUpdated(null, myEventArgs);
                    }

                    retVal = intItemsUpdated;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return retVal;
        }

        /// <summary>
        /// Downloads one page of file records. The order differs from the other item downloads:
        /// FilesProgress is set from the history before this page's count is added, and then the
        /// count is added and saved whether or not rows arrived.
        /// </summary>
        internal async static Task<int> downloadFileData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;


            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadFileDataCompletedEventArgs, byte[]> fileDataWrapper =
                    new AsyncWrapper<syncDownloadFileDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadFileDataCompleted += fileDataWrapper.Event;
                mwsClient.syncDownloadFileDataAsync(syncParams.clientUID, syncParams.customersIDs, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await fileDataWrapper.Task;

                //Evaluate Exception
                if (fileDataWrapper.Exception != null)
                    throw GetSyncException("DownloadFileData", fileDataWrapper.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    string s = IC_Tools.DecompressMyStringData(data);

                    int intItemsUpdated = 0;

                    //get Sync history - create a new one if this is a new sync.
                    SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                    if (syncRH == null)
                        syncRH = new SyncResultHistory(SyncStartTime);

                    intItemsUpdated = db.ExecuteCompoundInsert<Core.BL.File>(s, Tables_enum.procMobileSyncFiles.ToString());

                    // For example, 40 files already counted and 10 new give FilesProgress 40 and a
                    // saved Count_Files of 50.
                    if (intItemsUpdated > 0)
                    {
                        //Notify Subscribers
                        SyncProgressData.Count_ItemData.FilesProgress = syncRH.Count_Files;

                        TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                        {
                            TableName = "Files",
                            RowsInserted = intItemsUpdated
                        };

                        ItemData_TableUpdated(null, myEventArgs);
                    }

                    // Runs for every non-empty payload, including when intItemsUpdated is 0, so a
                    // history record is created and saved even for a page with no rows.
                    syncRH.Count_Files += intItemsUpdated;
                    db.SaveRecord<SyncResultHistory>(syncRH);

                    retVal = intItemsUpdated;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return retVal;
        }

        /// <summary>
        /// Asks the service for the size of the file at path and returns it as a long. There is no
        /// try block, and the wrapper's exception is rethrown as is, without GetSyncException
        /// mapping.
        /// </summary>
        internal async static Task<long> getFileSize(WebServiceConnection conn, string path)
        {
            var service = conn.GetClient();
            // The wrapper's result type is long, matching the size carried by the completed event
            // arguments.
            var asyncWrapper = new AsyncWrapper<getFileSizeCompletedEventArgs, long>(true);
            service.getFileSizeCompleted += asyncWrapper.Event;
            service.getFileSizeAsync(path);

            var length = await asyncWrapper.Task;

            if (asyncWrapper.Exception != null)
                throw asyncWrapper.Exception;

            return length;
        }

        /// <summary>
        /// Requests a block of the file at filePath, passing offset and maxBufferSize, and returns
        /// the bytes as received. Unlike the record downloads, nothing is decompressed or stored.
        /// </summary>
        internal async static Task<byte[]> downloadFileStream(WebServiceConnection conn, string filePath, int offset, int maxBufferSize)
        {
            var service = conn.GetClient();
            var asyncWrapper = new AsyncWrapper<syncDownloadFileStreamCompletedEventArgs, byte[]>(true);
            service.syncDownloadFileStreamCompleted += asyncWrapper.Event;
            service.syncDownloadFileStreamAsync(filePath, offset, maxBufferSize);

            var fileData = await asyncWrapper.Task;

            // Failures are rethrown unmapped, as in getFileSize.
            if (asyncWrapper.Exception != null)
                throw asyncWrapper.Exception;

            return fileData;
        }
        #endregion


        #region Upload Additions
        /// <summary>
        /// Uploads a batch of item updates. The list is serialized to XML with MyXmlSerializer,
        /// compressed, and sent with the client UID, sync ID and key, and the service's bool result
        /// is returned unchanged. No local rows are changed.
        /// </summary>
        internal async static Task<bool> UploadItemUpdates(WebServiceConnection Connection, List<Item> items, int clientUID, string syncID, string key)
        {

            IC_Tools.MyXmlSerializer SerializeList = new IC_Tools.MyXmlSerializer(typeof(List<Item>));
            string myXml = SerializeList.GetXml(items);
            // Every upload payload in this class is prepared with the same serialize-then-compress
            // step, and replies are read back with DecompressMyStringData.
            byte[] data = IC_Tools.CompressMyStringData(myXml);

            var mwsClient = Connection.GetClient();

            //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
            //return bool data from the Completed Event.
            AsyncWrapper<syncUploadItemUpdatesCompletedEventArgs, bool> itemUpdateDataWrapper =
                new AsyncWrapper<syncUploadItemUpdatesCompletedEventArgs, bool>(true);

            mwsClient.syncUploadItemUpdatesCompleted += itemUpdateDataWrapper.Event;
            mwsClient.syncUploadItemUpdatesAsync(data, clientUID, syncID, key);

            //Await Async method
            bool result = await itemUpdateDataWrapper.Task;

            //Evaluate Exception
            if (itemUpdateDataWrapper.Exception != null)
                throw GetSyncException("Uploading Asset Updates", itemUpdateDataWrapper.Exception);

            // If the call failed, a mapped exception was thrown before this point; otherwise the
            // bool comes straight from the completed call.
            return result;

        }

        /// <summary>
        /// Creates one new item on the server together with its chip IDs. Known error markers in
        /// the reply are logged through the Set...Error methods and thrown as UploadException. An
        /// unreadable reply returns 0 without local changes. Otherwise the local item and its chips
        /// are replaced with the server's versions and the server's ItemUID is returned. A null
        /// Item also returns 0.
        /// </summary>
        internal async static Task<int> UploadItemsNew(WebServiceConnection Connection, Database db, CompleteItem completeItem, int clientUID, string syncID, string key)
        {
            int retVal = 0;
            Item item = completeItem.Item;
            // DistinctBy removes duplicate chip IDs and keeps the first occurrence, so chips A, A,
            // B become A, B.
            List<ChipsOnItem> chipsOnItems = completeItem.ChipsOnItems.DistinctBy(c => c.ChipID).ToList<ChipsOnItem>();
            string chipIDs = string.Empty;

            if (item != null)
            {
                if (chipsOnItems != null && chipsOnItems.Count > 0)
                {
                    // Joined with commas and no spaces, so chips A and B give "A,B". With no
                    // chips, the empty string is sent.
                    chipIDs = String.Join(",", chipsOnItems.Select(x => x.ChipID));
                }

                // The serializer is built for a single Item, not a list, so one item goes in each
                // request.
                IC_Tools.MyXmlSerializer SerializeList = new IC_Tools.MyXmlSerializer(typeof(Item));
                string myXml = SerializeList.GetXml(item);
                byte[] data = IC_Tools.CompressMyStringData(myXml);

                var mwsClient = Connection.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncUploadItemNewCompletedEventArgs, byte[]> itemNewDataWrapper =
                    new AsyncWrapper<syncUploadItemNewCompletedEventArgs, byte[]>(true);

                mwsClient.syncUploadItemNewCompleted += itemNewDataWrapper.Event;
                // chipIDs is the comma-joined list built above; syncID and key are forwarded
                // unchanged.
                mwsClient.syncUploadItemNewAsync(data, chipIDs, clientUID, syncID, key);

                //Await Async method
                var itemData = await itemNewDataWrapper.Task;

                //Evaluate Exception
                if (itemNewDataWrapper.Exception != null)
                    throw GetSyncException("Uploading New Assets", itemNewDataWrapper.Exception);

                // The marker checks below are substring tests on the decompressed reply and run in
                // order, so a reply containing several markers is handled by the first one that
                // matches.
                string s = IC_Tools.DecompressMyStringData(itemData);
                bool unreadable = false;

                // The duplicate is logged under the current SyncErrorID before the exception is
                // thrown. The UploadException carries the asset number, the ItemUID, the joined
                // chip list and syncID for the caller.
                if(s.Contains("AssetNumberAlreadyInUse")) 
                {
                    SetDuplicateAssetNumberError(completeItem.Item.ItemUID, completeItem.Item.AssetNumber, db);
                    throw new UploadException("The Asset was not created - the Asset# is already in use.") 
                    { AssetNumber = completeItem.Item.AssetNumber, ItemUID = completeItem.Item.ItemUID, ChipID = chipIDs, SyncID = syncID };
                }
                else if(s.Contains("ChipAlreadyInUse")) 
                {
                    // Logs only the first chip from the item's original chip list, even when
                    // several were sent; the exception still carries the full joined list.
                    SetChipInUseError(completeItem.Item.ItemUID, completeItem.ChipsOnItems.First().ChipID, db);
                    throw new UploadException("The Asset was not created due to the ChipID already in use on another Asset.") 
                    { AssetNumber = completeItem.Item.AssetNumber, ItemUID = completeItem.Item.ItemUID, ChipID = chipIDs, SyncID = syncID };
                }
                else if (s.Contains("InvalidChip"))
                {
                    // Handled like the in-use case, but recorded as an InvalidChip.
                    SetInvalidChipError(completeItem.Item.ItemUID, completeItem.ChipsOnItems.First().ChipID, db);
                    throw new UploadException("The Asset was not created - there was a problem validating the ChipID.") 
                    { AssetNumber = completeItem.Item.AssetNumber, ItemUID = completeItem.Item.ItemUID, ChipID = chipIDs, SyncID = syncID };
                }

                // Either this marker or HitException sets unreadable. The method then skips
                // parsing and returns 0, leaving the local item as it was.
                if(s.Contains("UnableToParseXml")) 
                    unreadable = true;

                if (s.Contains("HitException"))
                    unreadable = true;

                if (unreadable != true)
                {
                    XDocument xml = XDocument.Parse(s);

                    // Required fields are unwrapped with .Value. A null AssetNumber or SerialNum
                    // becomes the empty string, so the item saved from this projection has no null
                    // in those two fields.
                    IEnumerable<Item> items = xml.Descendants(Tables_enum.pribevio1_Items.ToString()).Select(x => new Item
                    {
                    ItemUID = (IC_Tools.GetIntFromXmlElement(x, "ItemUID")).Value,
                    ParentItemUID = IC_Tools.GetIntFromXmlElement(x, "ParentItemUID"),
                    ParentItemValuePath = IC_Tools.GetStringFromXmlElement(x, "ParentItemValuePath"),
                    Description = IC_Tools.GetStringFromXmlElement(x, "Description"),
                    AssetNumber = IC_Tools.GetStringFromXmlElement(x, "AssetNumber") == null ? string.Empty : IC_Tools.GetStringFromXmlElement(x, "AssetNumber"),
                    SerialNum = IC_Tools.GetStringFromXmlElement(x, "SerialNum") == null ? string.Empty : IC_Tools.GetStringFromXmlElement(x, "SerialNum"),
                    ItemSubCategoryUID = (IC_Tools.GetIntFromXmlElement(x, "ItemSubCategoryUID")).Value,
                    LocationID = (IC_Tools.GetIntFromXmlElement(x, "LocationID")).Value,
                    KitID = IC_Tools.GetIntFromXmlElement(x, "KitID"),
                    isLocation = (IC_Tools.GetBoolFromXmlElement(x, "isLocation")).Value,
                    PeriodicCertRequired = (IC_Tools.GetBoolFromXmlElement(x, "PeriodicCertRequired")).Value,
                    CertStatus = IC_Tools.GetStringFromXmlElement(x, "CertStatus"),
                    LastCertDate = IC_Tools.GetDateTimeFromXmlElement(x, "LastCertDate"),
                    CertInterval = IC_Tools.GetIntFromXmlElement(x, "CertInterval"),
                    CertIntervalUnitsID = IC_Tools.GetStringFromXmlElement(x, "CertIntervalUnitsID"),
                    NextCertDate = IC_Tools.GetDateTimeFromXmlElement(x, "NextCertDate"),
                    CertificationSchedulesDetailsID = (IC_Tools.GetIntFromXmlElement(x, "CertificationSchedulesDetailsID")) == null ? (int?)null : IC_Tools.GetIntFromXmlElement(x, "CertificationSchedulesDetailsID"),
                    PeriodicInspectionRequired = (IC_Tools.GetBoolFromXmlElement(x, "PeriodicInspectionRequired")).Value,
                    InspectionStatus = IC_Tools.GetStringFromXmlElement(x, "InspectionStatus"),
                    LastInspectionDate = IC_Tools.GetDateTimeFromXmlElement(x, "LastInspectionDate"),
                    InspectionInterval = IC_Tools.GetIntFromXmlElement(x, "InspectionInterval"),
                    InspectionIntervalUnitsID = IC_Tools.GetStringFromXmlElement(x, "InspectionIntervalUnitsID"),
                    NextInspectionDate = IC_Tools.GetDateTimeFromXmlElement(x, "NextInspectionDate"),
                    InspectionSchedulesDetailsID = IC_Tools.GetIntFromXmlElement(x, "InspectionSchedulesDetailsID"),
                    CreatedByReaderID = IC_Tools.GetStringFromXmlElement(x, "CreatedByReaderID"),
                    CreatedByEmployeeID = IC_Tools.GetIntFromXmlElement(x, "CreatedByEmployeeID"),
                    AssignedToEmployeeID = IC_Tools.GetIntFromXmlElement(x, "AssignedToEmployeeID"),
                    CreatedDate = IC_Tools.GetDateTimeFromXmlElement(x, "CreatedDate"),
                    CreatedDateOffset = IC_Tools.GetStringFromXmlElement(x, "CreatedDateOffset"),
                    InServiceDate = IC_Tools.GetDateTimeFromXmlElement(x, "InServiceDate"),
                    ExpiryDate = IC_Tools.GetDateTimeFromXmlElement(x, "ExpiryDate"),
                    OutOfServiceDate = IC_Tools.GetDateTimeFromXmlElement(x, "OutOfServiceDate"),
                    OwnerClientUID = (IC_Tools.GetIntFromXmlElement(x, "OwnerClientUID")).Value,
                    ModifiedDate = (IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate")).Value,
                    Make = IC_Tools.GetStringFromXmlElement(x, "Make"),
                    Model = IC_Tools.GetStringFromXmlElement(x, "Model"),
                    Status = IC_Tools.GetStringFromXmlElement(x, "Status"),
                    LatestCertID = IC_Tools.GetIntFromXmlElement(x, "LatestCertID"),
                    LatestCertificationOpResultsGUID = IC_Tools.GetStringFromXmlElement(x, "LatestCertificationOpResultsGUID"),
                    LatestInspectionOpResultsGUID = IC_Tools.GetStringFromXmlElement(x, "LatestInspectionOpResultsGUID"),
                    RentalItem = IC_Tools.GetBoolFromXmlElement(x, "RentalItem"),
                    RentalStatusID = IC_Tools.GetIntFromXmlElement(x, "RentalStatusID"),
                    UnavailableForRental = IC_Tools.GetBoolFromXmlElement(x, "UnavailableForRental"),
                    ItemReorderProcessed = IC_Tools.GetBoolFromXmlElement(x, "ItemReorderProcessed"),
                    NewCatID = IC_Tools.GetIntFromXmlElement(x, "NewCatID"),
                    LSIID = IC_Tools.GetIntFromXmlElement(x, "LSIID")
                    });

                    // The reply's ChipsOnItemsUID element fills ChipsOnItemsID, and ItemUID links
                    // each chip to the returned item.
                    IEnumerable<ChipsOnItem> chipsonitems = xml.Descendants(Tables_enum.pribevio1_ChipsOnItems.ToString()).Select(x => new ChipsOnItem
                    {
                        ChipsOnItemsID = (IC_Tools.GetIntFromXmlElement(x, "ChipsOnItemsUID")).Value,
                        ChipID = IC_Tools.GetStringFromXmlElement(x, "ChipID"),
                        ItemUID = (IC_Tools.GetIntFromXmlElement(x, "ItemUID")).Value,
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status")
                    });



                    if (items != null)
                    {
                        // Only the first item element in the reply is used.
                        Item savedItem = items.FirstOrDefault<Item>();
                        List<ChipsOnItem> savedChips = chipsonitems.ToList<ChipsOnItem>();

                        // The server's ItemUID becomes the return value and can differ from the
                        // local one used by the deletes below.
                        retVal = savedItem.ItemUID;

                        //Remove the saved versions since they disappeared from the database
                        db.DeleteItem(item.ItemUID);
                        // The old rows, keyed by the local ItemUID, are removed before the server
                        // versions are saved, so the item is not kept under both UIDs.
                        db.DeleteChipsOnItemsByItemUID(item.ItemUID);

                        db.SaveRow(savedItem);

                        // Chips are saved after the item, all in one call.
                        db.SaveRows<ChipsOnItem>(savedChips);
                    }

                }
            }


            return retVal;
        }

        /// <summary>
        /// Uploads item attribute rows and returns the IDs the server did not confirm. Rows
        /// confirmed in the reply have RequiresUpload cleared. With deleteOldRecords those rows are
        /// then deleted locally; otherwise every passed row is saved back through
        /// ExecuteCompoundInsert with its updated flag.
        /// </summary>
        internal async static Task<string> UploadItemAttributes(WebServiceConnection Connection, Database db, List<ItemAttribute> itemAttributes, int clientUID, string syncID, string key, bool deleteOldRecords = false)
        {
            string retVal = string.Empty;
            string iAttributesId = string.Empty;

            try
            {
                foreach(ItemAttribute itemAttr in itemAttributes) 
                {
                    if (!iAttributesId.Contains(itemAttr.ItemsAttributesID.ToString())) {
                        if (iAttributesId.Length > 0)
                            iAttributesId += ",";
                        iAttributesId += itemAttr.ItemsAttributesID.ToString();
                    }
                }

                string[] input = iAttributesId.Split(',');

                // All passed attributes travel in one serialized list.
                IC_Tools.MyXmlSerializer SerializeList = new IC_Tools.MyXmlSerializer(typeof(List<ItemAttribute>));
                string myXml = SerializeList.GetXml(itemAttributes);
                byte[] data = IC_Tools.CompressMyStringData(myXml);

                var mwsClient = Connection.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncUploadItemAttributesCompletedEventArgs, byte[]> itemAttributeDataWrapper =
                    new AsyncWrapper<syncUploadItemAttributesCompletedEventArgs, byte[]>(true);

                mwsClient.syncUploadItemAttributesCompleted += itemAttributeDataWrapper.Event;
                mwsClient.syncUploadItemAttributesAsync(data, clientUID, syncID, key);

                //Await Async method
                var itemAttributesData = await itemAttributeDataWrapper.Task;

                //Evaluate Exception
                if (itemAttributeDataWrapper.Exception != null)
                    throw GetSyncException("Uploading Asset Attributes", itemAttributeDataWrapper.Exception);

                //evaluate the result
                //the result is a string containing all attribute IDs uploaded, separated by commas

                string s = IC_Tools.DecompressMyStringData(itemAttributesData);
                // Membership is an exact string comparison against the split parts. For example, a
                // reply of "5,7" for attributes 5, 7 and 9 confirms 5 and 7 and leaves 9
                // unconfirmed.
                string[] uploadedList = s.Split(',');
                List<string> deleteList = new List<string>();

                foreach (ItemAttribute itemAttribute in itemAttributes) 
                {
                    if (!uploadedList.Contains(itemAttribute.ItemsAttributesID.ToString()))
                        retVal += itemAttribute.ItemsAttributesID.ToString();
                    else {
                        deleteList.Add(itemAttribute.ItemsAttributesID.ToString());
                        itemAttribute.RequiresUpload = false;
                    }
                }

                // Deleting and re-saving are alternatives. With deleteOldRecords, the confirmed
                // IDs are passed as a comma-joined list and unconfirmed rows stay as they were;
                // without it, all rows, confirmed or not, are written back.
                if(deleteOldRecords)
                    db.DeleteItemAttributes(string.Join(",", deleteList.ToArray()));
                else {
                    db.ExecuteCompoundInsert<ItemAttribute>(itemAttributes);
                } 


            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Uploads attribute history records. The reply's content is not examined, so true only
        /// means the call finished without a wrapper exception.
        /// </summary>
        internal async static Task<bool> UploadItemsAttributesHistory(WebServiceConnection Connection, List<ItemAttributeHistory> historyRecords, int clientUID, string syncID, string key)
        {
            bool retVal = false;

            try
            {
                IC_Tools.MyXmlSerializer SerializeList = new IC_Tools.MyXmlSerializer(typeof(List<ItemAttributeHistory>));
                string myXml = SerializeList.GetXml(historyRecords);
                byte[] data = IC_Tools.CompressMyStringData(myXml);

                var mwsClient = Connection.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncUploadItemsAttributesHistoryCompletedEventArgs, byte[]> itemHistoryWrapper =
                    new AsyncWrapper<syncUploadItemsAttributesHistoryCompletedEventArgs, byte[]>(true);

                mwsClient.syncUploadItemsAttributesHistoryCompleted += itemHistoryWrapper.Event;
                mwsClient.syncUploadItemsAttributesHistoryAsync(data, clientUID, syncID, key);

                //Await Async method
                var itemHistory = await itemHistoryWrapper.Task;

                //Evaluate Exception
                if (itemHistoryWrapper.Exception != null)
                    throw GetSyncException("Uploading Asset Attributes History", itemHistoryWrapper.Exception);

                retVal = true;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Works like UploadItemsAttributesHistory, for chip-on-item history; a failure is mapped
        /// with an empty message.
        /// </summary>
        internal async static Task<bool> UploadChipsOnItemsHistory(WebServiceConnection Connection, List<ChipOnItemHistory> historyRecords, int clientUID, string syncID, string key)
        {

            bool retVal = false;

            try
            {
                IC_Tools.MyXmlSerializer SerializeList = new IC_Tools.MyXmlSerializer(typeof(List<ChipOnItemHistory>));
                string myXml = SerializeList.GetXml(historyRecords);
                byte[] data = IC_Tools.CompressMyStringData(myXml);

                var mwsClient = Connection.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncUploadChipsOnItemsHistoryCompletedEventArgs, byte[]> chipsOnItemHistoryWrapper =
                    new AsyncWrapper<syncUploadChipsOnItemsHistoryCompletedEventArgs, byte[]>(true);

                mwsClient.syncUploadChipsOnItemsHistoryCompleted += chipsOnItemHistoryWrapper.Event;
                mwsClient.syncUploadChipsOnItemsHistoryAsync(data, clientUID, syncID, key);

                //Await Async method
                var itemHistory = await chipsOnItemHistoryWrapper.Task;

                //Evaluate Exception
                if (chipsOnItemHistoryWrapper.Exception != null)
                    throw GetSyncException("", chipsOnItemHistoryWrapper.Exception);

                retVal = true;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Uploads chip-to-item rows and saves the rows from the server's reply locally. It returns
        /// false when the reply reports a missing item and throws WebServiceException on
        /// HitException. It logs each chip the server marks as in use and, if there were any,
        /// throws UploadException after saving; otherwise it returns true.
        /// </summary>
        internal async static Task<bool> UploadChipsOnItemsUpdates(WebServiceConnection Connection, Database db, List<ChipsOnItem> chipsOnItems, int clientUID, string syncID, string key, bool deleteOldRecords = true)
        {

            bool retVal = true; //will be set to false, if any items are missing on the SQL Server

            try
            {
                IC_Tools.MyXmlSerializer SerializeList = new IC_Tools.MyXmlSerializer(typeof(List<ChipsOnItem>));
                string myXml = SerializeList.GetXml(chipsOnItems);
                byte[] data = IC_Tools.CompressMyStringData(myXml);

                string result = string.Empty;

                var mwsClient = Connection.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncUploadChipsOnItemsUpdatesCompletedEventArgs, byte[]> chipsOnItemWrapper =
                    new AsyncWrapper<syncUploadChipsOnItemsUpdatesCompletedEventArgs, byte[]>(true);

                mwsClient.syncUploadChipsOnItemsUpdatesCompleted += chipsOnItemWrapper.Event;
                mwsClient.syncUploadChipsOnItemsUpdatesAsync(data, clientUID, syncID, key);

                //Await Async method
                var chipsOnItemUpdateData = await chipsOnItemWrapper.Task;

                //Evaluate Exception
                if (chipsOnItemWrapper.Exception != null)
                    throw GetSyncException("Uploading ChipsOnItems Updates", chipsOnItemWrapper.Exception);

                result = IC_Tools.DecompressMyStringData(chipsOnItemUpdateData);

                // A MissingItem reply has text before its XML, so everything before the first '<'
                // is cut off. For example, "MissingItem<root>...</root>" continues as
                // "<root>...</root>".
                if (result.Contains("MissingItem"))
                {
                    retVal = false;
                    result = result.Substring(result.IndexOf('<'), result.Length - result.IndexOf('<'));
                }
                else if (result.Contains("HitException"))
                    throw new WebServiceException();

                // The reply is parsed as an element, turned back into a string and parsed again as
                // a document. A reply that is not well-formed XML throws XmlException here.
                XElement xmlEl = XElement.Parse(result);
                string parseStr = xmlEl.ToString();

                // SyncErrorCode is required on each chip. A null from the helper throws right
                // away, because ToList materializes the list here.
                List<ChipsOnItem> updatedChips = XDocument.Parse(parseStr).Descendants("ChipsOnItem").Select(x => new ChipsOnItem
                {
                    ChipsOnItemsID = (IC_Tools.GetIntFromXmlElement(x, "ChipsOnItemsID")).Value,
                    ItemUID = (IC_Tools.GetIntFromXmlElement(x, "ItemUID")).Value,
                    ChipID = IC_Tools.GetStringFromXmlElement(x, "ChipID"),
                    ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                    Status = IC_Tools.GetStringFromXmlElement(x, "Status"),
                    SyncErrorCode = (IC_Tools.GetIntFromXmlElement(x, "SyncErrorCode")).Value
                }).ToList<ChipsOnItem>();

                // A deferred filter over the materialized list; each Count call below evaluates it
                // again.
                IEnumerable<ChipsOnItem> inuseChips = updatedChips.Where<ChipsOnItem>(chip => chip.SyncErrorCode == (int)ChipsOnItem.Error.InUse);
                if (inuseChips != null)
                    if (inuseChips.Count<ChipsOnItem>() > 0)
                        foreach (ChipsOnItem chip in inuseChips)
                            SetChipInUseError(chip.ItemUID, chip.ChipID, db);


                // Local cleanup runs before the server rows are saved: rows with negative IDs are
                // deleted and the remaining rows are marked as uploaded, and only then are the
                // reply's rows written.
                if (deleteOldRecords)
                {
                    db.DeleteChipsOnItemsWithNegativeID();
                    db.UpdateChipsOnItemsToUploaded();
                }

                //Write the updated file back
                foreach (ChipsOnItem chipOnItem in updatedChips)
                {
                    if (chipOnItem.ChipsOnItemsID == (int)ChipsOnItem.Error.InUse)
                        chipOnItem.ChipsOnItemsID = db.GetNewNegativeID("ChipsOnItem", "ChipsOnItemsID");

                    db.SaveRow(chipOnItem);
                    // Passes the saved row's ID, ItemUID and ChipID to
                    // UpdateChipOnItemHistoryWithNewIDs for each row in the reply.
                    db.UpdateChipOnItemHistoryWithNewIDs(chipOnItem.ChipsOnItemsID, chipOnItem.ItemUID, chipOnItem.ChipID);
                }
                // Thrown after every row is saved and every in-use chip is logged, so the local
                // data is already updated when the caller sees the error; retVal is not returned
                // in that case.
                if (inuseChips != null && inuseChips.Count<ChipsOnItem>() > 0)
                    throw new Core.BL.UploadException("Upload encounted errors. Please check the ErrorLog.");
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Uploads new item file records and returns the decompressed reply text, or the empty
        /// string when the reply is empty. A reply containing HitException throws
        /// WebServiceException.
        /// </summary>
        internal async static Task<string> UploadItemsFilesNew(WebServiceConnection Connection, List<ItemFile> itemFiles, int clientUID, string syncID, string key)
        {
            string retVal = string.Empty;
            try
            {
                IC_Tools.MyXmlSerializer SerializeList = new IC_Tools.MyXmlSerializer(typeof(List<ItemFile>));
                string myXml = SerializeList.GetXml(itemFiles);
                byte[] data = IC_Tools.CompressMyStringData(myXml);

                var mwsClient = Connection.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncUploadItemsFilesNewCompletedEventArgs, byte[]> itemFilesNewWrapper =
                    new AsyncWrapper<syncUploadItemsFilesNewCompletedEventArgs, byte[]>(true);

                mwsClient.syncUploadItemsFilesNewCompleted += itemFilesNewWrapper.Event;
                mwsClient.syncUploadItemsFilesNewAsync(data, clientUID, syncID, key);

                //Await Async method
                var itemFilesData = await itemFilesNewWrapper.Task;

                //Evaluate Exception
                if (itemFilesNewWrapper.Exception != null)
                    throw GetSyncException("UploadItemsFilesNew", itemFilesNewWrapper.Exception);

                string s = IC_Tools.DecompressMyStringData(itemFilesData);

                if (s.Contains("HitException"))
                    throw new WebServiceException();

                if (!string.IsNullOrEmpty(s))
                    retVal = s;

            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Uploads item history. It returns true only for a reply of exactly "Success" and false
        /// for any other text, except a reply containing HitException, which throws.
        /// </summary>
        internal async static Task<bool> UploadItemsHistory(WebServiceConnection Connection, List<ItemHistory> historyRecords, int clientUID, string syncID, string key)
        {
            bool retVal = false;

            try
            {
                IC_Tools.MyXmlSerializer SerializeList = new IC_Tools.MyXmlSerializer(typeof(List<ItemHistory>));
                string myXml = SerializeList.GetXml(historyRecords);
                byte[] data = IC_Tools.CompressMyStringData(myXml);

                var mwsClient = Connection.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncUploadItemsHistoryCompletedEventArgs, byte[]> itemsHistoryWrapper =
                    new AsyncWrapper<syncUploadItemsHistoryCompletedEventArgs, byte[]>(true);

                mwsClient.syncUploadItemsHistoryCompleted += itemsHistoryWrapper.Event;
                mwsClient.syncUploadItemsHistoryAsync(data, clientUID, syncID, key);

                //Await Async method
                var itemsHistory = await itemsHistoryWrapper.Task;

                //Evaluate Exception
                if (itemsHistoryWrapper.Exception != null)
                    throw GetSyncException("Uploading Asset History", itemsHistoryWrapper.Exception);

                string s = IC_Tools.DecompressMyStringData(itemsHistory);

                if (s.Contains("HitException"))
                    throw new WebServiceException();

                if (s == "Success")
                {
                    retVal = true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;
        }

        #endregion


        #region Download Location Data Methods
        /// <summary>
        /// Downloads one page of locations for the client and customers, following
        /// downloadItemData: the count is added to Count_Locations and saved, and progress and the
        /// LocationData event follow only when rows arrived.
        /// </summary>
        internal async static Task<int> downloadLocationData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;


            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadLocationsDataCompletedEventArgs, byte[]> locationDataWrapper =
                    new AsyncWrapper<syncDownloadLocationsDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadLocationsDataCompleted += locationDataWrapper.Event;
                mwsClient.syncDownloadLocationsDataAsync(syncParams.clientUID, syncParams.customersIDs, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await locationDataWrapper.Task;

                //Evaluate Exception
                if (locationDataWrapper.Exception != null)
                    throw GetSyncException("DownloadLocationData", locationDataWrapper.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    // Decompression and all database work happen only for a non-empty payload.
                    string s = IC_Tools.DecompressMyStringData(data);

                    int intItemsUpdated = 0;

                    //get Sync history - create a new one if this is a new sync.
                    SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                    if (syncRH == null)
                        syncRH = new SyncResultHistory(SyncStartTime);

                    intItemsUpdated = db.ExecuteCompoundInsert<Location>(s, Tables_enum.procMobileSyncLocations.ToString());

                    // Added before progress is read, so LocationsProgress includes this page.
                    syncRH.Count_Locations += intItemsUpdated;

                    db.SaveRecord<SyncResultHistory>(syncRH);

                    //Notify Subscribers
                    if (intItemsUpdated > 0)
                    {
                        SyncProgressData.Count_LocationData.LocationsProgress = syncRH.Count_Locations;

                        TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                        {
                            TableName = "Location",
                            RowsInserted = intItemsUpdated
                        };

                        LocationData_TableUpdated(null, myEventArgs);
                    }

                    retVal = intItemsUpdated;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Fetches the listed locations in one unpaged call and inserts them into the Locations
        /// table. An empty reply returns 0, and no history or events are touched.
        /// </summary>
        internal async static Task<int> downloadLocations(WebServiceConnection ws, Database db, int[] locationIDs, int clientUID, string securityValue)
        {
            int retVal = 0;

            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<getLocationsByLocationIDCompletedEventArgs, byte[]> locationsWrapper =
                    new AsyncWrapper<getLocationsByLocationIDCompletedEventArgs, byte[]>(true);

                mwsClient.getLocationsByLocationIDCompleted += locationsWrapper.Event;
                mwsClient.getLocationsByLocationIDAsync(locationIDs, clientUID, securityValue);

                //Await Async method
                var data = await locationsWrapper.Task;

                //Evaluate Exception
                if (locationsWrapper.Exception != null)
                    throw GetSyncException("downloadLocations", locationsWrapper.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    string s = IC_Tools.DecompressMyStringData(data);

                    int intUpdated = 0;
                    intUpdated = db.ExecuteCompoundInsert<Location>(s, Tables_enum.pribevio1_Locations.ToString());

                    retVal = intUpdated;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Sends one new location and returns the server's version parsed from the reply. It
        /// serializes with XmlSerializer through an XmlWriter into a StringBuilder instead of using
        /// MyXmlSerializer, compresses that text, and throws WebServiceException when the reply
        /// starts with "Exception".
        /// </summary>
        internal async static Task<Core.BL.Location> UploadLocationsNew(WebServiceConnection Connection, Core.BL.Location location, int clientUID, string syncID, string key)
        {
            string retVal = string.Empty;

            Core.BL.Location retLocation = new Core.BL.Location();

            try
            {
                //Serialize our List
                XmlSerializer SerializeList = new XmlSerializer(typeof(Core.BL.Location));   //Pass the data type of the serialized data.

                StringBuilder sb = new StringBuilder();
                System.Xml.XmlWriter wrt = System.Xml.XmlWriter.Create(sb);
                SerializeList.Serialize(wrt, location);

                byte[] data = IC_Tools.CompressMyStringData(sb.ToString());

                var mwsClient = Connection.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncUploadLocationCompletedEventArgs, byte[]> locationNewWrapper =
                    new AsyncWrapper<syncUploadLocationCompletedEventArgs, byte[]>(true);

                mwsClient.syncUploadLocationCompleted += locationNewWrapper.Event;
                mwsClient.syncUploadLocationAsync(data, clientUID, syncID, key);

                //Await Async method
                var locationData = await locationNewWrapper.Task;

                //Evaluate Exception
                if (locationNewWrapper.Exception != null)
                    throw GetSyncException("UploadLocationsNew", locationNewWrapper.Exception);

                string s = IC_Tools.DecompressMyStringData(locationData);

                // Uses StartsWith, not Contains, so a reply that mentions an exception later in
                // its text goes on to XML parsing.
                if (s.StartsWith("Exception"))
                    throw new WebServiceException();

                XDocument xml = XDocument.Parse(s);

                // LocationID, ParentID, ClientUID and ModifiedDate are required; Level and
                // LocationTypeID may be null.
                IEnumerable<Core.BL.Location> locations = xml.Descendants(Tables_enum.pribevio1_Locations.ToString()).Select(x => new Core.BL.Location
                {
                    LocationID = (IC_Tools.GetIntFromXmlElement(x, "LocationID")).Value,
                    ShortDescription = IC_Tools.GetStringFromXmlElement(x, "ShortDescription"),
                    LongDescription = IC_Tools.GetStringFromXmlElement(x, "LongDescription"),
                    ParentID = (IC_Tools.GetIntFromXmlElement(x, "ParentID")).Value,
                    ClientUID = (IC_Tools.GetIntFromXmlElement(x, "ClientUID")).Value,
                    Level = IC_Tools.GetIntFromXmlElement(x, "Level"),
                    ValuePath = IC_Tools.GetStringFromXmlElement(x, "ValuePath"),
                    Notes = IC_Tools.GetStringFromXmlElement(x, "Notes"),
                    ModifiedDate = (IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate")).Value,
                    Status = IC_Tools.GetStringFromXmlElement(x, "Status"),
                    LocationTypeID = IC_Tools.GetIntFromXmlElement(x, "LocationTypeID")
                });

                // FirstOrDefault replaces the placeholder created above, so when the reply holds
                // no location element the result is null, not an empty Location.
                if (locations != null)
                    retLocation = locations.FirstOrDefault<Core.BL.Location>();
            }
            catch (Exception e)
            {
                throw e;
            }

            return retLocation;
        }
        #endregion


        /// <summary>
        /// Follows the same unpaged by-ID pattern as downloadLocations, for categories.
        /// </summary>
        internal async static Task<int> downloadCategories(WebServiceConnection ws, Database db, int[] categoryIDs, int clientUID, string securityValue)
        {
            int retVal = 0;

            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<getCategoriesByCategoryIDsCompletedEventArgs, byte[]> categoriesWrapper =
                    new AsyncWrapper<getCategoriesByCategoryIDsCompletedEventArgs, byte[]>(true);

                mwsClient.getCategoriesByCategoryIDsCompleted += categoriesWrapper.Event;
                mwsClient.getCategoriesByCategoryIDsAsync(categoryIDs, clientUID, securityValue);

                //Await Async method
                var data = await categoriesWrapper.Task;

                //Evaluate Exception
                if (categoriesWrapper.Exception != null)
                    throw GetSyncException("downloadCategories", categoriesWrapper.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    string s = IC_Tools.DecompressMyStringData(data);

                    int intUpdated = 0;
                    intUpdated = db.ExecuteCompoundInsert<Core.BL.Category>(s, Tables_enum.pribevio1_Categories.ToString());

                    retVal = intUpdated;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Follows the same unpaged by-ID pattern, inserting attributes into the Attributes table.
        /// </summary>
        internal async static Task<int> downloadAttributes(WebServiceConnection ws, Database db, int[] attributeIDs, int clientUID, string securityValue)
        {
            int retVal = 0;

            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<getAttributesByAttributeIDCompletedEventArgs, byte[]> attributesWrapper =
                    new AsyncWrapper<getAttributesByAttributeIDCompletedEventArgs, byte[]>(true);

                mwsClient.getAttributesByAttributeIDCompleted += attributesWrapper.Event;
                mwsClient.getAttributesByAttributeIDAsync(attributeIDs, clientUID, securityValue);

                //Await Async method
                var data = await attributesWrapper.Task;

                //Evaluate Exception
                if (attributesWrapper.Exception != null)
                    throw GetSyncException("downloadCategories", attributesWrapper.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    string s = IC_Tools.DecompressMyStringData(data);

                    int intUpdated = 0;
                    intUpdated = db.ExecuteCompoundInsert<Core.BL.Attribute>(s, Tables_enum.pribevio1_Attributes.ToString());

                    retVal = intUpdated;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Downloads one page of attributes. After a non-empty reply, the count is added to
        /// Count_Attributes and saved first. Progress is then set to that total, or, when nothing
        /// was inserted, AttributesRecords is set equal to AttributesProgress. The CategoryData
        /// event is raised in both cases.
        /// </summary>
        internal async static Task<int> downloadAttributesData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;


            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadAttributeDataCompletedEventArgs, byte[]> attributesDataWrapper =
                    new AsyncWrapper<syncDownloadAttributeDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadAttributeDataCompleted += attributesDataWrapper.Event;
                mwsClient.syncDownloadAttributeDataAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await attributesDataWrapper.Task;

                //Evaluate Exception
                if (attributesDataWrapper.Exception != null)
                    throw GetSyncException("DownloadAttributesData", attributesDataWrapper.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    string s = IC_Tools.DecompressMyStringData(data);

                    //get Sync history - create a new one if this is a new sync.
                    SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                    if (syncRH == null)
                        syncRH = new SyncResultHistory(SyncStartTime);

                    int intUpdated = 0;

                    intUpdated = db.ExecuteCompoundInsert<Core.BL.Attribute>(s, Tables_enum.pribevio1_Attributes.ToString());

                    syncRH.Count_Attributes += intUpdated;

                    // Saved before subscribers are told, so any handler that reads the history
                    // sees this page included.
                    db.SaveRecord<SyncResultHistory>(syncRH);

                    //Notify Subscribers
                    if (intUpdated > 0)
                        SyncProgressData.Count_CategoryData.AttributesProgress = syncRH.Count_Attributes;
                    else
                        SyncProgressData.Count_CategoryData.AttributesRecords = SyncProgressData.Count_CategoryData.AttributesProgress;

                    TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "Attributes",
                        RowsInserted = intUpdated
                    };

                    CategoryData_TableUpdated(null, myEventArgs);

                    retVal = intUpdated;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Attribute drop-down values follow downloadAttributesData exactly, with their own history
        /// count and progress fields.
        /// </summary>
        internal async static Task<int> downloadAttributesDropDownsData(IC_Online_Sync.SyncParams syncParams)
        {

            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;


            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadAttributeDropDownDataCompletedEventArgs, byte[]> attributesDropDownsWrapper =
                    new AsyncWrapper<syncDownloadAttributeDropDownDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadAttributeDropDownDataCompleted += attributesDropDownsWrapper.Event;
                mwsClient.syncDownloadAttributeDropDownDataAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await attributesDropDownsWrapper.Task;

                //Evaluate Exception
                if (attributesDropDownsWrapper.Exception != null)
                    throw GetSyncException("DownloadAttributesDropDownsData", attributesDropDownsWrapper.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    string s = IC_Tools.DecompressMyStringData(data);

                    //get Sync history - create a new one if this is a new sync.
                    SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                    if (syncRH == null)
                        syncRH = new SyncResultHistory(SyncStartTime);

                    int intUpdated = 0;
                    intUpdated = db.ExecuteCompoundInsert<AttributeDropDown>(s, Tables_enum.pribevio1_AttributesDropDowns.ToString());

                    syncRH.Count_AttributeDropDowns += intUpdated;

                    db.SaveRecord<SyncResultHistory>(syncRH);

                    //Notify Subscribers
                    if (intUpdated > 0)
                        SyncProgressData.Count_CategoryData.AttributeDropDownProgress = syncRH.Count_AttributeDropDowns;
                    else
                        SyncProgressData.Count_CategoryData.AttributeDropDownRecords = SyncProgressData.Count_CategoryData.AttributeDropDownProgress;

                    TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "AttributeDropDowns",
                        RowsInserted = intUpdated
                    };

                    CategoryData_TableUpdated(null, myEventArgs);

                    retVal = intUpdated;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return retVal;
        }


        /// <summary>
        /// Categories follow the same save-then-notify sequence as downloadAttributesData.
        /// </summary>
        internal async static Task<int> downloadCategoryData(IC_Online_Sync.SyncParams syncParams)
        {

            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;


            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadCategoryDataCompletedEventArgs, byte[]> categoryDataWrapper =
                    new AsyncWrapper<syncDownloadCategoryDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadCategoryDataCompleted += categoryDataWrapper.Event;
                mwsClient.syncDownloadCategoryDataAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await categoryDataWrapper.Task;

                //Evaluate Exception
                if (categoryDataWrapper.Exception != null)
                    throw GetSyncException("DownloadCategoryData", categoryDataWrapper.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    string s = IC_Tools.DecompressMyStringData(data);

                    //get Sync history - create a new one if this is a new sync.
                    SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                    if (syncRH == null)
                        syncRH = new SyncResultHistory(SyncStartTime);

                    int intUpdated = 0;
                    intUpdated = db.ExecuteCompoundInsert<Category>(s, Tables_enum.pribevio1_Categories.ToString());

                    syncRH.Count_Categories += intUpdated;

                    db.SaveRecord<SyncResultHistory>(syncRH);

                    //Notify Subscribers
                    if (intUpdated > 0)
                        SyncProgressData.Count_CategoryData.CategoryProgress = syncRH.Count_Categories;
                    else
                        SyncProgressData.Count_CategoryData.CategoryRecords = SyncProgressData.Count_CategoryData.CategoryProgress;

                    TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "Categories",
                        RowsInserted = intUpdated
                    };

                    CategoryData_TableUpdated(null, myEventArgs);

                    retVal = intUpdated;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return retVal;
        }

        /// <summary>
        /// Category-attribute links use the same sequence as downloadAttributesData but have no
        /// empty-payload check, so an empty reply is still decompressed and passed to the insert.
        /// </summary>
        internal async static Task<int> downloadCategoriesAttributesData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadCategoryAttributeDataCompletedEventArgs, byte[]> categoriesAttributesData =
                    new AsyncWrapper<syncDownloadCategoryAttributeDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadCategoryAttributeDataCompleted += categoriesAttributesData.Event;
                mwsClient.syncDownloadCategoryAttributeDataAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await categoriesAttributesData.Task;

                //Evaluate Exception
                if (categoriesAttributesData.Exception != null)
                    throw GetSyncException("DownloadCategoriesAttributesData", categoriesAttributesData.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                //get Sync history - create a new one if this is a new sync.
                SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                if (syncRH == null)
                    syncRH = new SyncResultHistory(SyncStartTime);

                int intUpdated = 0;

                intUpdated = db.ExecuteCompoundInsert<CategoriesAttributes>(s, Tables_enum.pribevio1_CategoriesAttributes.ToString());

                syncRH.Count_CategoryAttributes += intUpdated;

                db.SaveRecord<SyncResultHistory>(syncRH);

                //Notify Subscribers
                if (intUpdated > 0)
                    SyncProgressData.Count_CategoryData.CategoryAttributesProgress = syncRH.Count_CategoryAttributes;
                else
                    SyncProgressData.Count_CategoryData.CategoryAttributesRecords = SyncProgressData.Count_CategoryData.CategoryAttributesProgress;

                TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                {
                    TableName = "CategoryAttributes",
                    RowsInserted = intUpdated
                };

                CategoryData_TableUpdated(null, myEventArgs);

                retVal = intUpdated;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Category client defaults use a different order: progress is set from the history before
        /// this page's count is added, and the history is saved before the event. There is no
        /// empty-payload check.
        /// </summary>
        internal async static Task<int> downloadCategoriesClientsDefaultsData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadCategoriesClientsDefaultsDataCompletedEventArgs, byte[]> categoriesClientDefaultsData =
                    new AsyncWrapper<syncDownloadCategoriesClientsDefaultsDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadCategoriesClientsDefaultsDataCompleted += categoriesClientDefaultsData.Event;
                mwsClient.syncDownloadCategoriesClientsDefaultsDataAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await categoriesClientDefaultsData.Task;

                //Evaluate Exception
                if (categoriesClientDefaultsData.Exception != null)
                    throw GetSyncException("DownloadCategoriesClientsDefaultsData", categoriesClientDefaultsData.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                //get Sync history - create a new one if this is a new sync.
                SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                if (syncRH == null)
                    syncRH = new SyncResultHistory(SyncStartTime);

                int intUpdated = 0;
                intUpdated = db.ExecuteCompoundInsert<CategoryClientDefault>(s, Tables_enum.pribevio1_CategoriesClientsDefaults.ToString());

                //Notify Subscribers
                if(intUpdated > 0)
                    SyncProgressData.Count_CategoryData.CategoryClientsDefaultsProgress = syncRH.Count_CategoryClientDefaults; 
                else
                    SyncProgressData.Count_CategoryData.CategoryClientsDefaultsRecords = SyncProgressData.Count_CategoryData.CategoryClientsDefaultsProgress;

                // For example, 30 stored and 5 new report progress 30;
                // Count_CategoryClientDefaults then becomes 35 and is saved.
                syncRH.Count_CategoryClientDefaults += intUpdated;
                db.SaveRecord<SyncResultHistory>(syncRH);

                TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                {
                    TableName = "CategoryClientDefaults",
                    RowsInserted = intUpdated
                };

                CategoryData_TableUpdated(null, myEventArgs);

                retVal = intUpdated;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Prefills set progress and raise the event first, and only then add the page count and
        /// save the history, so handlers run before the count is persisted.
        /// </summary>
        internal async static Task<int> downloadCategoryAttributePrefills(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadCatsAttribsPrefillsCompletedEventArgs, byte[]> categoryAttributePrefillsData =
                    new AsyncWrapper<syncDownloadCatsAttribsPrefillsCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadCatsAttribsPrefillsCompleted += categoryAttributePrefillsData.Event;
                mwsClient.syncDownloadCatsAttribsPrefillsAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await categoryAttributePrefillsData.Task;

                //Evaluate Exception
                if (categoryAttributePrefillsData.Exception != null)
                    throw GetSyncException("DownloadCategoryAttributePrefills", categoryAttributePrefillsData.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                //get Sync history - create a new one if this is a new sync.
                SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                if (syncRH == null)
                    syncRH = new SyncResultHistory(SyncStartTime);

                int intUpdated = 0;
                intUpdated = db.ExecuteCompoundInsert<CategoryAttributePrefill>(s, Tables_enum.pribevio1_CategoriesAttributesPrefills.ToString());

                //Notify Subscribers
                if (intUpdated > 0)
                    SyncProgressData.Count_CategoryData.CategoryAttributePrefillsProgress = syncRH.Count_CategoryAttributePrefills;
                else
                    SyncProgressData.Count_CategoryData.CategoryAttributePrefillsRecords = SyncProgressData.Count_CategoryData.CategoryAttributePrefillsProgress;

                TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                {
                    TableName = "CategoryAttributesPrefills",
                    RowsInserted = intUpdated
                };

                CategoryData_TableUpdated(null, myEventArgs);

                // Because saving comes last, an exception from a CategoryData_TableUpdated handler
                // leaves this page uncounted in the history.
                syncRH.Count_CategoryAttributePrefills += intUpdated;
                db.SaveRecord<SyncResultHistory>(syncRH);

                retVal = intUpdated;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Downloads one page of models as JSON rather than XML and inserts the deserialized array.
        /// It keeps no history or events and does not inspect the wrapper's Exception. The empty
        /// catch turns any failure into a result of 0, because rowsAffected is assigned only by the
        /// final insert.
        /// </summary>
        internal async static Task<int> downloadModel(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int rowsAffected = 0;
            try
            {
                var mwsClient = ws.GetClient();
                AsyncWrapper<syncDownloadModelsCompletedEventArgs, byte[]> modelWrapper = new AsyncWrapper<syncDownloadModelsCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadModelsCompleted += modelWrapper.Event;
                mwsClient.syncDownloadModelsAsync(syncParams.clientUID, syncParams.NumRecordsToGet, (int)syncParams.StartingIndex, syncParams.ModifiedSince, (DateTime)syncParams.SyncStartTime, syncParams.key);
                var data = await modelWrapper.Task;

                // A null payload skips the insert and returns 0; a non-null one goes through
                // decompression, JSON parsing and the insert.
                if (data != null)
                {
                    Model[] modelList = JsonConvert.DeserializeObject<Model[]>(IC_Tools.DecompressMyStringData(data));
                    rowsAffected = db.ExecuteCompoundInsert<Model>(modelList);
                }
            }
            catch (Exception)
            {
            }
            return rowsAffected;
        }

        /// <summary>
        /// Uses the same JSON pattern as downloadModel for visibility rows, in an unpaged call
        /// carrying only clientUID, ModifiedSince and key; any failure yields 0.
        /// </summary>
        internal async static Task<int> downloadCategoryAttributesClientsVisibility(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int rowsAffected = 0;
            try
            {
                var mwsClient = ws.GetClient();
                AsyncWrapper<syncDownloadCatsAttribsClientsVisibilityCompletedEventArgs, byte[]> clientVisibilityWrapper = new AsyncWrapper<syncDownloadCatsAttribsClientsVisibilityCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadCatsAttribsClientsVisibilityCompleted += clientVisibilityWrapper.Event;
                mwsClient.syncDownloadCatsAttribsClientsVisibilityAsync(syncParams.clientUID, syncParams.ModifiedSince, syncParams.key);
                var data = await clientVisibilityWrapper.Task;

                if (data != null)
                {
                    CategoriesAttributesClientsVisibility[] catsAttrbsVisibility = JsonConvert.DeserializeObject<CategoriesAttributesClientsVisibility[]>(IC_Tools.DecompressMyStringData(data));
                    rowsAffected = db.ExecuteCompoundInsert<CategoriesAttributesClientsVisibility>(catsAttrbsVisibility);
                }
            }
            catch (Exception)
            {
            }
            return rowsAffected;
        }


        /// <summary>
        /// Prefill details follow downloadCategoryAttributePrefills: progress and the event come
        /// first, then the count is added and the history saved.
        /// </summary>
        internal async static Task<int> downloadCategoryAttributePrefillDetails(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadCatsAttribsPrefillsDetailsCompletedEventArgs, byte[]> categoryAttributePrefillsData =
                    new AsyncWrapper<syncDownloadCatsAttribsPrefillsDetailsCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadCatsAttribsPrefillsDetailsCompleted += categoryAttributePrefillsData.Event;
                mwsClient.syncDownloadCatsAttribsPrefillsDetailsAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await categoryAttributePrefillsData.Task;

                //Evaluate Exception
                if (categoryAttributePrefillsData.Exception != null)
                    throw GetSyncException("DownloadCategoryAttributePrefillDetails", categoryAttributePrefillsData.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                //get Sync history - create a new one if this is a new sync.
                SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                if (syncRH == null)
                    syncRH = new SyncResultHistory(SyncStartTime);

                int intUpdated = 0;
                intUpdated = db.ExecuteCompoundInsert<CategoryAttributePrefillDetail>(s, Tables_enum.pribevio1_CategoriesAttributesPrefillsDetails.ToString());

                //Notify Subscribers
                if (intUpdated > 0)
                    SyncProgressData.Count_CategoryData.CatsAttribsPrefillDetailsProgress = syncRH.Count_CategoryAttributePrefillDetails;
                else
                    SyncProgressData.Count_CategoryData.CatsAttribsPrefillDetailsRecords = SyncProgressData.Count_CategoryData.CatsAttribsPrefillDetailsProgress;

                TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                {
                    TableName = "CategoryAttributePrefillDetailRecords",
                    RowsInserted = intUpdated
                };

                CategoryData_TableUpdated(null, myEventArgs);

                syncRH.Count_CategoryAttributePrefillDetails += intUpdated;
                db.SaveRecord<SyncResultHistory>(syncRH);

                retVal = intUpdated;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Prefill file records follow the same order; the request also carries the refresh flag.
        /// </summary>
        internal async static Task<int> downloadPrefillsFiles(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadPrefillsFilesCompletedEventArgs, byte[]> prefillFilesData =
                    new AsyncWrapper<syncDownloadPrefillsFilesCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadPrefillsFilesCompleted += prefillFilesData.Event;
                mwsClient.syncDownloadPrefillsFilesAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key, syncParams.refresh);

                //Await Async method
                var data = await prefillFilesData.Task;

                //Evaluate Exception
                if (prefillFilesData.Exception != null)
                    throw GetSyncException("DownloadPrefillsFiles", prefillFilesData.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                //get Sync history - create a new one if this is a new sync.
                SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                if (syncRH == null)
                    syncRH = new SyncResultHistory(SyncStartTime);

                int intUpdated = 0;
                intUpdated = db.ExecuteCompoundInsert<PrefillsFiles>(s, Tables_enum.pribevio1_PrefillsFiles.ToString());

                //Notify Subscribers
                if (intUpdated > 0)
                    SyncProgressData.Count_CategoryData.PrefillsFilesProgress = syncRH.Count_PrefillsFiles;
                else
                    SyncProgressData.Count_CategoryData.PrefillsFilesRecords = SyncProgressData.Count_CategoryData.PrefillsFilesProgress;

                TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                {
                    TableName = "PrefillsFiles",
                    RowsInserted = intUpdated
                };

                CategoryData_TableUpdated(null, myEventArgs);

                syncRH.Count_PrefillsFiles += intUpdated;
                db.SaveRecord<SyncResultHistory>(syncRH);

                retVal = intUpdated;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }
        /// <summary>
        /// Downloads one page of operations. Progress takes the history count from before this
        /// page, the OperationsData event is raised, and only then is the count added and saved.
        /// There is no empty-payload check.
        /// </summary>
        internal async static Task<int> downloadOperationsData(IC_Online_Sync.SyncParams syncParams)
        {

            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadOperationsDataCompletedEventArgs, byte[]> operationsWrapper =
                    new AsyncWrapper<syncDownloadOperationsDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadOperationsDataCompleted += operationsWrapper.Event;
                mwsClient.syncDownloadOperationsDataAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await operationsWrapper.Task;

                //Evaluate Exception
                if (operationsWrapper.Exception != null)
                    throw GetSyncException("DownloadOperationsData", operationsWrapper.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                //get Sync history - create a new one if this is a new sync.
                SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                if (syncRH == null)
                    syncRH = new SyncResultHistory(SyncStartTime);

                int intOpsUpdated = 0;

                intOpsUpdated = db.ExecuteCompoundInsert<Operation>(s, Tables_enum.procMobileSyncOperations.ToString());

                //Notify Subscribers
                if (intOpsUpdated > 0)
                    SyncProgressData.Count_OperationsData.OperationsProgress = syncRH.Count_Operations;
                else
                    SyncProgressData.Count_OperationsData.OperationsRecords = SyncProgressData.Count_OperationsData.OperationsProgress;

                TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                {
                    TableName = "Operation",
                    RowsInserted = intOpsUpdated
                };

                OperationsData_TableUpdated(null, myEventArgs);

                // For example, 120 stored and 30 new report OperationsProgress 120 and save
                // Count_Operations as 150.
                syncRH.Count_Operations += intOpsUpdated;
                db.SaveRecord<SyncResultHistory>(syncRH);

                retVal = intOpsUpdated;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Operation-task links use the same order as downloadOperationsData, with the
        /// OperationsTasks fields.
        /// </summary>
        internal async static Task<int> downloadOperationsTasksData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadOperationsTasksDataCompletedEventArgs, byte[]> operationsTasksWrapper =
                    new AsyncWrapper<syncDownloadOperationsTasksDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadOperationsTasksDataCompleted += operationsTasksWrapper.Event;
                mwsClient.syncDownloadOperationsTasksDataAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await operationsTasksWrapper.Task;

                //Evaluate Exception
                if (operationsTasksWrapper.Exception != null)
                    throw GetSyncException("DownloadOperationsTasksData", operationsTasksWrapper.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                //get Sync history - create a new one if this is a new sync.
                SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                if (syncRH == null)
                    syncRH = new SyncResultHistory(SyncStartTime);

                int intOpsTasksUpdated = 0;

                intOpsTasksUpdated = db.ExecuteCompoundInsert<OperationTask>(s, Tables_enum.procMobileSyncOperationsTasks.ToString());

                //Notify Subscribers
                if (intOpsTasksUpdated > 0)
                    SyncProgressData.Count_OperationsData.OperationsTasksProgress = syncRH.Count_OperationsTasks;
                else
                    SyncProgressData.Count_OperationsData.OperationsTasksRecords = SyncProgressData.Count_OperationsData.OperationsTasksProgress;

                TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                {
                    TableName = "OperationTask",
                    RowsInserted = intOpsTasksUpdated
                };

                OperationsData_TableUpdated(null, myEventArgs);

                syncRH.Count_OperationsTasks += intOpsTasksUpdated;
                db.SaveRecord<SyncResultHistory>(syncRH);

                retVal = intOpsTasksUpdated;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Tasks use the same order, inserting TaskEntity rows and reporting under the name Task.
        /// </summary>
        internal async static Task<int> downloadTasksData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadTasksDataCompletedEventArgs, byte[]> tasksWrapper =
                    new AsyncWrapper<syncDownloadTasksDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadTasksDataCompleted += tasksWrapper.Event;
                mwsClient.syncDownloadTasksDataAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await tasksWrapper.Task;

                //Evaluate Exception
                if (tasksWrapper.Exception != null)
                    throw GetSyncException("DownloadTasksData", tasksWrapper.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                //get Sync history - create a new one if this is a new sync.
                SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                if (syncRH == null)
                    syncRH = new SyncResultHistory(SyncStartTime);

                int intTasksUpdated = 0;

                intTasksUpdated = db.ExecuteCompoundInsert<Core.BL.TaskEntity>(s, Tables_enum.procMobileSyncTasks.ToString());

                //Notify Subscribers
                if (intTasksUpdated > 0)
                    SyncProgressData.Count_OperationsData.TasksProgress = syncRH.Count_Tasks;
                else
                    SyncProgressData.Count_OperationsData.TasksRecords = SyncProgressData.Count_OperationsData.TasksProgress;

                TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                {
                    TableName = "Task",
                    RowsInserted = intTasksUpdated
                };

                OperationsData_TableUpdated(null, myEventArgs);

                syncRH.Count_Tasks += intTasksUpdated;
                db.SaveRecord<SyncResultHistory>(syncRH);

                retVal = intTasksUpdated;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Task drop-downs use the same order, with the TaskDropDowns history count.
        /// </summary>
        internal async static Task<int> downloadTasksDropDownsData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadTasksDropDownsDataCompletedEventArgs, byte[]> tasksDropDownWrapper =
                    new AsyncWrapper<syncDownloadTasksDropDownsDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadTasksDropDownsDataCompleted += tasksDropDownWrapper.Event;
                mwsClient.syncDownloadTasksDropDownsDataAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await tasksDropDownWrapper.Task;

                //Evaluate Exception
                if (tasksDropDownWrapper.Exception != null)
                    throw GetSyncException("DownloadTasksDropDownsData", tasksDropDownWrapper.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                //get Sync history - create a new one if this is a new sync.
                SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                if (syncRH == null)
                    syncRH = new SyncResultHistory(SyncStartTime);

                int intTasksDropDwnsUpdated = 0;

                intTasksDropDwnsUpdated = db.ExecuteCompoundInsert<TaskDropDown>(s, Tables_enum.procMobileSyncTasksDropDowns.ToString());

                //Notify Subscribers
                if (intTasksDropDwnsUpdated > 0)
                    SyncProgressData.Count_OperationsData.TasksDropDownProgress = syncRH.Count_TaskDropDowns;
                else
                    SyncProgressData.Count_OperationsData.TasksDropDownRecords = SyncProgressData.Count_OperationsData.TasksDropDownProgress;

                TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                {
                    TableName = "TaskDropDown",
                    RowsInserted = intTasksDropDwnsUpdated
                };

                OperationsData_TableUpdated(null, myEventArgs);

                syncRH.Count_TaskDropDowns += intTasksDropDwnsUpdated;
                db.SaveRecord<SyncResultHistory>(syncRH);

                retVal = intTasksDropDwnsUpdated;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Comments use the same order, inserting into the Comments table and reporting on
        /// OperationsData_TableUpdated.
        /// </summary>
        internal async static Task<int> downloadCommentsData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retval = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadCommentsDataCompletedEventArgs, byte[]> commentsDataWrapper =
                    new AsyncWrapper<syncDownloadCommentsDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadCommentsDataCompleted += commentsDataWrapper.Event;
                mwsClient.syncDownloadCommentsDataAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await commentsDataWrapper.Task;

                //Evaluate Exception
                if (commentsDataWrapper.Exception != null)
                    throw GetSyncException("DownloadCommentsData", commentsDataWrapper.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                int intUpdated = 0;

                //get Sync history - create a new one if this is a new sync.
                SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                if (syncRH == null)
                    syncRH = new SyncResultHistory(SyncStartTime);

                intUpdated = db.ExecuteCompoundInsert<Comment>(s, Tables_enum.pribevio1_Comments.ToString());

                //Notify Subscribers
                if (intUpdated > 0)
                    SyncProgressData.Count_OperationsData.CommentsProgress = syncRH.Count_Comments;
                else
                    SyncProgressData.Count_OperationsData.CommentsRecords = SyncProgressData.Count_OperationsData.CommentsProgress;

                TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                {
                    TableName = "Comment",
                    RowsInserted = intUpdated
                };

                OperationsData_TableUpdated(null, myEventArgs);

                syncRH.Count_Comments += intUpdated;
                db.SaveRecord<SyncResultHistory>(syncRH);

                retval = intUpdated;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retval;
        }
        /// <summary>
        /// Operations-on-items use the same order and report on OpsOnItemsData_TableUpdated.
        /// </summary>
        internal async static Task<int> downloadOperationsOnItemsData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;
            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadOperationsOnItemsDataCompletedEventArgs, byte[]> operationsOnItemsWrapper =
                    new AsyncWrapper<syncDownloadOperationsOnItemsDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadOperationsOnItemsDataCompleted += operationsOnItemsWrapper.Event;
                mwsClient.syncDownloadOperationsOnItemsDataAsync(syncParams.clientUID, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await operationsOnItemsWrapper.Task;

                //Evaluate Exception
                if (operationsOnItemsWrapper.Exception != null)
                    throw GetSyncException("DownloadOperationsOnItemsData", operationsOnItemsWrapper.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                //get Sync history - create a new one if this is a new sync.
                SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                if (syncRH == null)
                    syncRH = new SyncResultHistory(SyncStartTime);

                int intOpsOnItemsUpdated = 0;

                intOpsOnItemsUpdated = db.ExecuteCompoundInsert<OperationOnItems>(s, Tables_enum.procMobileSyncOperationsOnItems.ToString());

                //Notify Subscribers
                if (intOpsOnItemsUpdated > 0)
                    SyncProgressData.Count_OpsOnItemsData.OpsOnItemsProgress = syncRH.Count_OperationsOnItems;
                else
                    SyncProgressData.Count_OpsOnItemsData.OpsOnItemsRecords = SyncProgressData.Count_OpsOnItemsData.OpsOnItemsProgress;

                TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                {
                    TableName = "OperationOnItems",
                    RowsInserted = intOpsOnItemsUpdated
                };

                OpsOnItemsData_TableUpdated(null, myEventArgs);

                syncRH.Count_OperationsOnItems += intOpsOnItemsUpdated;
                db.SaveRecord<SyncResultHistory>(syncRH);

                retVal = intOpsOnItemsUpdated;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Downloads schedule details for a comma-separated ID list, taking paging values as
        /// explicit arguments instead of from SyncParams. A null or empty list returns 0 without
        /// calling the service; otherwise the method follows downloadOperationsData's order with
        /// the SchedulesDetails fields.
        /// </summary>
        internal async static Task<int> DownloadScheduleDetailsData(WebServiceConnection Connection, Database db, string SchedulesDetailsIDs_CSV, int NumRecordsToGet, int StartingIndex, DateTime ModifiedSince, DateTime SyncStartTime, string key)
        {
            int retVal = 0;
            try
            {
                if (!string.IsNullOrEmpty(SchedulesDetailsIDs_CSV))
                {

                    var mwsClient = Connection.GetClient();

                    //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                    //return byte[] data from the Completed Event.
                    AsyncWrapper<syncDownloadSchedulesDetailsDataCompletedEventArgs, byte[]> scheduleDetailsDataWrapper =
                        new AsyncWrapper<syncDownloadSchedulesDetailsDataCompletedEventArgs, byte[]>(true);

                    mwsClient.syncDownloadSchedulesDetailsDataCompleted += scheduleDetailsDataWrapper.Event;
                    // The ID list takes the place of the client UID that the other paged calls
                    // send first.
                    mwsClient.syncDownloadSchedulesDetailsDataAsync(SchedulesDetailsIDs_CSV, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key);

                    //Await Async method
                    var data = await scheduleDetailsDataWrapper.Task;

                    //Evaluate Exception
                    if (scheduleDetailsDataWrapper.Exception != null)
                        throw GetSyncException("DownloadScheduleDetailsData", scheduleDetailsDataWrapper.Exception);

                    //evaluate result and deserialize xml to object
                    string s = IC_Tools.DecompressMyStringData(data);

                    //get Sync history - create a new one if this is a new sync.
                    SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                    if (syncRH == null)
                        syncRH = new SyncResultHistory(SyncStartTime);

                    int intDetailsUpdated = 0;

                    intDetailsUpdated = db.ExecuteCompoundInsert<SchedulesDetails>(s, Tables_enum.pribevio1_SchedulesDetails.ToString());

                    //Notify Subscribers
                    if (intDetailsUpdated > 0)
                        SyncProgressData.Count_OpsOnItemsData.SchedulesDetailProgress = syncRH.Count_SchedulesDetails;
                    else
                        SyncProgressData.Count_OpsOnItemsData.SchedulesDetailRecords = SyncProgressData.Count_OpsOnItemsData.SchedulesDetailProgress;

                    TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "SchedulesDetails",
                        RowsInserted = intDetailsUpdated
                    };

                    OpsOnItemsData_TableUpdated(null, myEventArgs);

                    syncRH.Count_SchedulesDetails += intDetailsUpdated;
                    db.SaveRecord<SyncResultHistory>(syncRH);

                    retVal = intDetailsUpdated;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Downloads partially completed forms for the client up to the run's start time, parses
        /// four tables from one XML reply, and saves them with SaveRows rather than
        /// ExecuteCompoundInsert. The counts are added to the history, their sum is added to
        /// PartialOpsProgress and reported once as "Partial Forms", and the sum is returned.
        /// </summary>
        internal async static Task<int> downloadPartialOpResultsData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retVal = 0;
            // A fixed lower bound is sent instead of syncParams.ModifiedSince, so each run
            // requests the same starting point and a window ending at SyncStartTime.
            DateTime fromDate = DateTime.Parse("1900-01-01");

            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadPartialCompletedOpsDataCompletedEventArgs, byte[]> forms =
                    new AsyncWrapper<syncDownloadPartialCompletedOpsDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadPartialCompletedOpsDataCompleted += forms.Event;
                // No page size or start index is passed.
                mwsClient.syncDownloadPartialCompletedOpsDataAsync(syncParams.clientUID, fromDate, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await forms.Task;

                //Evaluate Exception
                if (forms.Exception != null)
                    throw GetSyncException("DownloadPartialOpResultsData", forms.Exception);

                //evaluate result and deserialize xml to object
                string s = IC_Tools.DecompressMyStringData(data);

                // A null or empty string skips parsing, saving and the event, and the method
                // returns 0.
                if (!string.IsNullOrEmpty(s))
                {
                    // Some reply element names differ in case from the properties they fill:
                    // Image1Filename, Attachment1Filename and Attachment2Filename fill the
                    // ...FileName properties. The OpResult, File and OpResultFile rows are created
                    // with RequiresUpload false.
                    XDocument xml = XDocument.Parse(s);

                    //****Parse XML to Objects****//
                    IEnumerable<OpResult> opResults = xml.Descendants(Tables_enum.pribevio1_OpResults.ToString()).Select(x => new OpResult
                    {
                        OpResultsGUID = IC_Tools.GetStringFromXmlElement(x, "OpResultsGUID"),
                        MultiItemOpGUID = IC_Tools.GetStringFromXmlElement(x, "MultiItemOpGUID"),
                        MasterFormOpResultsGUID = IC_Tools.GetStringFromXmlElement(x, "MasterFormOpResultsGUID"),
                        OperationID = (IC_Tools.GetIntFromXmlElement(x, "OperationID")).Value,
                        ItemUID = (IC_Tools.GetIntFromXmlElement(x, "ItemUID")).Value,
                        EmployeeID = (IC_Tools.GetIntFromXmlElement(x, "EmployeeID")).Value,
                        ReaderID = IC_Tools.GetStringFromXmlElement(x, "ReaderID"),
                        WorkOrderID = IC_Tools.GetIntFromXmlElement(x, "WorkOrderID"),
                        InspectedLocationID = IC_Tools.GetIntFromXmlElement(x, "InspectedLocationID"),
                        InspectedOwnerClientUID = IC_Tools.GetIntFromXmlElement(x, "InspectedOwnerClientUID"),
                        EnteredByEmployeeID = IC_Tools.GetIntFromXmlElement(x, "EnteredByEmployeeID"),
                        SchedulesDetailsID = IC_Tools.GetIntFromXmlElement(x, "SchedulesDetailsID"),
                        Image1FileName = IC_Tools.GetStringFromXmlElement(x, "Image1Filename"),
                        Attachment1FileName = IC_Tools.GetStringFromXmlElement(x, "Attachment1Filename"),
                        Attachment2FileName = IC_Tools.GetStringFromXmlElement(x, "Attachment2Filename"),
                        RefNum = IC_Tools.GetStringFromXmlElement(x, "RefNum"),
                        CustRefNum = IC_Tools.GetStringFromXmlElement(x, "CustRefNum"),
                        CertRefNum = IC_Tools.GetStringFromXmlElement(x, "CertRefNum"),
                        OperationResult = IC_Tools.GetStringFromXmlElement(x, "OperationResult"),
                        InspectionInstruction = IC_Tools.GetStringFromXmlElement(x, "InspectionInstruction"),
                        GenerateWorkOrder = IC_Tools.GetBoolFromXmlElement(x, "GenerateWorkOrder"),
                        Comment = IC_Tools.GetStringFromXmlElement(x, "Comment"),
                        AlertNote = IC_Tools.GetStringFromXmlElement(x, "AlertNote"),
                        EnteredDate = IC_Tools.GetDateTimeFromXmlElement(x, "EnteredDate"),
                        CompletedDate = IC_Tools.GetDateTimeFromXmlElement(x, "CompletedDate").Value,
                        CompletedDateOffset = IC_Tools.GetStringFromXmlElement(x, "CompletedDateOffset"),
                        RentalType = IC_Tools.GetStringFromXmlElement(x, "RentalType"),
                        RentalEventDateTime = IC_Tools.GetDateTimeFromXmlElement(x, "RentalEventDateTime"),
                        RentalEventDateTimeUniversal = IC_Tools.GetDateTimeFromXmlElement(x, "RentalEventDateTimeUniversal"),
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status"),
                        ScheduleCompletedDate = IC_Tools.GetStringFromXmlElement(x, "ScheduleCompletedDate"),
                        MasterFormAlias = IC_Tools.GetStringFromXmlElement(x, "MasterFormAlias"),
                        RequiresUpload = false
                    });

                    // Details require OpResultsDetailsID, TaskID, RecordedDate and ModifiedDate.
                    IEnumerable<OpResultDetail> opResultsDetails = xml.Descendants(Tables_enum.pribevio1_OpResultsDetails.ToString()).Select(x => new OpResultDetail
                    {
                        OpResultsDetailsID = (IC_Tools.GetIntFromXmlElement(x, "OpResultsDetailsID")).Value,
                        OpResultsGUID = IC_Tools.GetStringFromXmlElement(x, "OpResultsGUID"),
                        TaskID = (IC_Tools.GetIntFromXmlElement(x, "TaskID")).Value,
                        TaskSortOrder = IC_Tools.GetIntFromXmlElement(x, "TaskSortOrder"),
                        Data = IC_Tools.GetStringFromXmlElement(x, "Data"),
                        Comment = IC_Tools.GetStringFromXmlElement(x, "Comment"),
                        RecordedDate = (IC_Tools.GetDateTimeFromXmlElement(x, "RecordedDate")).Value,
                        RecordedDateOffset = IC_Tools.GetStringFromXmlElement(x, "RecordedDateOffset"),
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status")
                    });

                    // Files require FileID and ModifiedDate; the image dimensions and picture date
                    // may be null.
                    IEnumerable<Core.BL.File> files = xml.Descendants(Tables_enum.pribevio1_Files.ToString()).Select(x => new Core.BL.File
                    {
                        FileID = (IC_Tools.GetIntFromXmlElement(x, "FileID")).Value,
                        FileGUID = IC_Tools.GetStringFromXmlElement(x, "FileGUID"),
                        OrigFileName = IC_Tools.GetStringFromXmlElement(x, "OrigFileName"),
                        FileModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "FileModifiedDate"),
                        FilesystemFileName = IC_Tools.GetStringFromXmlElement(x, "FilesystemFileName"),
                        FilesystemFolder = IC_Tools.GetStringFromXmlElement(x, "FilesystemFolder"),
                        Description = IC_Tools.GetStringFromXmlElement(x, "Description"),
                        BLOBType = IC_Tools.GetStringFromXmlElement(x, "BLOBType"),
                        JPGWidth = IC_Tools.GetIntFromXmlElement(x, "JPGWidth"),
                        JPGHeight = IC_Tools.GetIntFromXmlElement(x, "JPGHeight"),
                        JPGDatePictureTaken = IC_Tools.GetDateTimeFromXmlElement(x, "JPGDatePictureTaken"),
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status"),
                        RequiresUpload = false
                    });

                    // TaskID may be null here, unlike in the details.
                    IEnumerable<OpResultFile> ropsfiles = xml.Descendants(Tables_enum.pribevio1_OpResultsFiles.ToString()).Select(x => new OpResultFile
                    {
                        OpResultsFilesID = (IC_Tools.GetIntFromXmlElement(x, "OpResultsFilesID")).Value,
                        OpResultsGUID = IC_Tools.GetStringFromXmlElement(x, "OpResultsGUID"),
                        FileGUID = IC_Tools.GetStringFromXmlElement(x, "FileGUID"),
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status"),
                        TaskID = IC_Tools.GetIntFromXmlElement(x, "TaskID"),
                        RequiresUpload = false
                    });

                    // Loaded after all the queries are defined; the queries themselves run in the
                    // save blocks below.
                    SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);

                    if (syncRH == null)
                        syncRH = new SyncResultHistory(SyncStartTime);


                    if (!IC_Tools.IEnumeableIsNullOrEmpty<OpResult>(opResults))
                    {
                        if (opResults.Count<OpResult>() > 0)
                        {
                            // SaveRows receives a materialized list, and its return value is added
                            // both to the history and to the method's total.
                            int opResUpdated = db.SaveRows<OpResult>(opResults.ToList<OpResult>());

                            syncRH.Count_OpResults += opResUpdated;
                            retVal += opResUpdated;
                        }
                    }
                    if (!IC_Tools.IEnumeableIsNullOrEmpty<OpResultDetail>(opResultsDetails))
                    {
                        if (opResultsDetails.Count<OpResultDetail>() > 0)
                        {
                            int opResDetailUpdated = db.SaveRows<OpResultDetail>(opResultsDetails.ToList<OpResultDetail>());
                            syncRH.Count_OpResultDetails += opResDetailUpdated;
                            retVal += opResDetailUpdated;
                        }
                    }
                    if (!IC_Tools.IEnumeableIsNullOrEmpty<Core.BL.File>(files))
                    {
                        if (files.Count<Core.BL.File>() > 0)
                        {
                            int filesUpdated = db.SaveRows<Core.BL.File>(files.ToList<Core.BL.File>());
                            syncRH.Count_Files += filesUpdated;
                            retVal += filesUpdated;
                        }
                    }
                    if (!IC_Tools.IEnumeableIsNullOrEmpty<OpResultFile>(ropsfiles))
                    {
                        if (ropsfiles.Count<OpResultFile>() > 0)
                        {
                            int ropsUpdated = db.SaveRows<OpResultFile>(ropsfiles.ToList<OpResultFile>());
                            syncRH.Count_OpResultFiles += ropsUpdated;
                            retVal += ropsUpdated;
                        }
                    }

                    // Accumulates with +=, unlike the other progress fields, which are assigned,
                    // so repeated calls in one run keep adding to PartialOpsProgress.
                    SyncProgressData.Count_OpsOnItemsData.PartialOpsProgress += retVal;

                    TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                    {
                        TableName = "Partial Forms",
                        RowsInserted = retVal
                    };

                    OpsOnItemsData_TableUpdated(null, myEventArgs);

                    // Saved after the event, so an exception from a handler leaves the counts
                    // unsaved.
                    db.SaveRecord<SyncResultHistory>(syncRH);
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Uploads one file record and, when the reply is usable, replaces the local row with the
        /// server's version. It returns true only when a Files element was parsed and saved; any
        /// failure marker, or an empty reply, gives false.
        /// </summary>
        internal async static Task<bool> UploadFile(WebServiceConnection Connection, Database db, Core.BL.File fileRecord, int clientUID, string syncID, string key)
        {

            bool retVal = false;
            try
            {
                IC_Tools.MyXmlSerializer SerializeList = new IC_Tools.MyXmlSerializer(typeof(Core.BL.File));
                string myXml = SerializeList.GetXml(fileRecord);
                string result = string.Empty;
                byte[] data = IC_Tools.CompressMyStringData(myXml);

                var mwsClient = Connection.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncUploadFilesCompletedEventArgs, byte[]> fileUploadWrapper =
                    new AsyncWrapper<syncUploadFilesCompletedEventArgs, byte[]>(true);

                mwsClient.syncUploadFilesCompleted += fileUploadWrapper.Event;
                mwsClient.syncUploadFilesAsync(data, clientUID, syncID, key);

                //Await Async method
                var fileData = await fileUploadWrapper.Task;

                //Evaluate Exception
                if (fileUploadWrapper.Exception != null)
                    throw GetSyncException("UploadFile", fileUploadWrapper.Exception);

                result = IC_Tools.DecompressMyStringData(fileData);

                // Any of these substrings anywhere in the reply counts as failure, so a usable
                // reply must contain none of them, including "Fail" inside a longer word.
                if (!result.Contains("Fail") && !result.Contains("HitException")
                    && !result.Contains("FileIdMismatch") && !result.Contains("InvalidBlobType")
                    && !result.Contains("UnableToParseXml") && !string.IsNullOrEmpty(result))
                {
                    XDocument xml = XDocument.Parse(result);

                    Core.BL.File file = xml.Descendants(Tables_enum.pribevio1_Files.ToString()).Select(x => new Core.BL.File
                    {
                        FileID = (IC_Tools.GetIntFromXmlElement(x, "FileID")).Value,
                        FileGUID = IC_Tools.GetStringFromXmlElement(x, "FileGUID"),
                        OrigFileName = IC_Tools.GetStringFromXmlElement(x, "OrigFileName"),
                        FileModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "FileModifiedDate"),
                        FilesystemFileName = IC_Tools.GetStringFromXmlElement(x, "FilesystemFileName"),
                        FilesystemFolder = IC_Tools.GetStringFromXmlElement(x, "FilesystemFolder"),
                        Description = IC_Tools.GetStringFromXmlElement(x, "Description"),
                        BLOBType = IC_Tools.GetStringFromXmlElement(x, "BLOBType"),
                        JPGWidth = IC_Tools.GetIntFromXmlElement(x, "JPGWidth"),
                        JPGHeight = IC_Tools.GetIntFromXmlElement(x, "JPGHeight"),
                        JPGDatePictureTaken = IC_Tools.GetDateTimeFromXmlElement(x, "JPGDatePictureTaken"),
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status"),
                        RequiresUpload = false
                    }).FirstOrDefault<Core.BL.File>();

                    if (file != null)
                    {
                        // The local row is deleted by the GUID from the reply before the parsed
                        // row is saved, so the server's FileID replaces the local one.
                        db.DeleteFile(file.FileGUID);
                        db.SaveRow(file);

                        retVal = true;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;
        }

        /// <summary>
        /// Downloads one page of op results for the client and customers. After a non-empty reply,
        /// progress and the event come first and only when rows were inserted, with progress taken
        /// from the history before this page. The count is then added and the history saved for
        /// every non-empty reply.
        /// </summary>
        internal async static Task<int> downloadOpResultsData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadOpResultsDataCompletedEventArgs, byte[]> completedWorkDataWrapper =
                    new AsyncWrapper<syncDownloadOpResultsDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadOpResultsDataCompleted += completedWorkDataWrapper.Event;
                mwsClient.syncDownloadOpResultsDataAsync(syncParams.clientUID, syncParams.customersIDs, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await completedWorkDataWrapper.Task;

                //Evaluate Exception
                if (completedWorkDataWrapper.Exception != null)
                    throw GetSyncException("DownloadOpResultsData", completedWorkDataWrapper.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    string s = IC_Tools.DecompressMyStringData(data);

                    //get Sync history - create a new one if this is a new sync.
                    SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                    if (syncRH == null)
                        syncRH = new SyncResultHistory(SyncStartTime);

                    int intUpdated = 0;

                    intUpdated = db.ExecuteCompoundInsert<OpResult>(s, Tables_enum.procMobileSyncOpResults.ToString());

                    if (intUpdated > 0)
                    {
                        SyncProgressData.Count_OpResultsData.OpResultProgress = syncRH.Count_OpResults;

                        TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                        {
                            TableName = "DownloadOpResultsData",
                            RowsInserted = intUpdated
                        };

                        OpResultsData_TableUpdated(null, myEventArgs);
                    }

                    // For example, 70 stored and 10 new report OpResultProgress 70;
                    // Count_OpResults then becomes 80 and is saved.
                    syncRH.Count_OpResults += intUpdated;

                    db.SaveRecord<SyncResultHistory>(syncRH);

                    retVal = intUpdated;
                }
            }
            catch (Exception e)
            {
                throw e;
            }


            return retVal;
        }

        /// <summary>
        /// Details follow downloadOpResultsData, using the OpResultDetails fields.
        /// </summary>
        internal async static Task<int> downloadOpResultsDetailsData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadOpResultsDetailsDataCompletedEventArgs, byte[]> completedWorkDataDetailsWrapper =
                    new AsyncWrapper<syncDownloadOpResultsDetailsDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadOpResultsDetailsDataCompleted += completedWorkDataDetailsWrapper.Event;
                mwsClient.syncDownloadOpResultsDetailsDataAsync(syncParams.clientUID, syncParams.customersIDs, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await completedWorkDataDetailsWrapper.Task;

                //Evaluate Exception
                if (completedWorkDataDetailsWrapper.Exception != null)
                    throw GetSyncException("DownloadOpResultsDetailsData", completedWorkDataDetailsWrapper.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    string s = IC_Tools.DecompressMyStringData(data);

                    //get Sync history - create a new one if this is a new sync.
                    SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                    if (syncRH == null)
                        syncRH = new SyncResultHistory(SyncStartTime);

                    int intUpdated = 0;

                    intUpdated = db.ExecuteCompoundInsert<OpResultDetail>(s, Tables_enum.procMobileSyncOpResultsDetails.ToString());

                    if (intUpdated > 0)
                    {
                        SyncProgressData.Count_OpResultsData.OpResultDetailsProgress = syncRH.Count_OpResultDetails;

                        TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                        {
                            TableName = "OpResultDetail",
                            RowsInserted = intUpdated
                        };

                        OpResultsData_TableUpdated(null, myEventArgs);
                    }

                    syncRH.Count_OpResultDetails += intUpdated;

                    db.SaveRecord<SyncResultHistory>(syncRH);

                    retVal = intUpdated;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Op result file links follow the same order, using the OpResultFiles fields.
        /// </summary>
        internal async static Task<int> downloadOpResultsFilesData(IC_Online_Sync.SyncParams syncParams)
        {
            WebServiceConnection ws = syncParams.ws;
            Database db = syncParams.db;
            int StartingIndex = (int)syncParams.StartingIndex;
            DateTime SyncStartTime = (DateTime)syncParams.SyncStartTime;

            int retVal = 0;
            try
            {
                var mwsClient = ws.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncDownloadOpResultsFilesDataCompletedEventArgs, byte[]> opResultsFileData =
                    new AsyncWrapper<syncDownloadOpResultsFilesDataCompletedEventArgs, byte[]>(true);

                mwsClient.syncDownloadOpResultsFilesDataCompleted += opResultsFileData.Event;
                mwsClient.syncDownloadOpResultsFilesDataAsync(syncParams.clientUID, syncParams.customersIDs, syncParams.NumRecordsToGet, StartingIndex, syncParams.ModifiedSince, SyncStartTime, syncParams.key);

                //Await Async method
                var data = await opResultsFileData.Task;

                //Evaluate Exception
                if (opResultsFileData.Exception != null)
                    throw GetSyncException("DownloadOpResultsFilesData", opResultsFileData.Exception);

                //evaluate result and deserialize xml to object
                if (data.Length != 0)
                {
                    string s = IC_Tools.DecompressMyStringData(data);

                    //get Sync history - create a new one if this is a new sync.
                    SyncResultHistory syncRH = db.GetSyncResultHistoryByDate(SyncStartTime);
                    if (syncRH == null)
                        syncRH = new SyncResultHistory(SyncStartTime);

                    int intUpdated = 0;

                    intUpdated = db.ExecuteCompoundInsert<OpResultFile>(s, Tables_enum.procMobileSyncOpResultsFiles.ToString());

                    if (intUpdated > 0)
                    {
                        SyncProgressData.Count_OpResultsData.OpResultFilesProgress = syncRH.Count_OpResultFiles;

                        TableUpdateNotificationEvenArgs myEventArgs = new TableUpdateNotificationEvenArgs()
                        {
                            TableName = "OpResultFile",
                            RowsInserted = intUpdated
                        };

                        OpResultsData_TableUpdated(null, myEventArgs);
                    }

                    syncRH.Count_OpResultFiles += intUpdated;

                    db.SaveRecord<SyncResultHistory>(syncRH);

                    retVal = intUpdated;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Uploads one completed op result with its details and files as three separately
        /// compressed XML payloads. A reply of exactly SubFormExists deletes the local op result,
        /// re-downloads data for the master form and throws UploadException. SaveFailed or
        /// UnableToParseXml return false. Otherwise the server's op result, details and files are
        /// parsed, saved one row at a time, and true is returned.
        /// </summary>
        internal async static Task<bool> UploadOpResultsCompleted(WebServiceConnection Connection, Database db, int clientUID, OpResult opResult, List<OpResultDetail> opResultsDetailsList, List<OpResultFile> opResultsFilesList, string syncID, string key)
        {
            bool retVal = false;
            try
            {
                IC_Tools.MyXmlSerializer SerializeOpResults = new IC_Tools.MyXmlSerializer(typeof(OpResult));
                IC_Tools.MyXmlSerializer SerializeOpResultsDetails = new IC_Tools.MyXmlSerializer(typeof(List<OpResultDetail>));
                IC_Tools.MyXmlSerializer SerializeOpResultsFiles = new IC_Tools.MyXmlSerializer(typeof(List<OpResultFile>));
                byte[] dataOpResults = IC_Tools.CompressMyStringData(SerializeOpResults.GetXml(opResult));
                byte[] dataOpResultsDetails = IC_Tools.CompressMyStringData(SerializeOpResultsDetails.GetXml(opResultsDetailsList));
                byte[] dataOpResultsFiles = IC_Tools.CompressMyStringData(SerializeOpResultsFiles.GetXml(opResultsFilesList));


                var mwsClient = Connection.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncUploadOpResultsCompletedEventArgs, byte[]> opResultUploadWrapper =
                    new AsyncWrapper<syncUploadOpResultsCompletedEventArgs, byte[]>(true);

                mwsClient.syncUploadOpResultsCompleted += opResultUploadWrapper.Event;
                // The three payloads are sent in this order: op result, details, files.
                mwsClient.syncUploadOpResultsAsync(dataOpResults, dataOpResultsDetails, dataOpResultsFiles, clientUID, syncID, key);

                //Await Async method
                var opResultData = await opResultUploadWrapper.Task;

                //Evaluate Exception
                if (opResultUploadWrapper.Exception != null)
                    throw GetSyncException("UploadOpResultsCompleted", opResultUploadWrapper.Exception);

                string result = IC_Tools.DecompressMyStringData(opResultData);

                // An exact match, checked before the substring markers below.
                if (result == "SubFormExists")
                {
                    db.DeleteErroneousOpResult(opResult.OpResultsGUID);
                    Core.SAL.CompletedOpWebDataWebManager getCompletedOpWeb = new Core.SAL.CompletedOpWebDataWebManager(Connection, db, key);
                    // The CompletedOpWebDataWebManager call for MasterFormOpResultsGUID finishes
                    // before the exception is thrown.
                    await getCompletedOpWeb.GetCompletedWorkDataByOpResultsGUID(opResult.MasterFormOpResultsGUID);

                    throw new UploadException("Sub Form already exists for this MasterForm") { SyncID = syncID };
                }
                else if (result.Contains("SaveFailed"))
                    return false;
                else if (result.Contains("UnableToParseXml"))
                    return false;


                // Any other reply is treated as XML, and text that is not well-formed throws
                // XmlException here.
                XDocument xml = XDocument.Parse(result);

                //****Parse XML to Objects****//
                OpResult opResultsObject = xml.Descendants(Tables_enum.pribevio1_OpResults.ToString()).Select(x => new OpResult
                {
                    OpResultsGUID = IC_Tools.GetStringFromXmlElement(x, "OpResultsGUID"),
                    MultiItemOpGUID = IC_Tools.GetStringFromXmlElement(x, "MultiItemOpGUID"),
                    MasterFormOpResultsGUID = IC_Tools.GetStringFromXmlElement(x, "MasterFormOpResultsGUID"),
                    OperationID = (IC_Tools.GetIntFromXmlElement(x, "OperationID")).Value,
                    ItemUID = (IC_Tools.GetIntFromXmlElement(x, "ItemUID")).Value,
                    EmployeeID = (IC_Tools.GetIntFromXmlElement(x, "EmployeeID")).Value,
                    ReaderID = IC_Tools.GetStringFromXmlElement(x, "ReaderID"),
                    WorkOrderID = IC_Tools.GetIntFromXmlElement(x, "WorkOrderID"),
                    InspectedLocationID = IC_Tools.GetIntFromXmlElement(x, "InspectedLocationID"),
                    InspectedOwnerClientUID = IC_Tools.GetIntFromXmlElement(x, "InspectedOwnerClientUID"),
                    EnteredByEmployeeID = IC_Tools.GetIntFromXmlElement(x, "EnteredByEmployeeID"),
                    SchedulesDetailsID = IC_Tools.GetIntFromXmlElement(x, "SchedulesDetailsID"),
                    Image1FileName = IC_Tools.GetStringFromXmlElement(x, "Image1Filename"),
                    Attachment1FileName = IC_Tools.GetStringFromXmlElement(x, "Attachment1Filename"),
                    Attachment2FileName = IC_Tools.GetStringFromXmlElement(x, "Attachment2Filename"),
                    RefNum = IC_Tools.GetStringFromXmlElement(x, "RefNum"),
                    CustRefNum = IC_Tools.GetStringFromXmlElement(x, "CustRefNum"),
                    CertRefNum = IC_Tools.GetStringFromXmlElement(x, "CertRefNum"),
                    OperationResult = IC_Tools.GetStringFromXmlElement(x, "OperationResult"),
                    InspectionInstruction = IC_Tools.GetStringFromXmlElement(x, "InspectionInstruction"),
                    GenerateWorkOrder = IC_Tools.GetBoolFromXmlElement(x, "GenerateWorkOrder"),
                    Comment = IC_Tools.GetStringFromXmlElement(x, "Comment"),
                    AlertNote = IC_Tools.GetStringFromXmlElement(x, "AlertNote"),
                    EnteredDate = IC_Tools.GetDateTimeFromXmlElement(x, "EnteredDate"),
                    CompletedDate = IC_Tools.GetDateTimeFromXmlElement(x, "CompletedDate").Value,
                    CompletedDateOffset = IC_Tools.GetStringFromXmlElement(x, "CompletedDateOffset"),
                    RentalType = IC_Tools.GetStringFromXmlElement(x, "RentalType"),
                    RentalEventDateTime = IC_Tools.GetDateTimeFromXmlElement(x, "RentalEventDateTime"),
                    RentalEventDateTimeUniversal = IC_Tools.GetDateTimeFromXmlElement(x, "RentalEventDateTimeUniversal"),
                    ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                    Status = IC_Tools.GetStringFromXmlElement(x, "Status"),
                    ScheduleCompletedDate = IC_Tools.GetStringFromXmlElement(x, "ScheduleCompletedDate"),
                    MasterFormAlias = IC_Tools.GetStringFromXmlElement(x, "MasterFormAlias"),
                    RequiresUpload = false
                }).FirstOrDefault<OpResult>();

                List<OpResultDetail> opResultsDetails = xml.Descendants(Tables_enum.pribevio1_OpResultsDetails.ToString()).Select(x => new OpResultDetail
                {
                    OpResultsDetailsID = (IC_Tools.GetIntFromXmlElement(x, "OpResultsDetailsID")).Value,
                    OpResultsGUID = IC_Tools.GetStringFromXmlElement(x, "OpResultsGUID"),
                    TaskID = (IC_Tools.GetIntFromXmlElement(x, "TaskID")).Value,
                    TaskSortOrder = IC_Tools.GetIntFromXmlElement(x, "TaskSortOrder"),
                    Data = IC_Tools.GetStringFromXmlElement(x, "Data"),
                    Comment = IC_Tools.GetStringFromXmlElement(x, "Comment"),
                    RecordedDate = IC_Tools.GetDateTimeFromXmlElement(x, "RecordedDate").Value,
                    RecordedDateOffset = IC_Tools.GetStringFromXmlElement(x, "RecordedDateOffset"),
                    ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                    Status = IC_Tools.GetStringFromXmlElement(x, "Status")
                }).ToList<OpResultDetail>();

                List<OpResultFile> opResultsFiles = xml.Descendants(Tables_enum.pribevio1_OpResultsFiles.ToString()).Select(x => new OpResultFile
                {
                    OpResultsFilesID = (IC_Tools.GetIntFromXmlElement(x, "OpResultsFilesID")).Value,
                    OpResultsGUID = IC_Tools.GetStringFromXmlElement(x, "OpResultsGUID"),
                    FileGUID = IC_Tools.GetStringFromXmlElement(x, "FileGUID"),
                    ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                    Status = IC_Tools.GetStringFromXmlElement(x, "Status"),
                    TaskID = IC_Tools.GetIntFromXmlElement(x, "TaskID"),
                    RequiresUpload = false
                }).ToList<OpResultFile>();

                // The op result is saved first, then each detail and each file row in turn.
                db.SaveRow(opResultsObject);

                foreach (OpResultDetail x in opResultsDetails)
                {
                    db.SaveRow(x);
                }

                foreach (OpResultFile x in opResultsFiles)
                {
                    db.SaveRow(x);
                }

                retVal = true;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }
        /// <summary>
        /// Uploads op result detail history. The reply is not examined, so true only means the call
        /// completed without a wrapper exception.
        /// </summary>
        internal async static Task<bool> UploadOpResultsDetailsHistory(WebServiceConnection Connection, List<OpResultDetailHistory> historyRecords, int clientUID, string syncID, string key)
        {
            bool retVal = false;

            try
            {
                IC_Tools.MyXmlSerializer SerializeList = new IC_Tools.MyXmlSerializer(typeof(List<OpResultDetailHistory>));
                string myXml = SerializeList.GetXml(historyRecords);
                byte[] data = IC_Tools.CompressMyStringData(myXml);

                var mwsClient = Connection.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncUploadOpResultsDetailsHistoryCompletedEventArgs, byte[]> opResultsDetailsHistoryWrapper =
                    new AsyncWrapper<syncUploadOpResultsDetailsHistoryCompletedEventArgs, byte[]>(true);

                mwsClient.syncUploadOpResultsDetailsHistoryCompleted += opResultsDetailsHistoryWrapper.Event;
                mwsClient.syncUploadOpResultsDetailsHistoryAsync(data, clientUID, syncID, key);

                //Await Async method
                var itemHistory = await opResultsDetailsHistoryWrapper.Task;

                //Evaluate Exception
                if (opResultsDetailsHistoryWrapper.Exception != null)
                    throw GetSyncException("UploadOpResultsDetailsHistory", opResultsDetailsHistoryWrapper.Exception);

                retVal = true;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Same as UploadOpResultsDetailsHistory, for op result history.
        /// </summary>
        internal async static Task<bool> UploadOpResultsHistory(WebServiceConnection Connection, List<OpResultHistory> historyRecords, int clientUID, string syncID, string key)
        {
            bool retVal = false;

            try
            {
                IC_Tools.MyXmlSerializer SerializeList = new IC_Tools.MyXmlSerializer(typeof(List<OpResultHistory>));
                string myXml = SerializeList.GetXml(historyRecords);
                byte[] data = IC_Tools.CompressMyStringData(myXml);

                var mwsClient = Connection.GetClient();

                //Instantiate an async wrapper, which will automatically unsubscribe once used (true), 
                //return byte[] data from the Completed Event.
                AsyncWrapper<syncUploadOpResultHistoryCompletedEventArgs, byte[]> opResultHistoryWrapper =
                    new AsyncWrapper<syncUploadOpResultHistoryCompletedEventArgs, byte[]>(true);

                mwsClient.syncUploadOpResultHistoryCompleted += opResultHistoryWrapper.Event;
                mwsClient.syncUploadOpResultHistoryAsync(data, clientUID, syncID, key);

                //Await Async method
                var itemHistory = await opResultHistoryWrapper.Task;

                //Evaluate Exception
                if (opResultHistoryWrapper.Exception != null)
                    throw GetSyncException("UploadOpResultsHistory", opResultHistoryWrapper.Exception);

                retVal = true;
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }
    }
}
