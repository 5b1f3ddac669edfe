/*
 * Uploads locally pending sync data to the web service, reports progress, and sends recovery
 * copies of the database and its files. UploadAttachmentFiles runs first in a sync's upload phase:
 * it sizes the progress bar through GetCountForUploadRecords, transfers attachment files through a
 * caller-supplied delegate, and refills the shared _fileRecordsToUpload list with the files that
 * transferred. Upload_AllNewDataToWebService then works through a fixed sequence of uploads,
 * reading that list for file records and bumping SyncProgressData after each step. The recovery
 * methods tag everything they send with a recovery ID built from the current local time, and
 * report through the UploadForRecovery progress and complete events.
 */
using System;
using System.Collections.Generic;
using Core.BL;
using Core.DL;
using Core;
using Core.SL;
using System.Threading.Tasks;
using System.Linq;
using Newtonsoft.Json;
using System.IO;
using File = Core.BL.File;

namespace Core.SAL
{
    public abstract partial class UpdateManager
    {
        /// <summary>
        /// Predicts how many progress steps the upload phase will take by summing pending-row
        /// counts from the local database, so SyncProgressData can show a fraction. Op result
        /// details and files are counted per op result, with two queries for each: 3 op results
        /// holding 2 details and 1 file each add 3 + 6 + 3 = 12. When this is called from
        /// UploadAttachmentFiles, _fileRecordsToUpload has just been replaced with an empty list,
        /// so its term adds 0 there.
        /// </summary>
        private static async Task<int> GetCountForUploadRecords()
        {
            int count = 0;
            int updateLocationRecords = _fileRecordsToUpload.Count;
            int reOrderEmailsCount = _database.GetLocationsRequiringUpload().Count;
            int uploadItemDataCount = _database.CountItemsForUpload();
            int itemAttributesCount = _database.CountItemAttributesForUpload();
            int itemFilesCount = _database.CountItemFilesForUpload();
            int itemHistorysCount = _database.CountItemHistoryForUpload();
            int itemAttributeHistorysCount = _database.CountItemAttributeHistoryForUpload();
            List<OpResult> completedOpDataRecords = _database.GetOpResultsForUpload();
            int completedOpDataRecordsCount = 0;
            int completedOpDetailsCount = 0;
            int completedOpFilesCount = 0;
            // GetOpResultsForUpload may return null; all three op-result terms then stay 0.
            if (completedOpDataRecords != null)
            {
                completedOpDataRecordsCount = completedOpDataRecords.Count;
                foreach (OpResult opResult in completedOpDataRecords)
                {
                    List<OpResultDetail> opResultDetails = _database.GetOpResultDetailsByOpResultGUID(opResult.OpResultsGUID);
                    List<OpResultFile> opResultFiles = _database.GetOpResultFilesByOpResultGUID(opResult.OpResultsGUID);
                    if (opResultDetails != null)
                    {
                        completedOpDetailsCount += opResultDetails.Count;
                    }
                    if (opResultFiles != null)
                    {
                        completedOpFilesCount += opResultFiles.Count;
                    }
                }
            }
            int completedOpResultHistorysCount = _database.CountOpResultHistorysForUpload();
            int completedOpResultDetailHistorysCount = _database.CountOpResultDetailHistorysForUpload();
            int countChipsOnItemsForUpload = _database.CountChipsOnItemsForUpload();
            int countChipsOnItemsHistoryForUpload = _database.CountChipsOnItemsHistoryForUpload();
            int countreOrderEmailsForUpload = _database.GetReOrderEmailsRequiringUpload().Count;

            try
            {
                count = updateLocationRecords + reOrderEmailsCount + uploadItemDataCount
                    + itemAttributesCount + itemFilesCount + itemHistorysCount + itemAttributeHistorysCount + 
                    completedOpDataRecordsCount + completedOpDetailsCount + completedOpFilesCount + completedOpResultHistorysCount +
                    completedOpResultDetailHistorysCount + countChipsOnItemsForUpload + countChipsOnItemsHistoryForUpload +
                    countreOrderEmailsForUpload;
            }
            catch (Exception e)
            {
                throw e;
            }

            // Each ref num pending deletion counts as one step, from the same call that
            // Upload_AllNewDataToWebService uses before it merges in ones stored by an earlier
            // sync.
            List<string> refNums = IC_SharedFunctions.GetRefNumsForUpload(_database);
            if (refNums != null)
            {
                count += refNums.Count;
            }

            return count + 7; // 7 is one for each web service call that updates progress bar. RefNumDeletions does too but it can't be predicted
        }

        /// <summary>
        /// Transfers each attachment file that the FileManager reports as pending, one at a time,
        /// through platformSpecificFtpUpload, which receives the local path and the file's GUID and
        /// returns whether the transfer worked. Only transferred files are kept in
        /// _fileRecordsToUpload, so Upload_AllNewDataToWebService later sends records just for
        /// those. A false return from the delegate is not treated as an error and the method still
        /// returns true. An exception from the delegate or the file query faults the returned task.
        /// </summary>
        internal static async Task<bool> UploadAttachmentFiles(Func<string, string, bool> platformSpecificFtpUpload)
        {
            AttachmentTotalFileCount = 0;
            AttachmentCurrentFileCounter = 0;

            List<File> filesForUpload = new List<File>();
            var mgr = new Core.DAL.FileManager(_database);
            filesForUpload = await mgr.GetFilesToUploadAsync();

            // The list is reset before counting, so records left from an earlier sync are neither
            // counted nor sent again.
            _fileRecordsToUpload = new List<File>();
            SyncProgressData.TotalUploadRecordCount = await GetCountForUploadRecords();
            SyncProgressData.TotalUploadRecordCount += filesForUpload.Count + 1; //plus 1 because there are n-1 'progressmarks'; each filename upload is one since they are updated individually
            SyncProgressData.ProgressUploadRecordCount++; //add one since it will never reach 0
            // With files pending, the counter starts at 1, so during the nth transfer it reads n:
            // with 3 files it shows 1, 2 and 3 against a total of 3.
            AttachmentTotalFileCount = filesForUpload.Count;
            if (filesForUpload.Count > 0)
            {
                AttachmentCurrentFileCounter++;
            }

            foreach (File fileForUpload in filesForUpload)
            {
                // The local path joins the folder and the original file name with a forward slash,
                // the same way the recovery methods build it.
                string localFileFolderPath = fileForUpload.FilesystemFolder + "/" + fileForUpload.OrigFileName;
                bool uploadSuccess = platformSpecificFtpUpload(localFileFolderPath, fileForUpload.FileGUID);

                if (uploadSuccess)
                    _fileRecordsToUpload.Add(fileForUpload);

                SyncProgressData.ProgressUploadRecordCount++;
                AttachmentCurrentFileCounter++;
                // The progress event is raised after each file whether or not its transfer
                // succeeded, since progress counts attempts.
                UploadProgress_Updated(null, null);
            }
            
            Upload_FtpFilesCompleted(null, null);

            // Both counters return to 0 once the loop ends, so they read 0 outside a transfer run.
            AttachmentTotalFileCount = 0;
            AttachmentCurrentFileCounter = 0;
            return true;
        }

        /// <summary>
        /// Runs the main upload sequence in a fixed order: reorder emails, locations, file records,
        /// item updates, op results, chips on items, then deletion of redundant ref nums on the
        /// server. Each step is followed by a progress increment and UploadProgress_Updated. The
        /// sleep delegate and key are passed through to the web calls. UploadExceptions from items
        /// and op results are held back so the later steps still run; any other exception ends the
        /// sequence and propagates. Returns true when nothing was thrown.
        /// </summary>
        internal static async Task<bool> Upload_AllNewDataToWebService(IC_Tools.SyncType syncType, Func<int, bool> sleep, string key)
        {
            bool retVal = true;

            Exception uploadException = null;

            try
            {
                // Begin The Uploading

                // 1. Create SyncID and Set up vars  ==============================================
                string refNumStoragePath = Sync2IcOnline_WebManager.FileContract.PathCombine(Sync2IcOnline_WebManager.FileContract.StorageDirectory, "refNum.txt");

                Config config = _database.GetConfigurationData();
                // The sync ID derived from the reader ID and sync type is passed to the upload
                // calls below, tying them to this one run.
                string syncID = IC_Tools.GetNewSyncID(config.ReaderID, syncType);

                // UpdateClientUID is filled from the last logged client only when it is still 0
                // and the config holds a value; the ref num deletion at the end uses it.
                if (UpdateClientUID == 0)
                    if (config.LastLoggedClientUID != null)
                        UpdateClientUID = config.LastLoggedClientUID.Value;


                ItemWebManager mgr = new ItemWebManager(_webservice_Connection, _database, key);
                await mgr.UploadReOrderEmails();
                Upload_ReOrderEmailsDataComplete(null, null);
                SyncProgressData.ProgressUploadRecordCount++;
                UploadProgress_Updated(null, null);

                // Current ref nums come first and any stored from an unfinished earlier sync are
                // appended, without removing duplicates: stored ["A","B"] plus current ["C"]
                // writes ["C","A","B"] back.
                List<string> refNums = IC_SharedFunctions.GetRefNumsForUpload(_database);
                if (refNums != null && refNums.Count > 0)
                {
                    var fileContents = Sync2IcOnline_WebManager.FileContract.ReadFileText(refNumStoragePath);
                    if (!string.IsNullOrEmpty(fileContents))
                    {
                        refNums.AddRange(JsonConvert.DeserializeObject<List<string>>(fileContents));
                    }
                    var json = JsonConvert.SerializeObject(refNums);
                    // When there are no current ref nums, the stored file is left as it is and is
                    // still read at the end.
                    Sync2IcOnline_WebManager.FileContract.WriteFileText(refNumStoragePath, json);
                }

                DateTime uploadLocationDataStart = LastUpload_LocationData ?? DateTime.Parse("1900-01-01 12:00:00");
                // If UploadLocationsNew throws, the outer catch rethrows and
                // LastUpload_LocationData keeps its earlier value.
                await UploadLocationsNew(syncID, sleep, key );
                LastUpload_LocationData = DateTime.Now;
                Upload_LocationDataComplete(null, null);
                SyncProgressData.ProgressUploadRecordCount++;
                UploadProgress_Updated(null, null);


                //attachments start
                if (_fileRecordsToUpload != null && _fileRecordsToUpload.Count > 0)
                    foreach (File fileRecordToUpload in _fileRecordsToUpload)
                    {
                        // Only files transferred in UploadAttachmentFiles are in this list; a null
                        // or empty list goes straight to the file completion event.
                        await UploadFile(syncID, fileRecordToUpload, sleep, key);

                        SyncProgressData.ProgressUploadRecordCount++;
                        UploadProgress_Updated(null, null);
                    }

                Upload_FileDataComplete(null, null);
                SyncProgressData.ProgressUploadRecordCount++;
                UploadProgress_Updated(null, null);

                //main part
                DateTime UploadItemUpdatesStart = LastUpload_ItemData ?? DateTime.Parse("1900-01-01 12:00:00");

                // Only UploadException is caught and stored; any other exception from
                // UploadItemUpdates skips all remaining steps.
                try
                {
                    await UploadItemUpdates(syncID, sleep, key);
                }
                catch (UploadException exception)
                {
                    // Need to continue-on-error so that operations end-state is sent to server.  Saving UploadException so that
                    // it may be thrown in the event that the end-state operations update succeeds.
                    uploadException = exception;
                }
                Upload_ItemDataComplete(null, null); // need this for progress bar
                SyncProgressData.ProgressUploadRecordCount++;
                UploadProgress_Updated(null, null);

                DateTime uploadOpResultsStart = LastUpload_OpResultData ?? DateTime.Parse("1900-01-01 12:00:00");
                // If both the item and op result uploads fail, the op result exception overwrites
                // the item one, so only the latter is rethrown.
                try
                {
                    await UploadOpResultsComplete(syncID, sleep, key);
                }
                catch (UploadException exception)
                {
                    // Need to continue-on-error so that operations end-state is sent to server.  Saving UploadException so that
                    // it may be thrown in the event that the end-state operations update succeeds.
                    uploadException = exception;
                }

                // This timestamp is updated even when UploadOpResultsComplete threw an
                // UploadException, because that exception was caught above.
                LastUpload_OpResultData = DateTime.Now;
                Upload_CompletedOpsDataComplete(null, null);
                SyncProgressData.ProgressUploadRecordCount++;
                UploadProgress_Updated(null, null);



                try
                {
                    // When this condition holds, ChipsOnItem rows whose RequiresUpload is '0' are
                    // deleted with raw SQL through the underlying connection, leaving only rows
                    // that still need uploading.
                    if ( Single.Parse("1.22") >= 1.14f && config.ChipsOnItemsAltered == false)
                    {
                        string sqlString = string.Format("DELETE FROM {0} WHERE {1} = '0'", "ChipsOnItem", "RequiresUpload");

                        _database.database.CreateCommand(sqlString).ExecuteNonQuery();
                    }
                }
                catch (Exception) { // Cleanup of bad data in this table must not halt the sync process.
                }

                await UploadChipsOnItems(syncID, sleep, key);
                // LastUpload_ItemData is set here, after chips on items, not right after
                // UploadItemUpdates.
                LastUpload_ItemData = DateTime.Now;
                Upload_ChipsOnItemsDataComplete(null, null);

                // The same cleanup runs again after the upload, so any rows whose flag became '0'
                // during it are removed as well.
                try
                {
                    if (Single.Parse("1.22") >= 1.14f && config.ChipsOnItemsAltered == false)
                    {
                        string sqlString = string.Format("DELETE FROM {0} WHERE {1} = '0'", "ChipsOnItem", "RequiresUpload");

                        _database.database.CreateCommand(sqlString).ExecuteNonQuery();
                    }
                }
                catch (Exception) { // Cleanup of bad data in this table must not halt the sync process.
                }

                SyncProgressData.ProgressUploadRecordCount++;
                UploadProgress_Updated(null, null);

                // refnums start
                string refNumsToDelete = String.Empty;
                // The stored list is read again instead of reusing refNums, so entries from
                // earlier syncs are included even when this sync had none: stored ["C","A","B"]
                // becomes "C,A,B".
                var text = Sync2IcOnline_WebManager.FileContract.ReadFileText(refNumStoragePath);
                if (!string.IsNullOrEmpty(text))
                {
                    refNums = null;
                    refNums = JsonConvert.DeserializeObject<List<string>>(text);
                    if (refNums != null)
                    {
                        refNumsToDelete = String.Join(",", refNums);
                    }
                }
                if (!string.IsNullOrEmpty(refNumsToDelete))
                {
                    // This is arguably not part of upload, it's cleanup for previous sessions.
                    // Because it can generate an uncatched exception that would cause the whole sync process
                    // to be seen as fail, we put this at the end and since it's not critical update, we can
                    // overlook error
                    IC_Online_Sync.DeleteRedundantUTIs(_webservice_Connection, UpdateClientUID, refNumsToDelete, sleep, key);
                }
                // The store is emptied after the deletion call, so the same ref nums are not sent
                // again next sync.
                Sync2IcOnline_WebManager.FileContract.WriteFileText(refNumStoragePath, String.Empty);
                
                // Progress is forced to the total so the bar ends full even when the predicted
                // count differs from the steps actually taken.
                SyncProgressData.ProgressUploadRecordCount = SyncProgressData.TotalUploadRecordCount;
                UploadProgress_Updated(null, null);

                // The held-back UploadException surfaces only after all later steps, including ref
                // num cleanup, have run.
                if (uploadException != null)
                {
                    throw uploadException;
                }
                // End The Uploading
            }
            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Splits an array of customer IDs into consecutive blocks of at most
        /// IC_Online_Sync.MAX_CUSTOMERS, keeping their order. The number of blocks is the ceiling
        /// of length over block size: with a block size of 100, 250 IDs give blocks of 100, 100 and
        /// 50. An empty input yields an empty array of blocks.
        /// </summary>
        private int[][] GetCustomerArrayBlocks(int[] fullCustomerArray)
        {
            int CustomerBlockSize = IC_Online_Sync.MAX_CUSTOMERS;
            int TotalCustomerCount = fullCustomerArray.Length;

            int NumberOfArraysNeeded = (int)Math.Ceiling((Double)TotalCustomerCount / (Double)CustomerBlockSize);

            int[][] CustomerArrayBlocks = new int[NumberOfArraysNeeded][];

            for (int i = 0; i < NumberOfArraysNeeded; i++)
            {
                List<int> block = new List<int>();
                for (int j = 0; j < CustomerBlockSize; j++)
                {
                    int currentCustomerOffset = (i * CustomerBlockSize) + j;
                    // Offsets past the end are skipped, which can only happen in the last block
                    // and makes it shorter.
                    if (currentCustomerOffset < TotalCustomerCount)
                    {
                        block.Add(fullCustomerArray[currentCustomerOffset]);
                    }
                }
                CustomerArrayBlocks[i] = block.ToArray();
            }

            return CustomerArrayBlocks;
        }

        /// <summary>
        /// Compresses contents and sends them to the server under the given recovery ID and table
        /// name, returning the server's answer. A thrown exception counts as a failed attempt and
        /// is retried with no pause, for at most IC_Online_Sync.RETRIES attempts: with 3, the third
        /// throw ends the loop. An exception reported through the wrapper after the await yields
        /// false without a retry. When every attempt throws, the result stays false.
        /// </summary>
        private static async Task<bool> saveUploadDataForRecovery(WebServiceConnection connection, int clientUID, string deviceID, string recoveryID, string tableName, string contents, string key)
        {
            bool success = false;

            bool retry = true;
            int counter = 0;

            do
            {
                try
                {
                    byte[] compressedData = IC_Tools.CompressMyStringData(contents);
                    var ws = connection.GetClient();
                    // Each attempt gets a fresh client and wrapper, so the completion handler is
                    // attached once per call.
                    var wcfAsyncWrapper = new AsyncWrapper<saveUploadDataForRecoveryCompletedEventArgs, bool>(true);
                    ws.saveUploadDataForRecoveryCompleted += wcfAsyncWrapper.Event;
                    ws.saveUploadDataForRecoveryAsync(clientUID, deviceID, recoveryID, tableName, compressedData, key);

                    success = await wcfAsyncWrapper.Task;

                    if (wcfAsyncWrapper.Exception != null)
                    {
                        success = false;
                    }

                    retry = false;
                }
                catch (Exception)
                {
                    counter++;
                    retry = true;
                }
            } while (retry && counter < IC_Online_Sync.RETRIES);

            return success;
        }

        /// <summary>
        /// Sends a recovery copy made of the attachment files, uploaded through FileUploader, and
        /// the data byte array, which goes to the web service in blocks under a recovery ID made
        /// from the current time. Progress is a percentage of the summed file sizes plus the data
        /// length. A failed block raises UploadForRecovery_Complete with Successful false and
        /// returns false. After all blocks are accepted, an empty block is sent; its result is
        /// passed only in the completion event, and the method returns true.
        /// </summary>
        public static async Task<bool> UploadDatabaseArchive(WebServiceConnection connection, Database db, int clientUID, string deviceID, byte[] data, IFileUploader FileUploader, string key)
        {
            long totalDataSize = 0;
            long dataProgress = 0;

            // GetFilesForUpload may return null; both file loops check for it.
            List<File> files = db.GetFilesForUpload();

            DateTime dt = DateTime.Now;
            // Colons are replaced with underscores, giving an ID of the form yyyy-MM-dd HH_mm_ss.
            string recoveryID = dt.ToString("yyyy-MM-dd HH:mm:ss");
            recoveryID = recoveryID.Replace(':', '_');

            if (files != null && files.Count > 0)
                foreach (File file in files)
                {
                    try
                    {
                        string localFileFolderPath = file.FilesystemFolder + "/" + file.OrigFileName;

                        // This first pass only sums file sizes, so totalDataSize is known before
                        // any progress is reported.
                        totalDataSize += FileUploader.GetFileSize(localFileFolderPath);
                    }
                    catch(Exception e)
                    {
                        throw e;
                    }
                }

            totalDataSize += data.Length;

            UploadForRecoveryProgressEventArgs progressEventArgs = new UploadForRecoveryProgressEventArgs()
            {
                PercentComplete = IC_Tools.getPercent(dataProgress, totalDataSize),
            };
            // The first notification goes out with dataProgress at 0, before any transfer.
            UploadForRecovery_ProgressNotification(null, progressEventArgs);

            bool progressHandlerAdded = false;
            if (files != null && files.Count > 0)
                foreach (File file in files)
                {
                    try
                    {

                        string localFileFolderPath = file.FilesystemFolder + "/" + file.OrigFileName;

                        // The handler is attached once per call, on the first file; it adds each
                        // reported BufferSize to dataProgress and raises a notification, so file
                        // bytes and data blocks share one running total.
                        if (!progressHandlerAdded)
                        FileUploader.OnFileUploadProgressUpdated += delegate(FileUploadedProgressUpdatedEventArgs e)
                        {
                            dataProgress += e.BufferSize;
                            progressEventArgs = new UploadForRecoveryProgressEventArgs()
                            {
                                PercentComplete = IC_Tools.getPercent(dataProgress, totalDataSize),
                            };
                            UploadForRecovery_ProgressNotification(null, progressEventArgs);

                            return;
                        };
                        progressHandlerAdded = true;
                        FileUploader.UploadFile(localFileFolderPath, file.FileGUID);
                    }
                    catch(Exception e)
                    {
                        throw e;
                    }
                }

            byte[][] dataBlocks = new byte[0][];
            // Data of up to 262144 bytes goes as a single block; a larger array is cut into
            // ceiling(length / 262144) blocks, so 600000 bytes become 262144, 262144 and 75712.
            if (data.Length <= 262144)
            {
                dataBlocks = new byte[1][];
                dataBlocks[0] = data;
            }
            else
            {
                dataBlocks = new byte[(int)Math.Ceiling((decimal)data.Length / 262144)][];

                using (MemoryStream stream = new MemoryStream(data))
                {
                    int currentRead = 0;
                    int x = 0;
                    byte[] chunk = new byte[262144];
                    // Each read fills the reused chunk buffer, so its bytes are copied into a new
                    // array of exactly currentRead bytes; without the copy every block would refer
                    // to the same buffer and hold only the last read.
                    while ((currentRead = stream.Read(chunk, 0, chunk.Length)) > 0)
                    {
                        byte[] buffer = new byte[currentRead];
                        Array.Copy(chunk, buffer, currentRead);
                        dataBlocks[x] = buffer;
                        x++;
                    }
                }
                  
            }

            // Blocks are sent strictly in order, each awaited before the next, all under the same
            // recovery ID.
            for(int i = 0; i < dataBlocks.Length; i ++)
            {
                var ws = connection.GetClient();
                var wcfAsyncWrapper = new AsyncWrapper<uploadCompressedArchiveDataCompletedEventArgs, bool>(true);
                ws.uploadCompressedArchiveDataCompleted += wcfAsyncWrapper.Event;
                ws.uploadCompressedArchiveDataAsync(dataBlocks[i], clientUID, deviceID, recoveryID, key);

                bool blockSuccess = await wcfAsyncWrapper.Task;
                if (wcfAsyncWrapper.Exception != null || !blockSuccess)
                {
                    UploadForRecovery_Complete(null, new UploadForRecoveryCompleteEventArgs() { Successful = false });
                    return false;
                }

                // Progress advances by the block's length only after the server has accepted it.
                dataProgress = dataProgress + dataBlocks[i].Length;
                progressEventArgs = new UploadForRecoveryProgressEventArgs()
                {
                    PercentComplete = IC_Tools.getPercent(dataProgress, totalDataSize),
                };
                UploadForRecovery_ProgressNotification(null, progressEventArgs);

            }

            // A final empty block is sent under the same recovery ID once every data block has
            // been accepted.
            var ws2 = connection.GetClient();
            var wcfAsyncWrapper2 = new AsyncWrapper<uploadCompressedArchiveDataCompletedEventArgs, bool>(true);
            ws2.uploadCompressedArchiveDataCompleted += wcfAsyncWrapper2.Event;
            ws2.uploadCompressedArchiveDataAsync(new byte[0], clientUID, deviceID, recoveryID, key);

            bool success = await wcfAsyncWrapper2.Task;

            UploadForRecoveryCompleteEventArgs completeEventArgs = new UploadForRecoveryCompleteEventArgs()
            {
                Successful = success,
            };

            UploadForRecovery_Complete(null, completeEventArgs);

            return true;
        }

        /// <summary>
        /// Sends each local table's pending rows as XML, one table per saveUploadDataForRecovery
        /// call, then transfers the attachment files through uploadFileToFtp and finishes with a
        /// generateEmail call carrying empty contents. Tables with no pending rows are skipped. Any
        /// failure, including a false result, stops the sequence; the method then raises
        /// UploadForRecovery_Complete with Successful false instead of throwing. Progress moves in
        /// fixed steps of 5 per table, up to 70.
        /// </summary>
        public static async Task<bool> UploadDataForRecovery(WebServiceConnection connection, Database db, int clientUID, string deviceID, Func<string, string, bool> uploadFileToFtp, string key)
        {
            
            bool success = false;

            try
            {
                DateTime dt = DateTime.Now;
                // Uses the same recovery ID format as UploadDatabaseArchive; every table sent in
                // this run shares the one ID.
                string recoveryID = dt.ToString("yyyy-MM-dd HH:mm:ss");
                recoveryID = recoveryID.Replace(':', '_');

                UploadForRecoveryProgressEventArgs progressEventArgs = new UploadForRecoveryProgressEventArgs()
                {
                    PercentComplete = 0,
                };

                // Begin The Uploading

                //CHIPSONITEM IS 1ST
                IC_Tools.MyXmlSerializer XmlSerializer = new IC_Tools.MyXmlSerializer(typeof(List<ChipsOnItem>));
                // Each table follows the same pattern: fetch, serialize with a serializer for that
                // list type, send under the table name, and throw if the server does not confirm;
                // the outer catch turns that throw into a false result.
                List<ChipsOnItem> chipsOnItemsData = db.GetChipsOnItemsForUpload();
                if (chipsOnItemsData != null && chipsOnItemsData.Count > 0)
                {
                    string serialzedData = XmlSerializer.GetXml(chipsOnItemsData);

                    if (!await saveUploadDataForRecovery(connection, clientUID, deviceID, recoveryID, "ChipsOnItem", serialzedData, key)) throw new InvalidOperationException("Recovery data was not saved.");
                }
                progressEventArgs.PercentComplete = 5;
                UploadForRecovery_ProgressNotification(null, progressEventArgs);

                //CHIPSONITEMHISTORY NEXT
                XmlSerializer = new IC_Tools.MyXmlSerializer(typeof(List<ChipOnItemHistory>));
                List<ChipOnItemHistory> chipOnItemHistoryData = db.GetChipOnItemHistories();
                if (chipOnItemHistoryData != null && chipOnItemHistoryData.Count > 0)
                {
                    string serialzedData = XmlSerializer.GetXml(chipOnItemHistoryData);

                    if (!await saveUploadDataForRecovery(connection, clientUID, deviceID, recoveryID, "ChipOnItemHistory", serialzedData, key)) throw new InvalidOperationException("Recovery data was not saved.");
                }
                progressEventArgs.PercentComplete = 10;
                UploadForRecovery_ProgressNotification(null, progressEventArgs);

                //ITEMS NEXT
                XmlSerializer = new IC_Tools.MyXmlSerializer(typeof(List<Item>));
                // New items and item updates go up together as one Item upload; a null new-items
                // list is replaced with an empty one so the updates can still be added.
                List<Item> itemsData = db.GetItemsNewForUpload();
                if (itemsData == null)
                {
                    itemsData = new List<Item>();
                }
                itemsData.AddRange(db.GetItemUpdatesForUpload());
                if (itemsData != null && itemsData.Count > 0)
                {
                    string serialzedData = XmlSerializer.GetXml(itemsData);

                    if (!await saveUploadDataForRecovery(connection, clientUID, deviceID, recoveryID, "Item", serialzedData, key)) throw new InvalidOperationException("Recovery data was not saved.");
                }
                progressEventArgs.PercentComplete = 15;
                UploadForRecovery_ProgressNotification(null, progressEventArgs);

                //ITEMHISTORYS NEXT
                XmlSerializer = new IC_Tools.MyXmlSerializer(typeof(List<ItemHistory>));
                List<ItemHistory> itemHistoryData = db.GetItemHistories();
                if (itemHistoryData != null && itemHistoryData.Count > 0)
                {
                    string serialzedData = XmlSerializer.GetXml(itemHistoryData);

                    if (!await saveUploadDataForRecovery(connection, clientUID, deviceID, recoveryID, "ItemHistory", serialzedData, key)) throw new InvalidOperationException("Recovery data was not saved.");
                }
                progressEventArgs.PercentComplete = 20;
                UploadForRecovery_ProgressNotification(null, progressEventArgs);

                //UPLOAD DATA FOR ITEMATTRIBUTE NEXT
                XmlSerializer = new IC_Tools.MyXmlSerializer(typeof(List<ItemAttribute>));
                List<ItemAttribute> ItemAttributesData = db.GetItemAttributesForUpload();
                if (ItemAttributesData != null && ItemAttributesData.Count > 0)
                {
                    string serialzedData = XmlSerializer.GetXml(ItemAttributesData);

                    if (!await saveUploadDataForRecovery(connection, clientUID, deviceID, recoveryID, "ItemAttribute", serialzedData, key)) throw new InvalidOperationException("Recovery data was not saved.");
                }
                progressEventArgs.PercentComplete = 25;
                UploadForRecovery_ProgressNotification(null, progressEventArgs);

                //UPLOAD DATA FOR ITEMATTRIBUTEHISTORY NEXT
                XmlSerializer = new IC_Tools.MyXmlSerializer(typeof(List<ItemAttributeHistory>));
                List<ItemAttributeHistory> ItemAttributeHistoryData = db.GetItemAttributeHistories();
                if (ItemAttributeHistoryData != null && ItemAttributeHistoryData.Count > 0)
                {
                    string serialzedData = XmlSerializer.GetXml(ItemAttributeHistoryData);

                    if (!await saveUploadDataForRecovery(connection, clientUID, deviceID, recoveryID, "ItemAttributeHistory", serialzedData, key)) throw new InvalidOperationException("Recovery data was not saved.");
                }
                progressEventArgs.PercentComplete = 30;
                UploadForRecovery_ProgressNotification(null, progressEventArgs);

                //UPLOAD DATA FOR ITEMFILE NEXT
                XmlSerializer = new IC_Tools.MyXmlSerializer(typeof(List<ItemFile>));
                List<ItemFile> itemFilesData = db.getItemFilesForUpload();
                if (itemFilesData != null && itemFilesData.Count > 0)
                {
                    string serialzedData = XmlSerializer.GetXml(itemFilesData);

                    if (!await saveUploadDataForRecovery(connection, clientUID, deviceID, recoveryID, "ItemFile", serialzedData, key)) throw new InvalidOperationException("Recovery data was not saved.");
                }
                progressEventArgs.PercentComplete = 35;
                UploadForRecovery_ProgressNotification(null, progressEventArgs);

                //UPLOAD DATA FOR LOCATION NEXT
                XmlSerializer = new IC_Tools.MyXmlSerializer(typeof(List<Location>));
                List<Location> locationData = db.GetLocationsRequiringUpload();
                if (locationData != null && locationData.Count > 0)
                {
                    string serialzedData = XmlSerializer.GetXml(locationData);

                    if (!await saveUploadDataForRecovery(connection, clientUID, deviceID, recoveryID, "Location", serialzedData, key)) throw new InvalidOperationException("Recovery data was not saved.");
                }
                progressEventArgs.PercentComplete = 40;
                UploadForRecovery_ProgressNotification(null, progressEventArgs);

                //UPLOAD DATA FOR OPRESULT NEXT
                XmlSerializer = new IC_Tools.MyXmlSerializer(typeof(List<OpResult>));
                List<OpResult> opResultData = db.GetOpResultsForUpload();
                if (opResultData != null && opResultData.Count > 0)
                {
                    string serialzedData = XmlSerializer.GetXml(opResultData);

                    if (!await saveUploadDataForRecovery(connection, clientUID, deviceID, recoveryID, "OpResult", serialzedData, key)) throw new InvalidOperationException("Recovery data was not saved.");
                }
                progressEventArgs.PercentComplete = 45;
                UploadForRecovery_ProgressNotification(null, progressEventArgs);

                //UPLOAD DATA FOR OPRESULTDETAIL NEXT
                XmlSerializer = new IC_Tools.MyXmlSerializer(typeof(List<OpResultDetail>));
                List<OpResultDetail> opResultDetailData = db.getOpResultDetailsForUpload();
                if (opResultDetailData != null && opResultDetailData.Count > 0)
                {
                    string serialzedData = XmlSerializer.GetXml(opResultDetailData);

                    if (!await saveUploadDataForRecovery(connection, clientUID, deviceID, recoveryID, "OpResultDetail", serialzedData, key)) throw new InvalidOperationException("Recovery data was not saved.");
                }
                progressEventArgs.PercentComplete = 50;
                UploadForRecovery_ProgressNotification(null, progressEventArgs);

                //UPLOAD DATA FOR OPRESULTFILE NEXT
                XmlSerializer = new IC_Tools.MyXmlSerializer(typeof(List<OpResultFile>));
                List<OpResultFile> opResultFileData = db.GetOpResultFilesForUpload();
                if (opResultFileData != null && opResultFileData.Count > 0)
                {
                    string serialzedData = XmlSerializer.GetXml(opResultFileData);

                    if (!await saveUploadDataForRecovery(connection, clientUID, deviceID, recoveryID, "OpResultFile", serialzedData, key)) throw new InvalidOperationException("Recovery data was not saved.");
                }
                progressEventArgs.PercentComplete = 55;
                UploadForRecovery_ProgressNotification(null, progressEventArgs);

                //UPLOAD DATA FOR OPRESULTHISTORY NEXT
                XmlSerializer = new IC_Tools.MyXmlSerializer(typeof(List<OpResultHistory>));
                List<OpResultHistory> opResultHistoryData = db.GetOpResultHistories();
                if (opResultHistoryData != null && opResultHistoryData.Count > 0)
                {
                    string serialzedData = XmlSerializer.GetXml(opResultHistoryData);

                    if (!await saveUploadDataForRecovery(connection, clientUID, deviceID, recoveryID, "OpResultHistory", serialzedData, key)) throw new InvalidOperationException("Recovery data was not saved.");
                }
                progressEventArgs.PercentComplete = 60;
                UploadForRecovery_ProgressNotification(null, progressEventArgs);

                //UPLOAD DATA FOR OPRESULTDETAILHISTORY NEXT
                XmlSerializer = new IC_Tools.MyXmlSerializer(typeof(List<OpResultDetailHistory>));
                List<OpResultDetailHistory> opResultDetailHistoryData = db.GetOpResultDetailHistories();
                if (opResultDetailHistoryData != null && opResultDetailHistoryData.Count > 0)
                {
                    string serialzedData = XmlSerializer.GetXml(opResultDetailHistoryData);

                    if (!await saveUploadDataForRecovery(connection, clientUID, deviceID, recoveryID, "OpResultDetailHistory", serialzedData, key)) throw new InvalidOperationException("Recovery data was not saved.");
                }
                progressEventArgs.PercentComplete = 65;
                UploadForRecovery_ProgressNotification(null, progressEventArgs);

                //UPLOAD DATA FOR FILE NEXT
                XmlSerializer = new IC_Tools.MyXmlSerializer(typeof(List<File>));
                // The File rows are sent before the files themselves, and the same list drives the
                // transfer loop below.
                List<File> files = db.GetFilesForUpload();
                if (files != null && files.Count > 0)
                {
                    string serialzedData = XmlSerializer.GetXml(files);

                    if (!await saveUploadDataForRecovery(connection, clientUID, deviceID, recoveryID, "File", serialzedData, key)) throw new InvalidOperationException("Recovery data was not saved.");
                }
                progressEventArgs.PercentComplete = 70;
                UploadForRecovery_ProgressNotification(null, progressEventArgs);

                // Here the percentage is the share of files transferred, not a continuation of the
                // table steps; the int cast truncates, so 3 files report 33, 66 and 100.
                int x = 0;
                if (files != null && files.Count > 0)
                    foreach (File file in files)
                    {
                        try
                        {
                            string localFileFolderPath = file.FilesystemFolder + "/" + file.OrigFileName;
                            // A false return from the delegate becomes an exception, so it stops
                            // the run like any other failure.
                            if (!uploadFileToFtp(localFileFolderPath, file.FileGUID)) throw new InvalidOperationException("Recovery file was not transferred.");
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }

                        x++;
                        double percentageUploaded = (((double)x / (double)files.Count) * 100.00);

                        progressEventArgs.PercentComplete = (int)Math.Round(percentageUploaded, 3);
                        UploadForRecovery_ProgressNotification(null, progressEventArgs);
                    }

                //UPLOAD DATA FOR generateEmail NEXT
                if (!await saveUploadDataForRecovery(connection, clientUID, deviceID, recoveryID, "generateEmail", string.Empty, key)) throw new InvalidOperationException("Recovery data was not saved.");

                // The result becomes true only after the generateEmail call, sent last with empty
                // contents, has succeeded.
                success = true;
            }
            catch (Exception)
            {
                // Every failure, whether thrown by a call or raised for a false result, ends here,
                // so callers see false instead of an exception.
                success = false;
            }
            
            // End The Uploading

            UploadForRecoveryCompleteEventArgs completeEventArgs = new UploadForRecoveryCompleteEventArgs()
            {
                Successful = success,
            };

            // The completion event is raised on both paths, with the same value the method
            // returns.
            UploadForRecovery_Complete(null, completeEventArgs);

            return success;
        }

        /// <summary>
        /// Compresses the log text and starts the upload without waiting for the service to answer;
        /// as an async void method it can't be awaited, and no result or error reaches the caller.
        /// </summary>
        public static async void UploadErrorLogFileContents(WebServiceConnection Connection, int clientUID, string contents, string key)
        {
            var ws = Connection.GetClient();
            byte[] compressedDataContents = IC_Tools.CompressMyStringData(contents);
            ws.logErrorFileAsync(clientUID, compressedDataContents, key);
            return;
        }

        /// <summary>
        /// Asks the server for its current UTC time, falling back to the local UtcNow when the
        /// reply can't be used. On the first failed call it tests the connection and throws
        /// CannotCommunicateWithWebServiceException if that test fails. Later failures retry up to
        /// IC_Online_Sync.RETRIES times, so with 3 at most 4 calls are made; failures other than
        /// timeouts wait SLEEPTIME first. Once retries run out, a timeout becomes
        /// WebServiceTimeOutException and anything else a generated sync exception, and the outer
        /// catch passes every exception through IC_Tools.GenerateSyncException.
        /// </summary>
        private async Task<DateTime> GetSyncStartTimeUtcNowFromServer(WebServiceConnection Connection)
        {
            DateTime UtcValueFromServer = DateTime.UtcNow;

            bool retry = false;
            int failures = 0;

            try
            {
                do
                {
                    var ws = Connection.GetClient();
                    var wcfAsyncWrapper = new AsyncWrapper<getSyncStartTimeUtcFromServerCompletedEventArgs, string>(true);
                    ws.getSyncStartTimeUtcFromServerCompleted += wcfAsyncWrapper.Event;
                    ws.getSyncStartTimeUtcFromServerAsync();

                    string result = await wcfAsyncWrapper.Task;

                    if (wcfAsyncWrapper.Exception != null)
                    {
                        if (failures == 0) // for perfomance purposes, on 1st failure, check if failure due connection issue, if it is no point in re-trying method.
                        {
                            bool validTestConnection = await IC_Online_Sync.canConnectToWebService(Connection);
                            if (!validTestConnection)
                            {
                                throw new CannotCommunicateWithWebServiceException();
                            }
                        }

                        if (failures < IC_Online_Sync.RETRIES)
                        {
                            if (wcfAsyncWrapper.Exception.GetType() != typeof(TimeoutException))
                            {
                                this.SleepBeforeRetry(IC_Online_Sync.SLEEPTIME);
                            }
                            retry = true;
                            failures++;
                        }
                        else
                        {
                            if (wcfAsyncWrapper.Exception.GetType() == typeof(TimeoutException))
                            {
                                throw new WebServiceTimeOutException("GetSyncStartTimeUtcNowFromServer", (TimeoutException)(object)wcfAsyncWrapper.Exception);
                            }
                            throw IC_Tools.GenerateSyncException( wcfAsyncWrapper.Exception );
                        }
                    }
                    else
                    {
                        // If TryParse fails it sets UtcValueFromServer to DateTime.MinValue, which
                        // is below the floor, so the local UtcNow is used instead.
                        DateTime.TryParse(result, out UtcValueFromServer);
                        if (UtcValueFromServer < DateTime.Parse("1900-01-01"))
                        {
                            UtcValueFromServer = DateTime.UtcNow;
                        }
                        retry = false;
                    }
                } while (retry && failures <= IC_Online_Sync.RETRIES);
            }
            catch (Exception e)
            {
                throw IC_Tools.GenerateSyncException( e );
            }

            return UtcValueFromServer;
        }
    }
}
