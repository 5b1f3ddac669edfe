/*
 * Runs the device side of a sync with a web service: paged downloads of table data, file data and
 * schedule details, resumable chunked downloads of diagram files, and batched uploads of items,
 * attributes, chips, histories, attachments, locations and op results. Nearly every remote call
 * sits in the same retry loop. A lost device connection becomes DeviceNotConnectedException,
 * timeouts retry at once, connection or availability errors first go through the static
 * threadSleep delegate, and after RETRIES extra failures the error is rethrown. Paged downloads
 * store their next starting index in the configuration row through UpdateSavedIndex and reset it
 * to 1 when done. Progress goes out through two static events and the shared
 * UpdateManager.SyncProgressData counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Core.BL;
using Core.DAL;
using Core.DL;
using Core.SAL;
using System.ServiceModel;


using System.Xml;
using Core.BL.Contracts;



namespace Core.SL
{
    /// <summary>
    /// Holds only static members apart from one empty instance method, so callers use it as a set
    /// of sync routines sharing the retry constants, the progress events and the injected delegates
    /// below.
    /// </summary>
    class IC_Online_Sync
    {
	    /// <summary>
	    /// Bundles the arguments for downloadRecords; its fields are passed one by one to the
	    /// getRecordsMethod delegate. Being a struct, it is copied when passed, so the callee never
	    /// sees later changes made by the caller.
	    /// </summary>
	    public struct RecordParams{
		    public string TAG;
		    public WebServiceConnection ws;
		    public Database db;
		    public int[] primaryKeys;
		    public int clientUID;
		    public string securityValue;
	    }

        private const string TAG = "IC_Online_Sync";

        /// <summary>
        /// Count of extra attempts after the first: with 2, a call is tried at most three times.
        /// The failure counter goes 0→1→2, and the third failure finds failures &lt; RETRIES false
        /// and rethrows.
        /// </summary>
        internal static int RETRIES = 2;
        /// <summary>
        /// Passed to the threadSleep (or sleep) delegate before retrying after a connection or
        /// availability error; its unit depends on that delegate.
        /// </summary>
        internal static int SLEEPTIME = 30;
        /// <summary>
        /// Page size for paged downloads. A page that returns exactly this many records is taken to
        /// mean more may follow, so StartingIndex moves forward by this amount and another request
        /// is made.
        /// </summary>
        internal static int MAXRECORDS = 5000;

        /// <summary>
        /// Carries the state of one paged download. It is a struct, so each method that receives it
        /// works on its own copy: advancing StartingIndex or setting ReturnedRecords here is not
        /// seen by the caller or by delegates that were given an earlier copy. The bookmark saved
        /// in the configuration row is what survives between calls.
        /// </summary>
        public struct SyncParams
        {
            public Database db;
            public WebServiceConnection ws;
            public int clientUID;
            public int [] customersIDs;
            public string syncID;
            public string syncGuid;
            public int NumRecordsToGet;
            public DateTime ModifiedSince;
            /// <summary>
            /// Index of the first record to request; it grows by MAXRECORDS per full page. It must
            /// have a value whenever a full page arrives, because UpdateSavedIndex reads .Value.
            /// </summary>
            public int? StartingIndex;
            public DateTime? SyncStartTime;
            /// <summary>
            /// Record count of the last page. A null value means no page has been read yet, and the
            /// methods below replace it with a starting value before testing it against MAXRECORDS.
            /// </summary>
            public int? ReturnedRecords;
            public bool refresh;
            public string key;

            public string TAG;
        }

        /// <summary>
        /// Stores index as the configuration row's BookmarkedDownloadIndex so a paged download can
        /// resume from it. The index must be non-null, since .Value on a null Nullable&lt;int&gt;
        /// throws InvalidOperationException.
        /// </summary>
        static void UpdateSavedIndex(Database db, int? index)
        {
            Config configRecord = db.GetConfigurationData();
            configRecord.BookmarkedDownloadIndex = index.Value;
            db.SaveRow(configRecord);
        }

        #region CHECK COMMUNICATION WITH WEBSERVICE
        /// <summary>
        /// Probes the service in two steps: an isConnected call, then a round trip of a compressed
        /// test payload. It returns true only when both succeed and the echoed text matches,
        /// returns false when isConnected reports false, and lets any exception escape to the
        /// caller.
        /// </summary>
        internal static async Task<bool> canConnectToWebService(WebServiceConnection ws)
        {
	        // Sample XML record used only as filler for the round-trip test; its content is never
	        // parsed here.
	        const string TEST_COMM_MSG =
                "<pribevio1_ItemsAttributes>\r\n" +
                "    <ItemsAttributesID>0000</ItemsAttributesID>\r\n" +
                "    <ItemUID>0000</ItemUID>\r\n" +
                "    <AttributeID>000</AttributeID>\r\n" +
                "    <ReaderID>Take me to your reader</ReaderID>\r\n" +
                "    <EmployeeID>1</EmployeeID>\r\n" +
                "    <SortOrder>8000</SortOrder>\r\n" +
                "    <DataUpdatedDate>1867-07-01 12:00:00</DataUpdatedDate>\r\n" +
                "    <DataUpdatedOffset>-09:00</DataUpdatedOffset>\r\n" +
                "    <ModifiedDate>2015-01-22T17:05:16.547+00:00</ModifiedDate>\r\n" +
                "    <Status>A</Status>\r\n" +
                "  </pribevio1_ItemsAttributes>" ;


	        Boolean success = false;

            try
            {
			    //test comm
                MobileWebServiceClient Client = ws.GetClient();

                // Each AsyncWrapper turns one event-based client call into an awaitable Task. Its
                // handler is attached before the Async call starts so the completion event cannot
                // fire with nobody listening.
                var wsWrapper = new AsyncWrapper<isConnectedCompletedEventArgs, bool>(true);
                Client.isConnectedCompleted += wsWrapper.Event;
                Client.isConnectedAsync();

                // A false reply ends the probe early without sending the larger payload.
                if (!await wsWrapper.Task)
                    return false;

                
                // Ten copies of the sample record give a payload big enough to exercise
                // compression and transfer rather than a trivial ping.
                StringBuilder testMessageMassive = new StringBuilder();
                for (int i = 0; i < 10; i++)
                    testMessageMassive.Append(TEST_COMM_MSG);

                string originalMsg = testMessageMassive.ToString();

                // The payload is sent compressed, and the reply is decompressed with the matching
                // IC_Tools helper before it is compared.
                byte[] originalMsgBytes = IC_Tools.CompressMyStringData(originalMsg);

                // Second wrapper for the echo call, whose completed result is the reply as a byte
                // array.
                var wsWrapper2 = new AsyncWrapper<canConnectToWebServiceCompletedEventArgs, byte[]>(true);
                Client.canConnectToWebServiceCompleted += wsWrapper2.Event;
                Client.canConnectToWebServiceAsync(originalMsgBytes);

                var returnedMsgBytes = await wsWrapper2.Task;

                // The expected reply is the sent text with its last character removed. For
                // example, a 10-character message must come back as its first 9 characters for the
                // probe to succeed.
                string returnedMsg = originalMsg.Substring(0, originalMsg.Length - 1);

                // Any mismatch leaves success false, so a reachable service that answers wrongly
                // is still reported as unusable.
                if (IC_Tools.DecompressMyStringData(returnedMsgBytes) == returnedMsg)
                    success = true;
           }
		   catch (Exception e)
		   {
			   throw e;
		   }

        

            return success;
        }

        #endregion
        #region DOWNLOAD TABLE

        //**********************************************************        
        // DOWNLOAD TABLE
        //********************************************* ***********

        static internal event EventHandler _syncUpdateNotification = delegate { };


        /// <summary>
        /// Downloads one table page by page through the injected webServiceMethod, retrying
        /// SyncExceptions. After the first failure it checks that the service can be reached at
        /// all. Full pages advance and bookmark StartingIndex, and a short page resets the bookmark
        /// to 1 and ends the loop. It returns true on completion, and every unrecovered error is
        /// rethrown.
        /// </summary>
        public static async Task<bool> downloadTable(SyncParams syncParams)
        {
            bool retVal = false;

            bool retry = false;
            bool checkConnectivity = false;
            bool keepLooping = false;
            int totalRecords = 0;

            int failures = 0;
	        // Every request asks for a full page of MAXRECORDS, whatever the caller set.
	        syncParams.NumRecordsToGet = MAXRECORDS;
            try
            {   
		   do
		   {
			   try
			   {
				    // Reports each attempt with a timestamp, the table TAG and the current failure
				    // count. The event starts with an empty delegate, so it can be raised with no
				    // subscribers.
				    _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
				    {
					    UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + syncParams.TAG + " - Failures = " + failures
				    });

				    // StartNew runs the delegate on the thread pool and its Result is the
				    // delegate's own Task<int>, which is then awaited for the record count. The
				    // delegate gets a copy of syncParams, so only the count assigned here reaches
				    // this loop.
				    syncParams.ReturnedRecords = await Task.Factory.StartNew(() => webServiceMethod(syncParams)).Result;
				    // Running total across pages, logged only through ReturnedRecords below.
				    totalRecords += syncParams.ReturnedRecords.Value;

				    IC_Tools.writeDebugInfoToOutputWindow(syncParams.TAG, string.Format("Returned Records = {0}", syncParams.ReturnedRecords));
			            
				    // A successful page clears the retry state, so later pages get the full set of
				    // attempts again.
				    retry = false;
				    failures = 0;
			    }
			    catch (SyncException e)
			    {
				    // When the device itself has no connection, retrying is pointless, so that
				    // case is raised as its own exception type.
				    if (!UpdateManager.isConnected())
					    throw new DeviceNotConnectedException();

				    // Only the first failure in a run asks for a connectivity probe after the
				    // catch; later failures skip it so the probe is not repeated on each retry.
				    if (failures == 0)
					    checkConnectivity = true; //we don't want to lose a retry on this
				    else
					    checkConnectivity = false;


				    // Trace for RETRIES = 2: first failure makes failures 1, second makes 2, and
				    // the third finds 2 < 2 false and rethrows, giving three attempts in all.
				    if (failures < RETRIES)
				    {
					    failures++;
					    // Connection and availability errors wait through the threadSleep
					    // delegate, whose return value decides whether to retry. Other
					    // SyncExceptions retry at once.
					    if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
					    {
						    retry = threadSleep(SLEEPTIME);
					    }
					    else
						    retry = true;
				    }
				    else
					    throw;
			    } 
			    // Runs after the catch, so a probe failure throws
			    // CannotCommunicateWithWebServiceException instead of spending the remaining
			    // retries on an unreachable service.
			    if (checkConnectivity)
			    {
				    try
				    {
					    if (!await canConnectToWebService(syncParams.ws))
						    throw new CannotCommunicateWithWebServiceException();
				    }
				    catch (Exception e)
				    {
					    throw;
				    }
			    }

			    // While a failure is pending, the loop continues only through the retry test, and
			    // the same StartingIndex is requested again.
			    if (failures > 0)
				    keepLooping = false;
			    else if ((syncParams.ReturnedRecords == MAXRECORDS))
			    {
				    // Example: StartingIndex 1 and a full page of 5000 gives 5001, which is saved
				    // so an interrupted sync can resume from the next page.
				    syncParams.StartingIndex += MAXRECORDS;
				    UpdateSavedIndex(syncParams.db, syncParams.StartingIndex); 
				    keepLooping = true;
			    }
			    else
			    {
				    // A short page means the table is exhausted; the bookmark goes back to 1 so
				    // the next sync starts from the beginning.
				    UpdateSavedIndex(syncParams.db, 1); 
				    keepLooping = false;
			    }
			    
		    } while ((keepLooping || (retry && failures <= RETRIES)));
            }
	        catch (Exception e)
            {
                throw;
            }

            retVal = true;
            return retVal;
        }

        #endregion
        #region DOWNLOAD RECORDS


        //download partial data

        static public Func<IC_Online_Sync.SyncParams, Task<int>> webServiceMethod; 
        /// <summary>
        /// Injected wait used before retrying after a connection or availability error. It receives
        /// SLEEPTIME, and its return value becomes the retry flag, so returning false abandons the
        /// retry. It must be assigned before any method here hits such an error.
        /// </summary>
        public static Func<int, bool> threadSleep;
        /// <summary>
        /// Injected record fetch used by downloadRecords, called with the connection, database,
        /// primary keys, client UID and security value from RecordParams.
        /// </summary>
        public static Func<WebServiceConnection, Database, int[], int, string, Task<int>> getRecordsMethod;

        
        /// <summary>
        /// Fetches specific records by primary key through getRecordsMethod, with the same retry
        /// and first-failure connectivity probe as downloadTable. Unlike downloadTable it retries
        /// on any exception type and makes a single request with no paging. It returns true when
        /// the fetch succeeds and rethrows otherwise.
        /// </summary>
        public static async Task<bool> downloadRecords(RecordParams recordParams)
        {
            bool retVal = false;

            bool retry = false;
            bool checkConnectivity = false;

            int failures = 0;
            try
            {
                do
                {
                    try
                    {
                        // The outer StartNew task's Result is the delegate's Task<int>, which is
                        // awaited. The record count it yields is discarded, since success is all
                        // this method reports.
                        await Task.Factory.StartNew(() => getRecordsMethod(recordParams.ws, recordParams.db, recordParams.primaryKeys, recordParams.clientUID, recordParams.securityValue)).Result;
                        retry = false;
                    }
                    catch (Exception e)
                    {
                        // Every exception, not just SyncException, passes through this check
                        // first, so a dropped device connection always surfaces as
                        // DeviceNotConnectedException.
                        if (!UpdateManager.isConnected())
                            throw new DeviceNotConnectedException();

                        // Only the first failure triggers a connectivity probe, as in
                        // downloadTable.
                        if (failures == 0)
                            checkConnectivity = true; //we don't want to lose a retry on this
                        else
                            checkConnectivity = false;

                        // Same three-attempt limit: the third consecutive failure rethrows the
                        // original exception.
                        if (failures < RETRIES)
                        {
                            failures++;
                            if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                            {
                                retry = threadSleep(SLEEPTIME);
                            }
                            else
                                retry = true;
                        }
                        else
                            throw;
                    }
                    // The probe runs after any retry wait and before the next attempt, so an
                    // unreachable service ends the method early.
                    if (checkConnectivity)
                    {
                        try
                        {
                            if (!await canConnectToWebService(recordParams.ws))
                                throw new CannotCommunicateWithWebServiceException();
                        }
                        catch (Exception e)
                        {
                            throw;
                        }
                    }
                }  while ((retry && failures <= RETRIES));
            }
            catch (Exception e)
            {
                throw;
            }
            retVal = true;
            return retVal;
        }

        #endregion
        #region UPLOAD FILE

        /// <summary>
        /// Uploads one file record through the web manager, retrying timeouts and connection errors
        /// up to RETRIES times. It returns the web manager's boolean result and rethrows errors it
        /// cannot retry.
        /// </summary>
        public static async Task<bool> UploadFile(WebServiceConnection Connection, Database db, File fileRecord, int clientUID, string syncID, Func<int, bool> sleep, string key)
        {
            bool retVal = false;
            try
            {
                bool retry = false;
                int failures = 0;

                do
                {
                    try
                    { 
                        // Progress message with the current failure count, raised before each
                        // attempt.
                        _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
                        {
                            UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": UploadFile - Failures = " + failures
                        });

                        // The web manager's boolean result is returned as is; a false result is
                        // not retried.
                        retVal = await Sync2IcOnline_WebManager.UploadFile(Connection, db, fileRecord, clientUID, syncID, key);

                        retry = false;
                        failures = 0;
                    }
                    catch (Exception e)
                    {
                        // A lost device connection is reported immediately, whatever exception was
                        // caught.
                        if (!UpdateManager.isConnected())
                            throw new DeviceNotConnectedException();

                        // Under the limit, only timeouts and connection or availability errors set
                        // retry. Any other exception leaves retry as it was, which on a first
                        // failure ends the loop with retVal still false.
                        if (failures < RETRIES)
                        {
                            failures++;

                            // A continue inside a do-while jumps to the while test, so retry &&
                            // failures <= RETRIES decides whether another attempt follows.
                            if (e is WebServiceTimeOutException)
                            {
                                retry = true;
                                continue;
                            }

                            // The threadSleep delegate runs before the retry, and its result
                            // decides whether the retry happens.
                            if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                            {
                                retry = threadSleep(SLEEPTIME);
                                continue;
                            }
                        }
                        else
                            throw;
                    }

                } while ((retry && failures <= RETRIES));
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;
        }
        #endregion
        #region DOWNLOAD FILESTREAMS

		/// <summary>
		/// Brings asset diagram files on the device up to date with the server in two passes. The
		/// first pass asks the server for each file's size and sums them. The second pass
		/// downloads, in chunks, any file whose local size is zero or differs, resuming from the
		/// local size. Progress and an estimated time remaining go to progressHandler, a local file
		/// that still mismatches afterwards is deleted, and completedHandler runs at the end.
		/// </summary>
		public static async Task DownloadFileStreams(WebServiceConnection Connection, Database db, Action<long> setTotalDownloadSize, EventHandler<UpdateManager.DownloadFileProgressUpdatedEventArgs> progressHandler,  EventHandler completedHandler)
		{
            // Both passes walk this same list, so the local path computed in each pass matches the
            // keys stored in fileDictionary.
            List<File> diagramList = db.GetFilesWhereFileIsAssetDiagram();
            // Maps each local file path to its size on the server. Only files whose size lookup
            // succeeded are added, and the second pass uses that to skip the rest.
            Dictionary<string, long> fileDictionary = new Dictionary<string, long>();

            long totalDownloadSize = 0;
            long totalBytesRetrieved = 0;

            IFileContract fileContract = Sync2IcOnline_WebManager.FileContract;

            // get the local files (online files are gotten in the loop below)
            foreach (File f in diagramList)
            {
                // Local copies are stored flat in the image storage directory under the file's
                // name, so two diagrams with the same FilesystemFileName share one local path.
                string localFilePath = fileContract.PathCombine(fileContract.ImageStorageDirectory, f.FilesystemFileName);
                // The server path is the record's folder joined with the same file name.
                string onlineFilePath = fileContract.PathCombine(f.FilesystemFolder, f.FilesystemFileName);
                long fileSize = 0;

                try
                {
                    //get the filesize of the file online
                    //if the file doesn't exist on the server  we get an exception and skip to the next one
                    fileSize = await Sync2IcOnline_WebManager.getFileSize(Connection, onlineFilePath);
                }
                catch (Exception)
                {
                    // A size lookup that throws is taken as the file being absent on the server,
                    // and that file is left out of the total and the download.
                    continue;
                }

                // The total covers every sized file, including ones already complete on the
                // device, and it is the base for TotalPercent and BytesRemaining.
                totalDownloadSize += fileSize;
                // Dictionary.Add throws on a repeated key, so each diagram must map to a distinct
                // local path or the whole method fails here.
                fileDictionary.Add(localFilePath, fileSize);
            }

            // The caller learns the grand total before any chunk is requested.
            setTotalDownloadSize(totalDownloadSize);

            // Second pass: the download and size check for each file that was sized in the first
            // pass.
            foreach (File f in diagramList)
            {
                string localFilePath = fileContract.PathCombine(fileContract.ImageStorageDirectory, f.FilesystemFileName);
                string onlineFilePath = fileContract.PathCombine(f.FilesystemFolder, f.FilesystemFileName);

                long fileSize = 0;
                long fileRetrieved = 0;

                // Files missing from the dictionary had no server size, so they are skipped
                // entirely, including the final size check.
                if (!fileDictionary.TryGetValue(localFilePath, out fileSize))
                    continue;

                try
                {
                    // get the size of the local file
                    fileRetrieved = fileContract.GetFileSize(localFilePath);
                }
                catch (Exception)
                {
                    // If the local size cannot be read, the file is skipped without a download.
                    continue;
                }


                // Download happens when there is no local data or the local size differs from the
                // server's. A file that already matches skips straight to the final check.
                if ((fileRetrieved <= 0) || (fileSize != fileRetrieved))
                {
                    //prep for download progress 
                    var args = new UpdateManager.DownloadFileProgressUpdatedEventArgs();
                    // One args object is reused for every chunk of this file, and its fields are
                    // refreshed before each progress callback.
                    args.TotalDownloadSize = totalDownloadSize;
                    args.FileSize = (Int32)fileSize;
                    args.BytesRetrieved = (Int32)fileRetrieved;

                    // if the file exists on the phone, use the file size to tell the ws server where to start
                    int offset = (int)fileRetrieved;

                    // Bytes already on the device count as retrieved, so the overall percentage
                    // starts from the partial progress.
                    if (offset > 0)
                        totalBytesRetrieved += offset;

                    //ask for the file in 1MB chunks
                    int chunkSize = 1024000;
                    // Consecutive failed chunk requests for this file. It resets to 0 after any
                    // successful chunk.
                    int retries = 0; //number of times to retry a chunk

                    // One calculator per file. It collects seconds per chunk, and its median
                    // drives the time-remaining estimate.
                    MedianCalculator mCalc = new MedianCalculator();   //I'm going to calculate the median because it is less distorted by wild swings in download speeds.
                    // Requests chunks until one comes back shorter than requested (end of file) or
                    // more than RETRIES consecutive failures occur.
                    do
                    {
                        try
                        {

                            DateTime start = DateTime.Now;

                            // Asks the server for up to chunkSize bytes starting at offset, which
                            // is the local size so far.
                            byte[] data = await Sync2IcOnline_WebManager.downloadFileStream(Connection, onlineFilePath, offset, chunkSize);

                            // Each chunk is handed to the file contract for the local path as soon
                            // as it arrives, before progress is updated.
                            fileContract.WriteImageBytes(localFilePath, data);

                            // Elapsed time for the request plus the local write, computed from the
                            // tick difference.
                            TimeSpan ta = new TimeSpan(DateTime.Now.Ticks - start.Ticks);
                            // The request size becomes the returned length. A short or empty chunk
                            // therefore fails the loop test and ends this file's download.
                            chunkSize = data.Length;
                            // The next request starts right after the bytes just received.
                            offset += chunkSize;
                            totalBytesRetrieved += chunkSize;

                            // after downloading the chunk, calculate time remaining using rate of download
                            // rate will continually adjust to account for network latencies
                            if (chunkSize > 0)
                            {
                                // An empty chunk skips this block, which also keeps the division
                                // below from dividing by zero.
                                mCalc.AddValue(ta.TotalSeconds);
                                // Remaining bytes divided by the chunk size gives the number of
                                // chunks left. Example: 10,240,000 total, 2,048,000 retrieved and
                                // 1,024,000 per chunk gives 8.
                                long tempDownloadSize = (totalDownloadSize - totalBytesRetrieved) / chunkSize;
                                // Chunks left times the median seconds per chunk, rounded to whole
                                // seconds. Example: 8 chunks at a median of 2.5 s gives 20 s.
                                args.TimeRemaining = new TimeSpan(0, 0, (Int32)Math.Round(tempDownloadSize * mCalc.GetMedian(), 0));
                            }
                            
                            //update download progress
                            args.BytesRemaining = totalDownloadSize - totalBytesRetrieved;
                            // Per-file progress is the offset reached in this file.
                            args.BytesRetrieved = offset;
                            // Percent of this file, from the offset reached and the server size.
                            args.PercentComplete = IC_Tools.getPercent(offset, fileSize);
                            // Overall percent across all sized files, including bytes counted
                            // before this file's download began.
                            args.TotalPercent = IC_Tools.getPercent(totalBytesRetrieved, totalDownloadSize);


                            // Raised once per successful chunk; no progress is reported for failed
                            // requests.
                            progressHandler(null, args);
                            retries = 0;


                        }
                        catch (Exception ex)
                        {
                            IC_Tools.writeDebugInfoToOutputWindow("DownloadFileStreams", string.Format("Exception {0}", ex.GetType()));
                            IC_Tools.writeDebugInfoToOutputWindow("DownloadFileStreams", string.Format("Exception {0}", ex.Message));

                            // Resetting to the full request size keeps the loop test true, so the
                            // same offset is asked for again until the retry limit is passed.
                            chunkSize = 1024000;
                            // With RETRIES = 2 the loop gives up after three consecutive failures,
                            // leaving a partial file for the size check below.
                            retries = retries + 1;
                        }
                    } while (((chunkSize == 1024000)  && (retries <= RETRIES)));  //keep asking for chunks until returned chunk is not same as the requested (1024000); (end of file)

                }

                //after the file downloads, check the file size 
                fileRetrieved = fileContract.GetFileSize(localFilePath);
                // A local file whose size still differs from the server's is removed, so the next
                // run starts that file from scratch.
                if (fileRetrieved != fileSize)
                {
                    // uh oh, error downloading file from ws...now what?  We can't delete from the web server, so we'll just delete local copy
                    // a full sync would replace the file anyway.
                    fileContract.DeleteFile(localFilePath);
                }
            }

            // Raised once after every file has been handled, with null sender and arguments.
            completedHandler(null, null);
		}
		#endregion
        #region DOWNLOAD FILESDATA
        

        /// <summary>
        /// Downloads file data in pages of MAXRECORDS through the web manager, bookmarking
        /// StartingIndex after each full page. Timeouts and connection errors are retried, with
        /// connection errors waiting through the passed sleep delegate. Sentinel counts from the
        /// service become exceptions, the bookmark is reset to 1, and the method returns true.
        /// </summary>
        public static async Task<bool> DownloadFilesData(WebServiceConnection Connection, Database db, int ClientUID, int[] CustomersUIDs, SyncParams syncParams, Func<int, bool> sleep)
        {
            bool retry = false;
            bool keepLooping = false;

            int failures = 0;
	        // With no previous count, the download is treated as not yet started and the first
	        // page is fetched.
	        if (syncParams.ReturnedRecords == null)
		        syncParams.ReturnedRecords = MAXRECORDS;
            // Any other incoming count below MAXRECORDS means the data was already fully read, so
            // no request is made and only the bookmark is reset.
            if (syncParams.ReturnedRecords == MAXRECORDS)
            {
                try
                {
	                do
	                {
		                try
		                {
			                // Customer IDs are joined only for the progress message, for example
			                // {3, 7} gives "3,7".
			                String CustomerCSVList = string.Join(",", CustomersUIDs);

			                _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
			                {
				                UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": DownloadFilesData - Failures = " + failures
						                + " for client " + CustomerCSVList
			                });

			                _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
			                {
				                UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": DownloadFilesData - Progress = "
					                + UpdateManager.SyncProgressData.Count_ItemData.FilesProgress + " of "
					                + UpdateManager.SyncProgressData.Count_ItemData.FilesRecords
			                });
			            
			                // The web manager gets its own copy of syncParams, so the
			                // StartingIndex used is whatever this loop has advanced it to.
			                syncParams.ReturnedRecords = await Sync2IcOnline_WebManager.downloadFileData(syncParams);

			                retry = false;
			                failures = 0;

			                // A full page advances and saves the bookmark and asks for another
			                // page. A short page ends the loop.
			                if ((syncParams.ReturnedRecords == MAXRECORDS))
			                {
				                syncParams.StartingIndex += MAXRECORDS;
				                UpdateSavedIndex(db, syncParams.StartingIndex); 
				                keepLooping = true;
			                }
			                else
			                    keepLooping = false;
		                }
		                catch (Exception e)
		                {
		                    // A dropped device connection ends the download at once, whatever the
		                    // exception.
		                    if (!UpdateManager.isConnected())
		                        throw new DeviceNotConnectedException();

		                    // Three attempts in total per page, and failures reset after each
		                    // successful page.
		                    if (failures < RETRIES)
		                    {
		                        failures++;

		                        // A continue in this do-while goes to the while test, where retry
		                        // keeps the loop going even though keepLooping may be false.
		                        if (e is WebServiceTimeOutException)
		                        {
		                            retry = true;
		                            continue;
		                        }

		                        // This method waits through the sleep delegate it was given rather
		                        // than the static threadSleep.
		                        if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
		                        {
		                            // A false return from sleep cancels the retry, and if
		                            // keepLooping is also false the loop ends.
		                            retry = sleep(SLEEPTIME);
		                            continue;
		                        }
		                    }
		                    else
		                        throw;
		                }
	                } while (keepLooping || (retry && failures <= RETRIES));
	                // A count of -99 from the last request is turned into a TimeoutException.
	                if (syncParams.ReturnedRecords == -99)
		                throw new System.TimeoutException();
	                // A count of -98 is turned into an XmlException.
	                if (syncParams.ReturnedRecords == -98)
		                throw new System.Xml.XmlException();
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            // Reached both after a completed download and when none was needed.
            UpdateSavedIndex(db, 1);//save that the sync is complete
            return true;
        }
        #endregion
        #region UPLOAD ITEMS UPDATES
        
        /// <summary>
        /// Raised after each uploaded block or record so listeners can read
        /// UpdateManager.SyncProgressData.ProgressUploadRecordCount. It starts with an empty
        /// delegate and can be raised without a null check.
        /// </summary>
        public static event EventHandler UploadProgress_Upload = delegate { };
        
        /// <summary>
        /// Uploads the items flagged for update in blocks of 250, clearing each block's upload flag
        /// once the service accepts it. An UploadException is rethrown at once, and other errors
        /// follow the shared retry rules. It returns the last block's result, or true when nothing
        /// needed uploading.
        /// </summary>
        public static async Task<bool> UploadItemsUpdates(WebServiceConnection Connection, Database db, int clientUID, string syncID, Func<int, bool> sleep, string key)
        {
            bool success = false;

            try
            {
                List<Item> itemUpdateList = new List<Item>();
                // The database read runs on the thread pool so the caller's thread is not held
                // while it completes.
                itemUpdateList = await Task.Factory.StartNew(() => db.GetItemUpdatesForUpload());

                // if there are items to update, then continue
                if (((itemUpdateList != null) && (itemUpdateList.Count > 0)))
                {
                    // Blocking example for 600 items: blocks start at 0 and 250 with 250 items
                    // each. At 500, 500 + 250 >= 600, so the block becomes 600 % 250 = 100 items
                    // and the loop stops.
                    int startindex = 0;
                    int blockSize = 250;
                    bool keepLooping = true;
                    do
                    {
                        // Reaching or passing the end marks this as the last block. For 500 items,
                        // the block at 250 hits 500 >= 500 and is the last one.
                        if ((startindex + blockSize >= itemUpdateList.Count))
                        {
                            // The remainder is the last block's size. When it is 0 (exact
                            // multiple) the block stays full, so GetRange never asks for zero
                            // items.
                            blockSize = itemUpdateList.Count % blockSize;
                            if (blockSize == 0)
                                blockSize = 250;
                            keepLooping = false;
                        }
                        List<Item> tempList = new List<Item>();
                        
                        // GetRange copies the block's references into the list that is sent.
                        tempList.AddRange(itemUpdateList.GetRange(startindex, blockSize));

                        bool retry = false;
                        int failures = 0;
                        do
                        {
                            try
                            {
                                _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
                                {
                                    UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": UploadItemUpdates - Failures = " + failures
                                });
                                // The web manager decides success; a false result is not retried
                                // and leaves the block flagged for a later sync.
                                success = await Sync2IcOnline_WebManager.UploadItemUpdates(Connection, tempList, clientUID, syncID, key);

                                // Only accepted blocks have their items' upload flag cleared, by
                                // ItemUID.
                                if (success)
                                {
                                    // Collects the block's item UIDs for the database update.
                                    List<int> result = tempList.Select(x => x.ItemUID).ToList();
                                    db.UpdateItemsRequiresUpload(result);
                                }

                                retry = false;
                                failures = 0;
                            }
                            catch (Exception e)
                            {
                                // The exact-type test means UploadException itself bypasses the
                                // retry logic, while subclasses of it would go through the normal
                                // checks.
                                if (e.GetType() == typeof(UploadException))
                                    throw e;

                                // A dropped device connection is reported ahead of any retry.
                                if (!UpdateManager.isConnected())
                                    throw new DeviceNotConnectedException();

                                // Three attempts in total per block. After that the last exception
                                // escapes and the remaining blocks are not sent.
                                if (failures < RETRIES)
                                {
                                    failures++;

                                    if (e is WebServiceTimeOutException)
                                    {
                                        retry = true;
                                        continue;
                                    }

                                    if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                                    {
                                        retry = threadSleep(SLEEPTIME);
                                        continue;
                                    }
                                }
                                else
                                    throw;
                            }
                        } while ((retry && failures <= RETRIES));
                        
                        // Progress grows by the block size whether or not the block was accepted.
                        UpdateManager.SyncProgressData.ProgressUploadRecordCount += tempList.Count;
                        UploadProgress_Upload(null, null);
                        
                        startindex += blockSize;
                    } while (keepLooping);
                    // After all blocks, the counter grows by the whole list's count once more and
                    // listeners are notified again.
                    UpdateManager.SyncProgressData.ProgressUploadRecordCount += itemUpdateList.Count;
                    UploadProgress_Upload(null, null);
                }
                else
                    success = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            return success;

        }
        #endregion
        #region UPLOAD ITEMS NEW
        
        public static Int32 MAX_CUSTOMERS = 100;

        internal void WriteHtmlErrorLog()
        {
        }

        /// <summary>
        /// Uploads new items one at a time as complete items, each with its active chips. When the
        /// service returns a new positive UID, the local item is re-keyed to it and in-memory
        /// children are pointed at it. Items that fail are counted. If any failed, an
        /// UploadException is thrown after all items have been tried, and otherwise true is
        /// returned.
        /// </summary>
        public static async Task<bool> UploadItemsNew(WebServiceConnection Connection, Database db, int ClientUID, string syncID, Func<int, bool> sleep, string key)
        {
            bool success = false;
            bool anyErrors = false;

            try
            {
                List<ItemAttribute> itemAttributes = new List<ItemAttribute>();
                List<ChipsOnItem> chipsOnItems = new List<ChipsOnItem>();

                List<Item> itemsNew = new List<Item>();
                // The database read runs on the thread pool before the item loop starts.
                itemsNew = await Task.Factory.StartNew(() => db.GetItemsNewForUpload());

                // Items are uploaded in list order. A child's ParentItemUID is rewritten only if
                // its parent appears earlier in the list.
                for (int i = 0; i < itemsNew.Count; i++)
                {
                    Item item = itemsNew[i];
                    int oldItemUID = item.ItemUID;
                    int newItemUID = 0;
                    // The local UID is kept before upload because it is the key for re-keying and
                    // for matching children afterwards.
                    chipsOnItems = await new ChipsOnItemsManager(db).GetChipsOnItemsByItemUIDAsync(item.ItemUID);
                    // Only chips with status "A" go with the item.
                    chipsOnItems = chipsOnItems.Where(x => x.Status == "A").ToList();

                    CompleteItem completeItem = new CompleteItem();
                    completeItem.Item = item;
                    completeItem.ChipsOnItems = chipsOnItems;

                    bool retry = false;
                    int failures = 0;
                    do
                    {
                        try
                        {
                            _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
                            {
                                UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": UploadItemsNew - Failures = " + failures
                            });
                            // The returned UID is the server's key for the item. It stays 0 if
                            // every attempt fails or the loop is left without a reply.
                            newItemUID = await Sync2IcOnline_WebManager.UploadItemsNew(Connection, db, completeItem, ClientUID, syncID, key);


                            retry = false;
                            failures = 0;
                        }
                        catch (SyncException e)
                        {
                            // An UploadException ends the attempts for this item without
                            // rethrowing. newItemUID stays 0, so the item counts as an error and
                            // the loop moves on.
                            if (e.GetType() == typeof(UploadException)) //do not do anything
                            {
                                retry = false;
                                failures = 0;
                                break;
                            }
                            // Only SyncExceptions are caught here; any other exception leaves the
                            // method at once.
                            if (!UpdateManager.isConnected())
                                throw new DeviceNotConnectedException();

                            if (failures < RETRIES)
                            {
                                failures++;

                                if (e is WebServiceTimeOutException)
                                {
                                    retry = true;
                                    continue;
                                }

                                if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                                {
                                    retry = threadSleep(SLEEPTIME);
                                    continue;
                                }
                            }
                            else
                                throw;
                        }

                    } while ((retry && failures <= RETRIES));

                    // A positive UID means the server stored the item, and the local record and
                    // its references move to it.
                    if (newItemUID > 0)
                    {
                        // The success of this database update becomes the item's success, so a
                        // failed local update also counts as an error.
                        success = await Task.Factory.StartNew(() => db.UpdateNewItemUID(oldItemUID, newItemUID));

                        //update local children items with new parentitemuid

                       foreach (Item itm in itemsNew)
				        {
					        // Children later in the list will be uploaded with the server UID of
					        // their parent rather than the old local one.
					        if (itm.ParentItemUID == oldItemUID)
						        itm.ParentItemUID = newItemUID;
				        }
                    }
                    else
                        success = false;


                    // Any single failure makes the whole run fail at the end, but the remaining
                    // items are still uploaded.
                    if (!anyErrors && !success)
                        anyErrors = true;

                    UpdateManager.SyncProgressData.ProgressUploadRecordCount++;
                    UploadProgress_Upload(null, null);

                }

                // Throwing after the loop ensures that every item has been tried before the caller
                // sees the failure.
                if (!anyErrors)
                    success = true;
                else
                    throw new UploadException("Upload encounted errors. Please check the ErrorLog.");
            }
            catch (Exception e)
            {
                throw e;
            }
            return success;

        }

        #endregion
        #region UPLOAD ITEMSATTRIBUTES HISTORY

        /// <summary>
        /// Uploads item attribute history in blocks of 250, keeping only records with a positive
        /// ItemUID. The local history is deleted only when every block was accepted.
        /// UploadException is rethrown at once, other errors follow the shared retry rules, and
        /// true is returned unless an exception escapes.
        /// </summary>
        public static async Task<bool> UploadItemsAttributesHistory(WebServiceConnection Connection, Database db, int clientUID, string syncID, Func<int, bool> sleep, string key)
        {
            bool retVal = false;
            try
            {
                List<ItemAttributeHistory> historyRecords = new List<ItemAttributeHistory>();
                ItemAttributeHistoryManager iHistMgr = new ItemAttributeHistoryManager(db);
				
				 // The whole history is read and then filtered in memory.
				 List<ItemAttributeHistory> allHistoryRecords = await iHistMgr.GetItemAttributeHistorysAsync();

                 // Records with ItemUID 0 or below are not sent; elsewhere in this file a negative
                 // ItemUID marks an item not yet known to the server.
                 historyRecords = allHistoryRecords.Where(x => x.ItemUID > 0).ToList();
                 // Starts true and is ANDed with each block's result, so one rejected block keeps
                 // the local history in place.
                 bool allBlocksUploaded = true;

                // An empty list skips the upload and deletion and still returns true.
                if ((historyRecords != null && historyRecords.Count > 0))
                {
                    int startindex = 0;
                    int blockSize = 250;
                    bool keepLooping = true;
                    do
                    {
                        if ((startindex + blockSize >= historyRecords.Count))
                        {
                            blockSize = historyRecords.Count % blockSize;
                            if (blockSize == 0)
                                blockSize = 250;
                            keepLooping = false;
                        }
                        List<ItemAttributeHistory> tempList = new List<ItemAttributeHistory>();
                        // Reset before each block so a block whose attempts all fail counts as not
                        // uploaded.
                        retVal = false;

                        tempList.AddRange(historyRecords.GetRange(startindex, blockSize));

                        bool retry = false;
                        int failures = 0;
                        do
                        {

                            try
                            {
                                _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
                                {
                                    UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": UploadItemsAttributesHistory - Failures = " + failures
                                });
                                // The block's boolean result feeds allBlocksUploaded; a false
                                // result is not retried.
                                retVal = await Sync2IcOnline_WebManager.UploadItemsAttributesHistory(Connection, tempList, clientUID, syncID, key);

                                retry = false;
                                failures = 0;
                            }
                            catch (Exception e)
                            {
                                // An UploadException ends the whole method at once, and the local
                                // history is kept because the deletion below is never reached.
                                if (e.GetType() == typeof(UploadException))
                                    throw e;

                                if (!UpdateManager.isConnected())
                                    throw new DeviceNotConnectedException();

                                if (failures < RETRIES)
                                {
                                    failures++;

                                    if (e is WebServiceTimeOutException)
                                    {
                                        retry = true;
                                        continue;
                                    }

                                    if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                                    {
                                        retry = threadSleep(SLEEPTIME);
                                        continue;
                                    }
                                }
                                else
                                    throw;
                            }
                        } while ((retry && failures <= RETRIES));

                        UpdateManager.SyncProgressData.ProgressUploadRecordCount += tempList.Count;
                        UploadProgress_Upload(null, null);

                        // Example: three blocks returning true, false, true leave this false, and
                        // nothing is deleted.
                        allBlocksUploaded = allBlocksUploaded && retVal;
                        startindex += blockSize;
                    } while (keepLooping);

                    // Deletion happens after all blocks, so a failure partway leaves every record
                    // to be sent again on the next sync.
                    if (allBlocksUploaded)
                    {
                        // The progress counter then grows by the full record count a second time,
                        // on top of the per-block additions.
                        db.DeleteItemAttributeHistory();

                        UpdateManager.SyncProgressData.ProgressUploadRecordCount += historyRecords.Count;
                        UploadProgress_Upload(null, null);
                    }

                }
                // The return value is true once the loop finishes, whether or not the history was
                // deleted.
                retVal = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;

        }

        #endregion
        #region UPLOAD ITEMSFILES NEW
        

        /// <summary>
        /// Uploads item-file links in blocks of 100. It sends only links that still need upload,
        /// belong to a server-known item and whose base file is already uploaded. The service
        /// returns the IDs it failed on, every other link sent is deleted locally, and the result
        /// is false when the deleted count differs from the number sent.
        /// </summary>
        public static async Task<bool> UploadItemsFilesNew(WebServiceConnection Connection, Database db, int ClientUID, string syncID, Func<int, bool> sleep, string key)
        {
            // Starts true, so having nothing to send returns true.
            bool success = true;
            try
            {
                List<ItemFile> files = new List<ItemFile>();
                List<ItemFile> itemFileList = await new ItemFilesManager(db).GetItemFilesAsync();
                List<BL.File> baseFileRecords = db.GetFiles();


                // The join keeps only links that have a base file record, and the base file must
                // already be uploaded so the server has the attachment the link points to.
                files =
                (from x in itemFileList
                 join f in baseFileRecords on x.FileGUID equals f.FileGUID
                 where x.RequiresUpload == true && x.ItemUID > 0 && f.RequiresUpload == false
                 select x).ToList();

                if ((files != null && files.Count > 0))
                {
                    int startindex = 0;
                    // Blocks of 100, with the same last-block arithmetic as the 250-item uploads,
                    // for example 230 links give 100, 100 and 30.
                    int blockSize = 100;
                    bool keepLooping = true;
                    // Collects the failure text from every block across the whole run.
                    String failedIDs = String.Empty;
                    do
                    {
                        if ((startindex + blockSize >= files.Count))
                        {
                            blockSize = files.Count % blockSize;
                            if (blockSize == 0)
                                blockSize = 100;
                            keepLooping = false;
                        }
                        List<ItemFile> tempList = new List<ItemFile>();

                        tempList.AddRange(files.GetRange(startindex, blockSize));

                        String returnedFailedIDs;

                        bool retry = false;
                        int failures = 0;
                        do
                        {
                            try
                            {
                                _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
                                {
                                    UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": UploadItemsFilesNew - Failures = " + failures
                                });
                                // The service reply lists the IDs in this block that it could not
                                // store.
                                returnedFailedIDs = await Sync2IcOnline_WebManager.UploadItemsFilesNew(Connection, tempList, ClientUID, syncID, key);
                                // Each block's reply is appended as is, so the later comma split
                                // works on the joined text of all blocks.
                                failedIDs = failedIDs + returnedFailedIDs;
                                retry = false;
                                failures = 0;
                            }
                            catch (Exception e)
                            {
                                if (e.GetType() == typeof(UploadException))
                                    throw e;
                                if (!UpdateManager.isConnected())
                                    throw new DeviceNotConnectedException();

                                if (failures < RETRIES)
                                {
                                    failures++;

                                    if (e is WebServiceTimeOutException)
                                    {
                                        retry = true;
                                        continue;
                                    }

                                    if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                                    {
                                        retry = threadSleep(SLEEPTIME);
                                        continue;
                                    }
                                }
                                else
                                    throw;
                            }
                        } while ((retry && failures <= RETRIES));

                        UpdateManager.SyncProgressData.ProgressUploadRecordCount += tempList.Count;
                        UploadProgress_Upload(null, null);

                        startindex += blockSize;
                    } while (keepLooping);

                    // Stays empty when no failures were reported, so every link sent is deleted.
                    List<String> pCList = new List<string>();
                    // IDs are compared as strings, matching ItemsFilesID.ToString() below.
                    if (!String.IsNullOrEmpty(failedIDs))
                        pCList = failedIDs.Split(new[] {','}).ToList();
                    
                    int totalDeleteCount = 0;
                    // Links absent from the failure list are deleted locally; the ones that failed
                    // stay and will be sent again on the next sync.
                    foreach (ItemFile itemFile in files)
                    {
                        //if the id wasn't in the list of failed items then delete it because it was uploaded
                        if (!pCList.Contains(itemFile.ItemsFilesID.ToString()))
                            totalDeleteCount += db.DeleteItemFile(itemFile.ItemsFilesID);
                    }
                    // Example: 230 links with 2 reported failures delete 228 rows, 228 != 230, so
                    // false is returned although no exception is thrown.
                    if (totalDeleteCount != files.Count)
                        success = false;

                    UpdateManager.SyncProgressData.ProgressUploadRecordCount += files.Count;
                    UploadProgress_Upload(null, null);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return success;
        }

        #endregion
        #region UPLOAD ITEMSATTRIBUTES
        //this one is called when the itemattribute is flagged as "requires upload"

        public static async Task<bool> UploadItemsAttributes(WebServiceConnection Connection, Database db, int clientUID, string syncID, Func<int, bool> sleep, string key)
        {
            // Uploads item attributes flagged for upload in blocks of 250, using the attribute
            // upload call with its final argument true. The result is true only when the last
            // call's returned text is empty, or when nothing needed uploading. UploadException is
            // rethrown at once, and other errors follow the shared retry rules.
            bool retVal = false;
            try
            {
                // Reads the flagged attributes on the thread pool.
                List<ItemAttribute> itemAttributes = await Task.Factory.StartNew(() => db.GetItemAttributesForUpload());
                // Starts empty so an empty or null attribute list returns true.
                string result = String.Empty;

                if ((itemAttributes != null && itemAttributes.Count > 0))
                {
                    int startindex = 0;
                    int blockSize = 250;
                    bool keepLooping = true;
                    do
                    {
                        if ((startindex + blockSize >= itemAttributes.Count))
                        {
                            blockSize = itemAttributes.Count % blockSize;
                            if (blockSize == 0)
                                blockSize = 250;
                            keepLooping = false;
                        }
                        List<ItemAttribute> tempList = new List<ItemAttribute>();

                        tempList.AddRange(itemAttributes.GetRange(startindex, blockSize));
                        bool retry = false;
                        int failures = 0;
                        do
                        {
                            try
                            {
                                _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
                                {
                                    UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": UploadItemAttributes - Failures = " + failures
                                });
                                // Each block's reply overwrites result, so only the final block's
                                // reply decides the return value.
                                result = await Sync2IcOnline_WebManager.UploadItemAttributes(Connection, db, tempList, clientUID, syncID, key, true);
                                retry = false;
                                failures = 0;
                            }
                            catch (Exception e)
                            {
                                if (e.GetType() == typeof(UploadException))
                                    throw e;

                                if (!UpdateManager.isConnected())
                                    throw new DeviceNotConnectedException();

                                if (failures < RETRIES)
                                {
                                    failures++;

                                    if (e is WebServiceTimeOutException)
                                    {
                                        retry = true;
                                        continue;
                                    }

                                    if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                                    {
                                        retry = threadSleep(SLEEPTIME);
                                        continue;
                                    }
                                }
                                else
                                    throw;
                            }
                        } while ((retry && failures <= RETRIES));

                        // The progress counter grows by the block size whether or not the block's
                        // reply was empty.
                        UpdateManager.SyncProgressData.ProgressUploadRecordCount += tempList.Count;
                        UploadProgress_Upload(null, null);

                        startindex += blockSize;
                    } while (keepLooping);
                }
                // An empty or null reply text counts as success.
                if (String.IsNullOrEmpty(result))
                    retVal = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;
        }
                #endregion
        #region UPLOAD CHIPSONITEMS HISTORY

        /// <summary>
        /// Uploads chip history in blocks of 250 and deletes the local chip history only if every
        /// block returned true. It returns true unless an exception escapes.
        /// </summary>
        public static async Task<bool> UploadChipsOnItemsHistory(WebServiceConnection Connection, Database db, int clientUID, string syncID, Func<int, bool> sleep, string key)
        {
            bool retVal = false;
            // These retry variables are shared by all blocks; a successful call resets them, so
            // each block still starts from zero failures after a success.
            bool retry = false;
            int failures = 0;
            try
            {
                List<ChipOnItemHistory> historyRecords = new List<ChipOnItemHistory>();
                // Unlike most readers here this runs on the calling thread, not through StartNew.
                historyRecords = db.GetChipOnItemHistoriesForUpload();
                bool allBlocksUploaded = true;

                if ((historyRecords != null && historyRecords.Count > 0))
                {
                    int startindex = 0;
                    int blockSize = 250;
                    bool keepLooping = true;
                    do
                    {
                        if ((startindex + blockSize >= historyRecords.Count))
                        {
                            blockSize = historyRecords.Count % blockSize;
                            if (blockSize == 0)
                                blockSize = 250;
                            keepLooping = false;
                        }
                        List<ChipOnItemHistory> tempList = new List<ChipOnItemHistory>();
                        retVal = false;

                        tempList.AddRange(historyRecords.GetRange(startindex, blockSize));
                        
                        do
                        {
                            try
                            {
                                _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
                                {
                                    UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": UploadChipsOnItemsHistory - Failures = " + failures
                                });
                                // The block's boolean result feeds allBlocksUploaded.
                                retVal = await Sync2IcOnline_WebManager.UploadChipsOnItemsHistory(Connection, tempList, clientUID, syncID, key);

                                retry = false;
                                failures = 0;
                            }
                            catch (Exception e)
                            {
                                if (e.GetType() == typeof(UploadException))
                                    throw e;

                                if (!UpdateManager.isConnected())
                                    throw new DeviceNotConnectedException();

                                if (failures < RETRIES)
                                {
                                    failures++;

                                    if (e is WebServiceTimeOutException)
                                    {
                                        retry = true;
                                        continue;
                                    }

                                    if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                                    {
                                        retry = threadSleep(SLEEPTIME);
                                        continue;
                                    }
                                }
                                else
                                    throw;
                            }
                        } while ((retry && failures <= RETRIES));

                        UpdateManager.SyncProgressData.ProgressUploadRecordCount += tempList.Count;
                        UploadProgress_Upload(null, null);

                        // One false block keeps the whole local history for the next sync.
                        allBlocksUploaded = allBlocksUploaded && retVal;
                        startindex += blockSize;
                    } while (keepLooping);
                    // Only a fully accepted run deletes the history; no extra progress is added
                    // here, unlike the other history uploads.
                    if (allBlocksUploaded)
                    {
                        db.DeleteChipsOnItemsHistory();
                    }

                }
                retVal = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;

        }


        #endregion

        #region UPLOAD CHIPSONITEMS UPDATES

        /// <summary>
        /// Uploads chips flagged for upload in blocks of 250, using the chip update call with its
        /// final argument true. If the last call returned true, the local chip tables are cleaned
        /// up and progress counts the list again. It returns true unless an exception escapes.
        /// </summary>
        public static async Task<bool> UploadChipsOnItemsUpdates(WebServiceConnection Connection, Database db, int clientUID, string syncID, Func<int, bool> sleep, string key)
        {
            bool retVal = false;
            try
            {
                List<ChipsOnItem> chipsOnItems = new List<ChipsOnItem>();
                ChipsOnItemsManager chipMgr = new ChipsOnItemsManager(db);
                // The list is used without a null check, so GetChipsOnItemsForUpload must return a
                // list, even an empty one.
                chipsOnItems = await Task.Factory.StartNew(() => db.GetChipsOnItemsForUpload());
               

                // An empty list skips the upload; retVal stays false, so the cleanup below is
                // skipped too.
                if (chipsOnItems.Count > 0)
                {
                    int startindex = 0;
                    int blockSize = 250;
                    bool keepLooping = true;
                    do
                    {
                        if ((startindex + blockSize >= chipsOnItems.Count))
                        {
                            blockSize = chipsOnItems.Count % blockSize;
                            if (blockSize == 0)
                                blockSize = 250;
                            keepLooping = false;
                        }
                        List<ChipsOnItem> tempList = new List<ChipsOnItem>();

                        tempList.AddRange(chipsOnItems.GetRange(startindex, blockSize));
                        bool retry = false;
                        int failures = 0;
                        do
                        {
                            try
                            {
                                _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
                                {
                                    UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": UploadChipsOnItemsUpdates - Failures = " + failures
                                });
                                // Each block's result overwrites retVal, so the cleanup below
                                // depends on the final block's result.
                                retVal = await Sync2IcOnline_WebManager.UploadChipsOnItemsUpdates(Connection, db, tempList, clientUID, syncID, key, true);

                                retry = false;
                                failures = 0;
                            }
                            catch (Exception e)
                            {
                                if (e.GetType() == typeof(UploadException))
                                    throw e;

                                if (!UpdateManager.isConnected())
                                    throw new DeviceNotConnectedException();

                                if (failures < RETRIES)
                                {
                                    failures++;

                                    if (e is WebServiceTimeOutException)
                                    {
                                        retry = true;
                                        continue;
                                    }

                                    if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                                    {
                                        retry = threadSleep(SLEEPTIME);
                                        continue;
                                    }
                                }
                                else
                                    throw;
                            }

                        } while ((retry && failures <= RETRIES));
                        UpdateManager.SyncProgressData.ProgressUploadRecordCount += tempList.Count;
                        UploadProgress_Upload(null, null);

                        startindex += blockSize;
                    } while (keepLooping);

                }
                // Cleanup runs only after a true result from the final call.
                if ((retVal))
                {
                    // Three cleanup steps in this order: chip rows with negative IDs are deleted,
                    // the remaining chips are marked uploaded, then old chip histories are
                    // deleted.
                    db.DeleteChipsOnItemsWithNegativeID();
                    db.UpdateChipsOnItemsToUploaded();
                    db.DeleteOldChipsOnItemsHistories();

                    UpdateManager.SyncProgressData.ProgressUploadRecordCount += chipsOnItems.Count;
                    UploadProgress_Upload(null, null);
                }
                retVal = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;

        }


        #endregion

        #region UPLOAD CHIPSONITEMS DELETES


        /// <summary>
        /// Sends deleted chips (status "D") that have server IDs and server-known items, in blocks
        /// of 250, using the same chip call as updates but with its final argument false. If the
        /// last call returned true, only those chip IDs are marked uploaded. It returns true unless
        /// an exception escapes.
        /// </summary>
        public static async Task<bool> UploadChipsOnItemsDeletes(WebServiceConnection Connection, Database db, int clientUID, string syncID, Func<int, bool> sleep, string key)
        {
            bool retVal = false;
            try
            {
                List<ChipsOnItem> chipsOnItems = new List<ChipsOnItem>();
                ChipsOnItemsManager chipMgr = new ChipsOnItemsManager(db);

                // Reads every chip needing upload and filters it below, so updates and deletes
                // come from the same query.
                var allChipsOnItems = await Task.Factory.StartNew(() => db.GetChipsOnItemsForUpload());
                // Positive ChipsOnItemsID and ItemUID mean the chip and its item both exist on the
                // server, so there is something there to delete.
                if (allChipsOnItems != null)
                    chipsOnItems = allChipsOnItems.Where(x => x.ChipsOnItemsID > 0 && x.ItemUID > 0 && x.Status == "D").ToList();

                if ((chipsOnItems != null && chipsOnItems.Count > 0))
                {
                    int startindex = 0;
                    int blockSize = 250;
                    bool keepLooping = true;
                    do
                    {
                        if ((startindex + blockSize >= chipsOnItems.Count))
                        {
                            blockSize = chipsOnItems.Count % blockSize;
                            if (blockSize == 0)
                                blockSize = 250;
                            keepLooping = false;
                        }
                        List<ChipsOnItem> tempList = new List<ChipsOnItem>();

                        tempList.AddRange(chipsOnItems.GetRange(startindex, blockSize));

                        bool retry = false;
                        int failures = 0;
                        do
                        {
                            try
                            {
                                _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
                                {
                                    UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": UploadChipsOnItemsUpdates - Failures = " + failures
                                });
                                // The progress message reuses the updates label, and the false
                                // argument is what makes this call a delete upload.
                                retVal = await Sync2IcOnline_WebManager.UploadChipsOnItemsUpdates(Connection, db, tempList, clientUID, syncID, key, false);

                                retry = false;
                                failures = 0;
                            }
                            catch (Exception e)
                            {
                                if (e.GetType() == typeof(UploadException))
                                    throw e;

                                if (!UpdateManager.isConnected())
                                    throw new DeviceNotConnectedException();

                                if (failures < RETRIES)
                                {
                                    failures++;

                                    if (e is WebServiceTimeOutException)
                                    {
                                        retry = true;
                                        continue;
                                    }

                                    if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                                    {
                                        retry = threadSleep(SLEEPTIME);
                                        continue;
                                    }
                                }
                                else
                                    throw;
                            }

                        } while ((retry && failures <= RETRIES));
                        UpdateManager.SyncProgressData.ProgressUploadRecordCount += tempList.Count;
                        UploadProgress_Upload(null, null);

                        startindex += blockSize;
                    } while (keepLooping);

                }
                // An empty filtered list leaves retVal false, so nothing is marked.
                if ((retVal))
                {
                    // Only the chips sent here are marked uploaded, unlike the updates method,
                    // which marks all chips.
                    db.UpdateChipsOnItemsToUploaded(chipsOnItems.Select(x => x.ChipsOnItemsID).ToList());

                    UpdateManager.SyncProgressData.ProgressUploadRecordCount += chipsOnItems.Count;
                    UploadProgress_Upload(null, null);
                }
                retVal = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;

        }

        #endregion
        #region UPLOAD ITEMSHISTORY
        //calling this before deleting history details because item history could have entries that item history details does not.
        public static async Task<bool> UploadItemsHistory(WebServiceConnection Connection, Database db, int clientUID, string syncID, Func<int, bool> sleep, string key)
        {
            // Uploads item history in blocks of 250, keeping only records with a positive ItemUID,
            // and deletes the local history only if every block returned true. UploadException is
            // rethrown at once, other errors follow the shared retry rules, and true is returned
            // unless an exception escapes.
            bool retVal = false;
            List<ItemHistory> historyRecords = new List<ItemHistory>();
            try
            {
                ItemHistoryManager iHistMgr = new ItemHistoryManager(db);
                List<ItemHistory> itemHistories = await iHistMgr.GetItemHistories();
                // The null check below sees a list returned by ToList, so it cannot be null at
                // that point.
                historyRecords = itemHistories.Where(x => x.ItemUID > 0).ToList();
                bool allBlocksUploaded = true;

                if ((historyRecords != null && historyRecords.Count > 0))
                {
                    int startindex = 0;
                    int blockSize = 250;
                    bool keepLooping = true;
                    do
                    {
                        if ((startindex + blockSize >= historyRecords.Count))
                        {
                            blockSize = historyRecords.Count % blockSize;
                            if (blockSize == 0)
                                blockSize = 250;
                            keepLooping = false;
                        }
                        List<ItemHistory> tempList = new List<ItemHistory>();
                        retVal = false;

                        tempList.AddRange(historyRecords.GetRange(startindex, blockSize));

                        bool retry = false;
                        int failures = 0;
                        do
                        {
                            try
                            {
                                _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
                                {
                                    UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": UploadItemsHistory - Failures = " + failures
                                });
                                retVal = await Sync2IcOnline_WebManager.UploadItemsHistory(Connection, tempList, clientUID, syncID, key);
                                retry = false;
                                failures = 0;
                            }
                            catch (Exception e)
                            {
                                if (e.GetType() == typeof(UploadException))
                                    throw e;

                                if (!UpdateManager.isConnected())
                                    throw new DeviceNotConnectedException();

                                if (failures < RETRIES)
                                {
                                    failures++;

                                    if (e is WebServiceTimeOutException)
                                    {
                                        retry = true;
                                        continue;
                                    }

                                    if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                                    {
                                        retry = threadSleep(SLEEPTIME);
                                        continue;
                                    }
                                }
                                else
                                    throw;
                            }
                        } while ((retry && failures <= RETRIES));

                        UpdateManager.SyncProgressData.ProgressUploadRecordCount += tempList.Count;
                        UploadProgress_Upload(null, null);

                        allBlocksUploaded = allBlocksUploaded && retVal;
                        startindex += blockSize;
                    } while (keepLooping);

                    // After deletion the progress counter grows by the whole record count again,
                    // as in the other history uploads.
                    if (allBlocksUploaded)
                    {
                        db.DeleteItemsHistory();

                        UpdateManager.SyncProgressData.ProgressUploadRecordCount += historyRecords.Count;
                        UploadProgress_Upload(null, null);
                    }
                }
                retVal = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;

        }

        

        #endregion

        #region UPLOAD ITEMDATA BY ITEMUID
        /// <summary>
        /// Uploads one item on demand. It first pushes any attachments still waiting through the
        /// uploadAttachment callback. Then it sends the whole item with its attributes and chips if
        /// its UID is negative, or just the item update if it is flagged for upload. The body is
        /// retried on SyncExceptions with a connectivity probe after the first failure. It returns
        /// true when the body completes and rethrows otherwise.
        /// </summary>
        public static async Task<bool> UploadItemDataByItemUID(WebServiceConnection ws, Database db, int itemUID, int clientUID, string syncID, Func<String, String, bool> uploadAttachment, string key)
        {
            int failures = 0;
            bool checkConnectivity = false;
            bool retry = false;

            // Each retry repeats the database reads and attachment uploads, so the attempt always
            // works on current data.
            do
            {
                try
                {
                    //get item
                    List<ItemAttribute> itemAttributes = new List<ItemAttribute>();

                    // The item must exist, since item.ItemUID is read below without a null check.
                    Item item = db.GetItemByItemUID(itemUID);
                    // The view rows only supply IDs; each attribute is then loaded as its full
                    // record.
                    var vwItemAttributes = db.GetItemsAttributesByItemUID(itemUID);
                    if (vwItemAttributes != null)
                    {
                        foreach (vw_ItemsAttributes vw in vwItemAttributes)
                        {
                            // One database read per attribute ID, added in the view's order.
                            ItemAttribute a = db.GetItemAttributeByItemAttributeID(vw.ItemsAttributesID);
                            itemAttributes.Add(a);
                        }
                    }
                    List<ChipsOnItem> chipsOnItems = db.GetChipsOnItemsByItemUID(itemUID);
                    List<ItemFile> itemFiles = db.GetItemFileByItemUID(itemUID);
                    List<BL.File> files = new List<BL.File>();


                    // upload attachments related to the item
                    if (itemFiles != null)
                    {
                        foreach (ItemFile itemFile in itemFiles)
                        {
                            // get the file record
                            BL.File file = db.GetFileByFileGUID(itemFile.FileGUID);
                            // Only base files still flagged for upload are sent, and the
                            // callback's boolean result is not checked.
                            if (file.RequiresUpload)
                            {
                                // upload the attachment first
                                uploadAttachment(file.FilesystemFolder + "/" + file.OrigFileName, file.FileGUID);
                            }
                        }
                    }

                    // A negative UID marks an item created on the device that the server has not
                    // stored yet.
                    if (item.ItemUID < 0)
                    {
                        // the item is new, so upload the complete item

                        CompleteItem completeItem = new CompleteItem();
                        completeItem.Item = item;
                        completeItem.ChipsOnItems = chipsOnItems;

                        // The new UID returned by the service is not applied locally in this
                        // method.
                        await Sync2IcOnline_WebManager.UploadItemsNew(ws, db, completeItem, clientUID, syncID, key);
                    }
                    // the item already exists in the database, only need to send updates
                    else if (item.RequiresUpload)
                    {
                        //since we're using a method that accepts a list, create one here
                        List<Item> itemList = new List<Item>();
                        itemList.Add(item);

                        // Existing items go through the list-based update call as a one-element
                        // list.
                        await Sync2IcOnline_WebManager.UploadItemUpdates(ws, itemList, clientUID, syncID, key);
                    }

                    // An item that is neither new nor flagged reaches this line with nothing sent
                    // and still counts as done.
                    retry = false;
                }

                catch (SyncException e)
                {
                    // UploadException is rethrown without retries or a probe.
                    if (e.GetType() == typeof(UploadException))
                        throw e;

                    if (!UpdateManager.isConnected())
                        throw new DeviceNotConnectedException();

                    // Only the first failure asks for a connectivity probe after the catch.
                    if (failures == 0)
                        checkConnectivity = true; //we don't want to lose a retry on this
                    else
                        checkConnectivity = false;

                    if (failures < RETRIES)
                    {
                        failures++;
                        if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                        {
                            try
                            {
                                // A NullReferenceException here is swallowed, leaving retry
                                // unchanged. With threadSleep unassigned, a first connection
                                // failure therefore ends the loop and returns true.
                                retry = threadSleep(SLEEPTIME);
                            }
                            catch (NullReferenceException)
                            {
                            }
                        }
                        else
                            retry = true;
                    }
                    else
                        throw;
                }
                // A failed probe throws CannotCommunicateWithWebServiceException before any retry
                // is made.
                if (checkConnectivity)
                {
                    try
                    {
                        if (!await canConnectToWebService(ws))
                            throw new CannotCommunicateWithWebServiceException();
                    }
                    catch (Exception e)
                    {
                        throw;
                    }
                }

            } while ((retry && failures <= RETRIES));

            return true;
        }

        #endregion
        #region UPLOAD LOCATIONSNEW

        /// <summary>
        /// Uploads new locations one at a time. It asks the database for the next location not yet
        /// handled, sends it, saves the server's copy, and re-keys local references from the old ID
        /// to the server ID. It stops when no location is returned and throws if the server gives
        /// no new ID.
        /// </summary>
        public static async Task<bool> UploadLocationsNew(WebServiceConnection Connection, Database db, int clientUID, string syncID, Func<int, bool> sleep, string key)
        {
            bool success = false;
            try
            {
                bool LocationUpdatesFinished = false;

                // Holds the server IDs of locations saved in this run and is passed to every
                // GetNextLocationForUpload call.
                List<int> completedLocationIDs = new List<int>();  //this list will be appended as locations are saved
                // The 0 entry keeps the list non-empty from the first call onwards.
                completedLocationIDs.Add(0); //add in case there are no other items in the list;

                // Ends only when the database returns null, so GetNextLocationForUpload must
                // eventually run out of locations to return.
                do
                {
                    // The read runs on the thread pool, once per location.
                    Location location = await Task.Factory.StartNew(() => db.GetNextLocationForUpload(completedLocationIDs));

                    if ((location != null))
                    {
                        int oldLocationID = location.LocationID;
                        int newLocationID = 0;
                        Location newLoc = null;

                        bool retry = false;
                        int failures = 0;
                        do
                        {
                            try
                            {
                                _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
                                {
                                    UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": UploadLocationsNew " + failures
                                });

                                // The reply is the server's stored copy of the location, carrying
                                // its new LocationID.
                                newLoc = await Sync2IcOnline_WebManager.UploadLocationsNew(Connection, location, clientUID, syncID, key);

                                retry = false;
                                failures = 0;
                            }
                            catch (Exception e)
                            {
                                if (!UpdateManager.isConnected())
                                    throw new DeviceNotConnectedException();

                                if (failures < RETRIES)
                                {
                                    failures++;

                                    if (e is WebServiceTimeOutException)
                                    {
                                        retry = true;
                                        continue;
                                    }

                                    if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                                    {
                                        retry = threadSleep(SLEEPTIME);
                                        continue;
                                    }

                                }
                                else
                                    throw;
                            }
                        } while ((retry && failures <= RETRIES));

                        // The server copy is written locally before re-keying, so the new ID
                        // already has a row when references move to it.
                        if ((newLoc != null))
                        {
                            newLocationID = newLoc.LocationID;
                            db.SaveRow(newLoc);
                        }
                        // A missing reply or an ID of 0 stops the whole run with a general
                        // exception, and locations after it are not uploaded.
                        if ((newLocationID != 0))
                        {
                            // Adding the new ID lets GetNextLocationForUpload skip the row just
                            // saved on later iterations.
                            completedLocationIDs.Add(newLocationID);

                            // Moves local references from the old ID to the server ID; the
                            // returned flag is overwritten by success = true after the loop.
                            success = await Task.Factory.StartNew(() => db.UpdateNewLocationID(oldLocationID, newLocationID));

                            UpdateManager.SyncProgressData.ProgressUploadRecordCount++;
                            UploadProgress_Upload(null, null);
                        }
                        else
                            throw new Exception("Error on Upload Locations");

                        newLoc = null;
                    }
                    else
                        LocationUpdatesFinished = true;
                } while (!LocationUpdatesFinished);

                success = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            return success;
        }

        #endregion
        #region DOWNLOAD SCHEDULESDETAILS DATA
        
        /// <summary>
        /// Downloads schedule detail records for the given CSV of IDs in pages of MAXRECORDS,
        /// bookmarking each full page. It stops when the shared progress count reaches the expected
        /// record count or a short page arrives. The bookmark is reset to 1 at the end, and true is
        /// returned unless an exception escapes.
        /// </summary>
        public static async Task<bool> DownloadSchedulesDetailsData(string schedulesDetailsID_CSV, SyncParams syncParams)
        {
            bool retry = false;

            int failures = 0;
            bool keepLooping = false;

            // A missing count starts at 1; it is overwritten by the first reply and not otherwise
            // read before that.
            if (syncParams.ReturnedRecords == null)
                syncParams.ReturnedRecords = 1;

            Database db = syncParams.db;
        
            try
            {
                // Nothing is requested when no records are expected or progress has already
                // reached the expected count.
                if(UpdateManager.SyncProgressData.Count_OpsOnItemsData.SchedulesDetailProgress < UpdateManager.SyncProgressData.Count_OpsOnItemsData.SchedulesDetailRecords && UpdateManager.SyncProgressData.Count_OpsOnItemsData.SchedulesDetailRecords != 0)
                {
                    do
                    {
                        try
                        {
                            _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
                            {
                                UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": DownloadSchedulesDetailsData - Failures = " + failures
                            });

                            // StartingIndex and SyncStartTime must both have values, since .Value
                            // throws on null. The request always asks for MAXRECORDS records.
                            syncParams.ReturnedRecords = await Sync2IcOnline_WebManager.DownloadScheduleDetailsData(syncParams.ws, db, schedulesDetailsID_CSV, MAXRECORDS, syncParams.StartingIndex.Value, syncParams.ModifiedSince, syncParams.SyncStartTime.Value, syncParams.key);

                            retry = false;
                            failures = 0;

                            // The progress counter is updated outside this method; once it reaches
                            // the expected count, paging stops even after a full page.
                            if (UpdateManager.SyncProgressData.Count_OpsOnItemsData.SchedulesDetailProgress < UpdateManager.SyncProgressData.Count_OpsOnItemsData.SchedulesDetailRecords)
                            {
                                // Example: StartingIndex 1 with 5000 returned and progress still
                                // short gives 5001, which is saved before the next request.
                                if ((syncParams.ReturnedRecords == MAXRECORDS))
                                {
                                    syncParams.StartingIndex += MAXRECORDS;
                                    UpdateSavedIndex(db, syncParams.StartingIndex); 
                                    keepLooping = true;
                                }
                                else
                                    keepLooping = false;
                            }
                            else
                                keepLooping = false;
                        }
                        catch (Exception e)
                        {
                            if (!UpdateManager.isConnected())
                                throw new DeviceNotConnectedException();

                            if (failures < RETRIES)
                            {
                                failures++;

                                if (e is WebServiceTimeOutException)
                                {
                                    retry = true;
                                    continue;
                                }

                                if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                                {
                                    retry = threadSleep(SLEEPTIME);
                                    continue;
                                }
                            }
                            else
                                throw;
                        }
                    } while ((keepLooping || (retry && failures <= RETRIES)));
                }
                // Runs whether or not any page was requested, so the next schedule details
                // download starts from index 1.
                UpdateSavedIndex(db, 1);//save that the sync is complete
            }
            catch (Exception e)
            {
                throw e;
            }
            return true;
        }
        #endregion

        #region UPLOAD OPRESULTS COMPLETED
        
        /// <summary>
        /// Uploads op results one by one, each with its details and its files whose base file is
        /// already uploaded. It picks results on server-known items where the result or any of its
        /// details or files needs upload. Accepted results have their negative-ID details and files
        /// deleted locally. It returns false if any result was not accepted and true otherwise.
        /// </summary>
        public static async Task<bool> UploadOpResultsComplete(WebServiceConnection Connection, Database db, int clientUID, string syncID, Func<int, bool> sleep, string key)
        {
            bool success = false;
            bool anyErrors = false;
            Exception uploadException = null;

            try
            {
                List<OpResult> opsToUpload = new List<OpResult>();
                List<OpResultDetail> opResultDetails;
                List<OpResultFile> opResultFiles;

                // get OpResults for upload
                List<OpResult> allOpResults = await new OpResultManager(db).GetOpResultsAsync();
                // Null results become empty lists so the selection below can query them directly.
                List<OpResultDetail> opDetails = db.GetOpResultDetails() ?? new List<OpResultDetail>();
                // Files are read in full here and again per result below; this copy is used only
                // to choose which results to upload.
                List<OpResultFile> opFiles = db.GetOpResultFiles() ?? new List<OpResultFile>();

                // Ordering the records by their master form so they are uploaded in the right order
                opsToUpload = allOpResults.Where(x =>
                    ((x.RequiresUpload)
                        || (opDetails.Where(detail => detail.RequiresUpload).Select(detail => detail.OpResultsGUID).Contains(x.OpResultsGUID))
                        || (opFiles.Where(file => file.RequiresUpload).Select(file => file.OpResultsGUID).Contains(x.OpResultsGUID)))
                        && x.ItemUID > 0)
                    .OrderBy(x => x.MasterFormOpResultsGUID).ToList();

                // get existing BaseFile records as we'll need to check them for statuses
                List<BL.File> baseFileRecords = db.GetFiles();

                // Results are processed in MasterFormOpResultsGUID order and each is sent in its
                // own retry loop.
                foreach (OpResult row in opsToUpload)
                {
                    // Details and files are reloaded per result through their managers rather than
                    // taken from the lists read above.
                    opResultDetails = await new OpResultDetailsManager(db).GetOpResultDetailsByOpResultsGUIDAsync(row.OpResultsGUID);
                    List<OpResultFile> rowFiles = await new OpResultFilesManager(db).GetOpResultFilesByOpResultsGUIDAsync(row.OpResultsGUID);

                    // only send the files whose base file is no longer waiting for upload
                    opResultFiles =
                        (from x in rowFiles
                         join f in baseFileRecords on x.FileGUID equals f.FileGUID
                         where f.RequiresUpload == false
                         select x).ToList();

                    bool retry = false;
                    int failures = 0;
                    do
                    {
                        try
                        {
                            _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
                            {
                                UpdateMessage = (DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": UploadOpResultsCompleted - Failures = " + failures)
                            });

                            // The service call gets the result, all of its details and the
                            // filtered files in one request.
                            success = await Sync2IcOnline_WebManager.UploadOpResultsCompleted(Connection, db, clientUID, row, opResultDetails, opResultFiles, syncID, key);

                            retry = false;
                            failures = 0;
                        }
                        catch (Exception e)
                        {
                            if (!UpdateManager.isConnected())
                                throw new DeviceNotConnectedException();

                            if (failures < RETRIES)
                            {
                                failures++;

                                if (e is WebServiceTimeOutException)
                                {
                                    retry = true;
                                    continue;
                                }

                                if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                                {
                                    retry = threadSleep(SLEEPTIME);
                                    continue;
                                }
                            }
                            else
                                throw;
                        }
                    } while ((retry && failures <= RETRIES));
                    // Both deletes are keyed by this result's GUID, so other results' local rows
                    // are untouched.
                    if (success)
                    {
                        //the web service will always return a new id;
                        db.DeleteOpResultDetailsWithNegativeID(row.OpResultsGUID);
                        db.DeleteOpResultFilesWithNegativeID(row.OpResultsGUID);
                        // Example: a result with 3 details and 2 sent files adds 1 + 3 + 2 = 6 to
                        // the progress counter.
                        int recordsCount = 1;
                        if (opResultDetails != null)
                            recordsCount += opResultDetails.Count;
                        if (opResultFiles != null)
                            recordsCount += opResultFiles.Count;

                        UpdateManager.SyncProgressData.ProgressUploadRecordCount += recordsCount;
                        UploadProgress_Upload(null, null);
                    }
                    else
                        anyErrors = true;

                    // rethrow error if it was returned by service
                    if (uploadException != null)
                        throw uploadException;
                }

            }
            catch (Exception e)
            {
                throw e;
            }

            // A single rejected result makes the return value false even if later results were
            // accepted.
            if (anyErrors)
                success = false;
            else
                success = true;

            return success;

        }

        #endregion

        #region UPLOAD OPRESULTSDETAILS HISTORY
        /// <summary>
        /// Uploads op result detail history in blocks of 250 and deletes the local copy only if
        /// every block returned true. Unlike the item history uploads it has no UploadException
        /// shortcut, so that exception goes through the normal retry checks. It returns true unless
        /// an exception escapes.
        /// </summary>
        public static async Task<bool> UploadOpResultsDetailsHistory(WebServiceConnection Connection, Database db, int clientUID, string syncID, Func<int, bool> sleep, string key)
        {
            bool retVal = false;
            try
            {
                List<OpResultDetailHistory> opResultDetailsHistory = new List<OpResultDetailHistory>();
                OpResultDetailsHistoryManager opResHistMgr = new  OpResultDetailsHistoryManager(db);
                opResultDetailsHistory = await opResHistMgr.GetOpResultDetailHistoryAsync();
                bool allBlocksUploaded = true;

                // An empty or null history skips everything and still returns true.
                if ((opResultDetailsHistory != null) && (opResultDetailsHistory.Count > 0))
                {
                    int startindex = 0;
                    int blockSize = 250;
                    bool keepLooping = true;
                    do
                    {
                        if ((startindex + blockSize >= opResultDetailsHistory.Count))
                        {
                            blockSize = opResultDetailsHistory.Count % blockSize;
                            if (blockSize == 0)
                                blockSize = 250;
                            keepLooping = false;
                        }
                        List<OpResultDetailHistory> tempList = new List<OpResultDetailHistory>();
                        retVal = false;

                        tempList.AddRange(opResultDetailsHistory.GetRange(startindex, blockSize));

                        bool retry = false;
                        int failures = 0;
                        do
                        {
                            try
                            {
                                _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
                                {
                                    UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": UploadOpResultsDetailsHistory - Failures = " + failures
                                });
                                retVal = await Sync2IcOnline_WebManager.UploadOpResultsDetailsHistory(Connection, tempList, clientUID, syncID, key);

                                retry = false;
                                failures = 0;
                            }
                            catch (Exception e)
                            {
                                if (!UpdateManager.isConnected())
                                    throw new DeviceNotConnectedException();

                                if (failures < RETRIES)
                                {
                                    failures++;

                                    if (e is WebServiceTimeOutException)
                                    {
                                        retry = true;
                                        continue;
                                    }

                                    if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                                    {
                                        retry = threadSleep(SLEEPTIME);
                                        continue;
                                    }
                                }
                                else
                                    throw;
                            }
                        } while ((retry && failures <= RETRIES));

                        UpdateManager.SyncProgressData.ProgressUploadRecordCount += tempList.Count;
                        UploadProgress_Upload(null, null);

                        // retVal is reset before each block, so a block whose attempts all fail
                        // counts as rejected.
                        allBlocksUploaded = allBlocksUploaded && retVal;
                        startindex += blockSize;
                    } while (keepLooping);
                    // After deletion the counter grows by the whole history count again and
                    // listeners are notified.
                    if (allBlocksUploaded)
                    {
                        db.DeleteOpResultDetailsHistory();

                        UpdateManager.SyncProgressData.ProgressUploadRecordCount += opResultDetailsHistory.Count;
                        UploadProgress_Upload(null, null);
                    }

                }
                retVal = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;
        }
        #endregion
        #region UPLOAD OPRESULTSHISTORY

        /// <summary>
        /// Uploads op result history in blocks of 250 and deletes the local copy only if every
        /// block returned true, with the same retry rules and return value as the detail history
        /// upload.
        /// </summary>
        public static async Task<bool> UploadOpResultsHistory(WebServiceConnection Connection, Database db, int clientUID, string syncID, Func<int, bool> sleep, string key)
        {
            bool retVal = false;
            try
            {
                List<OpResultHistory> opResultsHistory = new List<OpResultHistory>();
                OpResultHistorysManager opResHistMgr = new  OpResultHistorysManager(db);
                opResultsHistory = await opResHistMgr.GetOpResultHistorysAsync();
                bool allBlocksUploaded = true;

                if ((opResultsHistory != null) && (opResultsHistory.Count > 0))
                {
                    int startindex = 0;
                    int blockSize = 250;
                    bool keepLooping = true;
                    do
                    {
                        if ((startindex + blockSize >= opResultsHistory.Count))
                        {
                            blockSize = opResultsHistory.Count % blockSize;
                            if (blockSize == 0)
                                blockSize = 250;
                            keepLooping = false;
                        }
                        List<OpResultHistory> tempList = new List<OpResultHistory>();
                        retVal = false;

                        tempList.AddRange(opResultsHistory.GetRange(startindex, blockSize));

                        bool retry = false;
                        int failures = 0;
                        do
                        {
                            try
                            {
                                _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
                                {
                                    UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": UploadOpResultsHistory - Failures = " + failures
                                });
                                retVal = await Sync2IcOnline_WebManager.UploadOpResultsHistory(Connection, tempList, clientUID, syncID, key);

                                retry = false;
                                failures = 0;
                            }
                            catch (Exception e)
                            {
                                if (!UpdateManager.isConnected())
                                    throw new DeviceNotConnectedException();

                                if (failures < RETRIES)
                                {
                                    failures++;

                                    if (e is WebServiceTimeOutException)
                                    {
                                        retry = true;
                                        continue;
                                    }

                                    if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                                    {
                                        retry = threadSleep(SLEEPTIME);
                                        continue;
                                    }
                                }
                                else
                                    throw;
                            }
                        } while ((retry && failures <= RETRIES));

                        UpdateManager.SyncProgressData.ProgressUploadRecordCount += tempList.Count;
                        UploadProgress_Upload(null, null);

                        allBlocksUploaded = allBlocksUploaded && retVal;
                        startindex += blockSize;
                    } while (keepLooping);

                    // One rejected block leaves the whole local history for the next sync.
                    if (allBlocksUploaded)
                    {
                        db.DeleteOpResultHistory();
                        UpdateManager.SyncProgressData.ProgressUploadRecordCount += opResultsHistory.Count;
                        UploadProgress_Upload(null, null);
                    }
                }
                retVal = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;

        }

        #endregion

        #region DELETE REDUNDANT OPS (PREUPLOADPG)
        /// <summary>
        /// Asks the service to remove the records named in refNums_CSV, with the shared retry
        /// rules. Being async void, it cannot be awaited, and callers get no result or completion
        /// signal from it.
        /// </summary>
        public static async void DeleteRedundantUTIs(WebServiceConnection Connection, int clientUID, string refNums_CSV, Func<int, bool> sleep, string key)
        {
            bool retry = false;
            int failures = 0;
            do
            {
                try
                {
                    _syncUpdateNotification(null, new SyncUpdateNotificationEventArgs()
                    {
                        UpdateMessage = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": DeleteRedundantUTIs - Failures = " + failures
                    });

                    // The web manager call's result is neither awaited nor read, so only
                    // exceptions it throws synchronously reach the retry logic.
                    Sync2IcOnline_WebManager.DeleteRedundantUTIs(Connection, clientUID, refNums_CSV, key);

                    retry = false;
                    failures = 0;
                }
                catch (Exception e)
                {
                    if (!UpdateManager.isConnected())
                        throw new DeviceNotConnectedException();

                    if (failures < RETRIES)
                    {
                        failures++;

                        if (e is WebServiceTimeOutException)
                        {
                            retry = true;
                            continue;
                        }

                        if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                        {
                            retry = threadSleep(SLEEPTIME);
                            continue;
                        }
                    }
                    else
                        throw;
                }
            } while ((retry && failures <= RETRIES));

        }
        #endregion
    }
}
