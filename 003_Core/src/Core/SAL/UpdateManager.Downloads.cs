/*
 * Downloads tables from a remote web service into the local database in ordered stages, and wraps
 * the upload calls that send local changes back. Each download stage runs only when the shared
 * ExistingSyncBookmark equals that stage, and afterwards sets the bookmark to the next stage, so
 * one call falls through every later stage and an interrupted sync can resume at the stored stage.
 * The bookmark chain crosses methods: category data ends at Operations, operations data ends at
 * OperationsOnItems, that method ends at OpResults, and op results end at ClientData. All stages
 * share one SyncParams object and set the static IC_Online_Sync.webServiceMethod before each
 * downloadTable call, so downloads must run one at a time. UploadsExist reports whether any local
 * table still has rows waiting to be uploaded.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Core.BL;
using Core.DL;
using Core.SL;

///
/// IC to IC Online synchronization
///
/// The purpose of this code is to manage the timing of 
/// data syncs between local device and IC Online.  This
/// library also deals with upload as well as download.
///
/// The goals are to essentially send the local database
/// off the IC Online so that the user can do their work.  
/// Once syncing is complete (no errors) the local database 
/// updates that have been saved to IC Online are deleted 
/// locally so that the local device is clean for the next
/// use.
///

namespace Core.SAL
{
    public abstract partial class UpdateManager
    {
        //
        //             Downloads
        //
        internal async Task<bool> DownloadCategoryData(int ClientUID, DateTime ModifiedSince, bool refresh)
        {
            // Runs ten stages in a fixed order: categories, category attributes, attributes,
            // attribute drop-downs, prefills, prefill details, client defaults, prefill files,
            // per-client attribute visibility, and models. Which stages run depends on
            // ExistingSyncBookmark at entry: at Categories all ten run, while at PrefillsFiles
            // only the last three run. The method returns true only if every stage that ran
            // reported success. An exception from downloadTable propagates, and the bookmark stays
            // on the stage that threw because the assignment after the await is never reached.
            bool retVal = true;

            // Each stage flag starts as true, so a stage skipped because the bookmark was already
            // past it counts as a success in the final check.
            bool CategoryResult = true;
            bool CategoriesAttributesResult = true;
            bool AttributesResult = true;
            bool AttributesDropDownsResult = true;
            bool CatsAttribsPrefillsResult = true;
            bool CatsAttribsPrefillDetailsResult = true;
            bool defaultsResult = true;
            bool prefillsFilesResult = true;
            bool catsAttribsClientsVis = true;
            bool models = true; 

            try
            {

                // One parameter object serves every stage. Between stages only TAG and
                // StartingIndex are reassigned; the connection, database, client, ModifiedSince,
                // SyncStartTime and key stay the same throughout.
                IC_Online_Sync.SyncParams myParams = new IC_Online_Sync.SyncParams { 
                                                        ws = _webservice_Connection, 
                                                        db = _database, 
                                                        clientUID = ClientUID, 
                                                        ModifiedSince = ModifiedSince, 
                                                        SyncStartTime = SyncStartTime,
                                                        key = Key };

                // TAG carries the current stage's name into downloadTable along with the rest of
                // myParams.
                myParams.TAG = "downloadCategoryData";
                myParams.StartingIndex = 1;
                // Nothing in this method changes BookmarkedDownloadIndex, so every stage that runs
                // here gets the same StartingIndex. For example, a value of 0 or 1 gives 1, while
                // a value of 250 gives 250 for each stage.
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                // Stage gate: this block runs only if the sync stopped at, or has just reached,
                // the categories stage.
                if (ExistingSyncBookmark == SyncBookmark.Categories)
                {
                    // The web service call is chosen through static state on IC_Online_Sync rather
                    // than through myParams, so it is assigned immediately before each
                    // downloadTable call.
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadCategoryData;
                    CategoryResult = await IC_Online_Sync.downloadTable(myParams);
                    // The bookmark advances whether downloadTable returned true or false; only an
                    // exception leaves it on this stage.
                    ExistingSyncBookmark = SyncBookmark.CategoriesAttributes;
                }

                //Update the params
                myParams.TAG = "downloadCategoriesAttributesData";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                // The previous block has just set the bookmark to CategoriesAttributes, so this
                // stage runs in the same call. The same fall-through repeats down the rest of the
                // chain.
                if (ExistingSyncBookmark == SyncBookmark.CategoriesAttributes)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadCategoriesAttributesData;
                    CategoriesAttributesResult = await IC_Online_Sync.downloadTable(myParams);
                    ExistingSyncBookmark = SyncBookmark.Attributes;
                }

                //Update the params
                myParams.TAG = "downloadAttributesData";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                // Attributes are downloaded after the category-attribute links and before their
                // drop-down values, following the bookmark order.
                if (ExistingSyncBookmark == SyncBookmark.Attributes)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadAttributesData;
                    AttributesResult = await IC_Online_Sync.downloadTable(myParams);
                    ExistingSyncBookmark = SyncBookmark.AttributesDropDowns;
                }

                //Update the params
                myParams.TAG = "downloadAttributesDropDownsData";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                if (ExistingSyncBookmark == SyncBookmark.AttributesDropDowns)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadAttributesDropDownsData;
                    AttributesDropDownsResult = await IC_Online_Sync.downloadTable(myParams);
                    ExistingSyncBookmark = SyncBookmark.CatsAttribsPrefills;
                }

                //Update the params
                myParams.TAG = "downloadCategoryAttributePrefills";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                // Prefills and then their details run as two separate bookmarked stages, so a
                // resume can restart at the details alone.
                if (ExistingSyncBookmark == SyncBookmark.CatsAttribsPrefills)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadCategoryAttributePrefills;
                    CatsAttribsPrefillsResult = await IC_Online_Sync.downloadTable(myParams);
                    ExistingSyncBookmark = SyncBookmark.CatsAttribsPrefillsDetails;
                }

                //Update the params
                myParams.TAG = "downloadCategoryAttributePrefillDetails";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                if (ExistingSyncBookmark == SyncBookmark.CatsAttribsPrefillsDetails)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadCategoryAttributePrefillDetails;
                    CatsAttribsPrefillDetailsResult = await IC_Online_Sync.downloadTable(myParams);
                    ExistingSyncBookmark = SyncBookmark.CategoriesClientsDefaults;
                }

                //Update the params
                myParams.TAG = "downloadCategoriesClientsDefaultsData";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                if (ExistingSyncBookmark == SyncBookmark.CategoriesClientsDefaults)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadCategoriesClientsDefaultsData;
                    defaultsResult = await IC_Online_Sync.downloadTable(myParams);
                    ExistingSyncBookmark = SyncBookmark.PrefillsFiles;
                }

                //Update the params
                myParams.TAG = "downloadPrefillsFiles";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                // Prefill files come after the client defaults stage and before the visibility
                // stage.
                if (ExistingSyncBookmark == SyncBookmark.PrefillsFiles)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadPrefillsFiles;
                    prefillsFilesResult = await IC_Online_Sync.downloadTable(myParams);
                    ExistingSyncBookmark = SyncBookmark.CategoryAttributesClientsVisibility;
                }

                //Update the params
                myParams.TAG = "downloadCategoryAttributesClientsVisibility";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                if (ExistingSyncBookmark == SyncBookmark.CategoryAttributesClientsVisibility)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadCategoryAttributesClientsVisibility;
                    catsAttribsClientsVis = await IC_Online_Sync.downloadTable(myParams);
                    ExistingSyncBookmark = SyncBookmark.Model;
                }

                //Update the params
                myParams.TAG = "downloadModel";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                if (ExistingSyncBookmark == SyncBookmark.Model)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadModel;
                    models = await IC_Online_Sync.downloadTable(myParams);
                    // Setting the bookmark to Operations hands control to DownloadOperationsData,
                    // whose first stage is gated on that value.
                    ExistingSyncBookmark = SyncBookmark.Operations;
                }



                //check all the success, if one failed return false
                retVal = CategoryResult;
                // The chain of ifs acts as a logical AND over all ten flags. Once retVal is false
                // it stays false; for example, true, true, false, true gives false.
                if (retVal) retVal = CategoriesAttributesResult;
                if (retVal) retVal = AttributesResult;
                if (retVal) retVal = AttributesDropDownsResult;
                if (retVal) retVal = CatsAttribsPrefillsResult;
                if (retVal) retVal = CatsAttribsPrefillDetailsResult;
                if (retVal) retVal = defaultsResult;
                if (retVal) retVal = prefillsFilesResult;
                if (retVal) retVal = catsAttribsClientsVis;
                if (retVal) retVal = models;                       

                // A skipped stage keeps its flag true, so entering with the bookmark at Model and
                // downloading models successfully returns true.
                return retVal;
            }
            catch (Exception e)
            {
                retVal = false;
                throw e;
            }
        }

        /// <summary>
        /// Downloads locations for the client and the given customer IDs in a single stage gated on
        /// the Locations bookmark. Unlike the other download methods, it does not move
        /// ExistingSyncBookmark, so the bookmark still reads Locations after a successful download.
        /// If the gate is closed, the method returns true without calling the service.
        /// </summary>
        internal async Task<bool> DownloadLocationData(int ClientUID, int[] CustomersUIDs, DateTime ModifiedSince)
        {
            bool result = true;
            try
            {
                // customersIDs is set here in addition to the fields used by the category stages.
                var myParams = new IC_Online_Sync.SyncParams
                {
                    ws = _webservice_Connection,
                    db = _database,
                    clientUID = ClientUID,
                    customersIDs = CustomersUIDs,
                    ModifiedSince = ModifiedSince,
                    SyncStartTime = SyncStartTime,
                    key = Key
                };

                myParams.TAG = "downloadLocationData";
                myParams.StartingIndex = 1;
                // StartingIndex follows the same rule as the other stages: 1 unless
                // BookmarkedDownloadIndex is greater than 1.
                if (this.BookmarkedDownloadIndex > 1) myParams.StartingIndex = this.BookmarkedDownloadIndex;

                if (ExistingSyncBookmark == SyncBookmark.Locations)
                {
                    Core.SL.IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadLocationData;
                    result = await Core.SL.IC_Online_Sync.downloadTable(myParams);
                }
            }
            catch (Exception e) { throw e; }
            return result;
        }

        /// <summary>
        /// Runs six stages in order: operations, associations, operation tasks, tasks, task
        /// drop-downs and comments. The sequence starts at whichever stage ExistingSyncBookmark
        /// holds and ends by setting it to OperationsOnItems. It returns true only if every stage
        /// that ran succeeded.
        /// </summary>
        internal async Task<bool> DownloadOperationsData(int ClientUID, DateTime ModifiedSince)
        {
            bool result = true;

            // Flags start true so that stages already passed by the bookmark do not count as
            // failures.
            bool operationsResult = true;
            bool mpfAssociationsResult = true;
            bool operationsTasksResult = true;
            bool tasksResult = true;
            bool tasksDropDownsResult = true;
            bool commentsResult = true;

            try
            {
                var myParams = new IC_Online_Sync.SyncParams
                {
                    ws = _webservice_Connection,
                    db = _database,
                    clientUID = ClientUID,
                    ModifiedSince = ModifiedSince,
                    SyncStartTime = SyncStartTime,
                    key = Key
                };

                //Operations
                myParams.TAG = "downloadOperationsData";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                // This gate is where the chain continues after DownloadCategoryData leaves the
                // bookmark at Operations.
                if (ExistingSyncBookmark == SyncBookmark.Operations)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadOperationsData;
                    operationsResult = await IC_Online_Sync.downloadTable(myParams);
                    ExistingSyncBookmark = SyncBookmark.MpfAssociations;
                }

                //MpfAssociations
                myParams.TAG = "downloadMpfAssociations";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                if (ExistingSyncBookmark == SyncBookmark.MpfAssociations)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadMpfAssociations;
                    mpfAssociationsResult = await IC_Online_Sync.downloadTable(myParams);
                    // Operation tasks follow the association stage and come before tasks, so a
                    // resume at OperationsTasks skips the first two stages.
                    ExistingSyncBookmark = SyncBookmark.OperationsTasks;
                }

                ////Operation Tasks
                myParams.TAG = "downloadOperationsTasksData";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                if (ExistingSyncBookmark == SyncBookmark.OperationsTasks)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadOperationsTasksData;
                    operationsTasksResult = await IC_Online_Sync.downloadTable(myParams);
                    ExistingSyncBookmark = SyncBookmark.Tasks;
                }

                ////Tasks
                myParams.TAG = "downloadTasksData";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                if (ExistingSyncBookmark == SyncBookmark.Tasks)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadTasksData;
                    tasksResult = await IC_Online_Sync.downloadTable(myParams);
                    ExistingSyncBookmark = SyncBookmark.TasksDropDowns;
                }

                ////TasksDropDowns
                myParams.TAG = "downloadTasksDropDownsData";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                if (ExistingSyncBookmark == SyncBookmark.TasksDropDowns)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadTasksDropDownsData;
                    tasksDropDownsResult = await IC_Online_Sync.downloadTable(myParams);
                    // Drop-down values for tasks are downloaded right after the tasks stage and
                    // before comments.
                    ExistingSyncBookmark = SyncBookmark.Comments;
                }

                //Comments
                myParams.TAG = "downloadCommentsData";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                if (ExistingSyncBookmark == SyncBookmark.Comments)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadCommentsData;
                    commentsResult = await IC_Online_Sync.downloadTable(myParams);
                    // Setting OperationsOnItems lets DownloadOperationsOnItemsData pick up at its
                    // first stage.
                    ExistingSyncBookmark = SyncBookmark.OperationsOnItems;
                }

                // Logical AND of the six stage flags, with the same short-circuit pattern as the
                // category method.
                result = operationsResult;
                if (result) result = mpfAssociationsResult;
                if (result) result = operationsTasksResult;
                if (result) result = tasksResult;
                if (result) result = tasksDropDownsResult;
                if (result) result = commentsResult;

            }
            catch (Exception e) { throw e; }
            return result;
        }

        /// <summary>
        /// Runs three stages: operations on items, schedule details, and partial results, ending
        /// with the bookmark at OpResults. The schedule-details stage is different from the others.
        /// It builds a list of IDs from the operations-on-items rows already in the local database
        /// and passes it to a dedicated download call instead of using webServiceMethod and
        /// downloadTable.
        /// </summary>
        internal async Task<bool> DownloadOperationsOnItemsData(int ClientUID, DateTime ModifiedSince)
        {
            // Starts as false, but when no exception occurs it is always overwritten by the
            // combined flags below.
            bool result = false;

            bool opsOnItemsResult = true;
            bool scheduleDetailsResult = true;
            bool partialOpsResult = true;

            try
            {
                var myParams = new IC_Online_Sync.SyncParams
                {
                    ws = _webservice_Connection,
                    db = _database,
                    clientUID = ClientUID,
                    ModifiedSince = ModifiedSince,
                    SyncStartTime = SyncStartTime,
                    key = Key
                };

                //Operations
                myParams.TAG = "downloadOperationsOnItemsData";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                if (ExistingSyncBookmark == SyncBookmark.OperationsOnItems)
                {
                    Core.SL.IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadOperationsOnItemsData;
                    opsOnItemsResult = await IC_Online_Sync.downloadTable(myParams);
                    ExistingSyncBookmark = SyncBookmark.SchedulesDetails;
                }

                ////SchedulesDetails
                var divUIDs = await Task.Factory.StartNew(() => _database.GetOperationOnItems().Where(x => x.SchedulesDetailsID != null).Select(x => x.SchedulesDetailsID).ToList());
                // The IDs are joined with commas; for example, IDs 4 and 9 become "4,9".
                var divUIDsString = string.Join(",", divUIDs.ToArray());
                myParams.TAG = "DownloadSchedulesDetailsData";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                if (ExistingSyncBookmark == SyncBookmark.SchedulesDetails)
                {
                    // The comma-separated ID string goes to the dedicated call together with
                    // myParams, so the current TAG and StartingIndex still apply.
                    scheduleDetailsResult = await Core.SL.IC_Online_Sync.DownloadSchedulesDetailsData(divUIDsString, myParams);
                    ExistingSyncBookmark = SyncBookmark.PartialCompletedOps;
                }

                //PartialOpResults
                myParams.TAG = "downloadPartialOpResultsData";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                if (ExistingSyncBookmark == SyncBookmark.PartialCompletedOps)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadPartialOpResultsData;
                    partialOpsResult = await IC_Online_Sync.downloadTable(myParams);
                    // OpResults is the first stage of DownloadOpResultsData.
                    ExistingSyncBookmark = SyncBookmark.OpResults;
                }

                // Logical AND of the three stage flags.
                result = opsOnItemsResult;
                if (result) result = scheduleDetailsResult;
                if (result) result = partialOpsResult;

            }
            catch (Exception e) { throw e; }
            return result;
        }

        /// <summary>
        /// Downloads op results, their details and their files in three bookmarked stages, passing
        /// the customer IDs along with the client. The stages run from OpResults onward, and the
        /// bookmark is finally set to ClientData. The method returns true only if every stage that
        /// ran succeeded.
        /// </summary>
        internal async Task<bool> DownloadOpResultsData(int ClientUID, int[] CustomersUIDs, DateTime ModifiedSince)
        {
            // Overwritten by the combined flags whenever the try block completes.
            bool result = false;

            try
            {
                // These flags are declared inside the try block; like the other methods' flags,
                // they start true so that skipped stages count as successes.
                bool opResultsResult = true;
                bool opResultsDetailsResult = true;
                bool opResultsFilesResult = true;

                // The customer IDs are included here, as in DownloadLocationData, while the other
                // download methods send only the client.
                var myParams = new IC_Online_Sync.SyncParams
                {
                    ws = _webservice_Connection,
                    db = _database,
                    ModifiedSince = ModifiedSince,
                    SyncStartTime = SyncStartTime,
                    clientUID = ClientUID,
                    customersIDs = CustomersUIDs,
                    key = Key

                };

                //OpResults
                myParams.TAG = "downloadOpResultsData";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                if (ExistingSyncBookmark == SyncBookmark.OpResults)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadOpResultsData;
                    opResultsResult = await IC_Online_Sync.downloadTable(myParams);
                    ExistingSyncBookmark = SyncBookmark.OpResultsDetails;
                }

                //OpResultsDetails
                myParams.TAG = "downloadOpResultsDetailsData";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                // Details are fetched after the op results themselves, and files after details, in
                // the order set by the bookmark transitions.
                if (ExistingSyncBookmark == SyncBookmark.OpResultsDetails)
                {

                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadOpResultsDetailsData;
                    opResultsDetailsResult = await IC_Online_Sync.downloadTable(myParams);
                    ExistingSyncBookmark = SyncBookmark.OpResultsFiles;
                }

                //OpResultsFiles
                myParams.TAG = "downloadOpResultsFilesData";
                myParams.StartingIndex = 1;
                if (BookmarkedDownloadIndex > 1) myParams.StartingIndex = BookmarkedDownloadIndex;

                if (ExistingSyncBookmark == SyncBookmark.OpResultsFiles)
                {
                    IC_Online_Sync.webServiceMethod = Core.SL.Sync2IcOnline_WebManager.downloadOpResultsFilesData;
                    opResultsFilesResult = await IC_Online_Sync.downloadTable(myParams);
                    ExistingSyncBookmark = SyncBookmark.ClientData;
                }

                // Logical AND of the three flags.
                result = opResultsResult;
                if (result) result = opResultsDetailsResult;
                if (result) result = opResultsFilesResult;
            }
            catch (Exception e) { throw e; }
            return result;
        }


        /// <summary>
        /// Uploads a single file record through IC_Online_Sync. It uses the static connection, the
        /// database and UpdateClientUID, and passes along the sync ID, the sleep callback and the
        /// key. The result of that call is returned unchanged.
        /// </summary>
        internal async static Task<bool> UploadFile(string syncID, Core.BL.File fileRecord, Func<int, bool> sleep, string key)
        {
            bool retVal = false;
            try
            {
                retVal = await IC_Online_Sync.UploadFile(_webservice_Connection, _database, fileRecord, UpdateClientUID, syncID, sleep, key);
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;
        }

        /// <summary>
        /// Uploads completed op results, then the op result history, then the op result detail
        /// history. An UploadException from the first upload is held back until both history
        /// uploads have been attempted, so a failure there does not block the history data. Any
        /// other exception from any of the three calls propagates immediately.
        /// </summary>
        internal async static Task<bool> UploadOpResultsComplete(string syncID, Func<int, bool> sleep, string key)
        {
            bool retVal = false;
            try
            {
                bool opResultsSuccess = false;
                // Holds a deferred failure from the first upload; it stays null when that upload
                // completes without an UploadException.
                UploadException uploadException = null;
                try
                {
                    // If this throws UploadException, opResultsSuccess stays false, so retVal
                    // cannot become true below.
                    opResultsSuccess = await IC_Online_Sync.UploadOpResultsComplete(_webservice_Connection, _database, UpdateClientUID, syncID, sleep, key);
                }
                catch (UploadException e)
                {
                    uploadException = e;
                }

                // The two history uploads run one after the other, and both run whatever the
                // outcome of the first upload.
                bool opResultHistorySuccess = await IC_Online_Sync.UploadOpResultsHistory(_webservice_Connection, _database, UpdateClientUID, syncID, sleep, key);
                bool opResultsDetailHistorySuccess = await IC_Online_Sync.UploadOpResultsDetailsHistory(_webservice_Connection, _database, UpdateClientUID, syncID, sleep, key);

                // True only if all three uploads report success; any false keeps retVal false.
                if (opResultsSuccess && opResultHistorySuccess && opResultsDetailHistorySuccess)
                    retVal = true;


                // Rethrowing here, after the history uploads, means the caller sees the original
                // UploadException instead of a false return.
                if (uploadException != null)
                {
                    throw uploadException;
                }
                
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;
        }

        /// <summary>
        /// Uploads the item files by delegating to IC_Online_Sync.UploadItemsFilesNew with the
        /// static connection, database and UpdateClientUID, and returns its result unchanged.
        /// </summary>
        internal async static Task<bool> UploadItemsFiles(string syncID, Func<int, bool> sleep, string key)
        {
            bool retVal = false;
            try
            {
                retVal = await IC_Online_Sync.UploadItemsFilesNew(_webservice_Connection, _database, UpdateClientUID, syncID, sleep, key);
            }
            catch (Exception e)
            {
                throw e;
            }
            return retVal;
        }

        /// <summary>
        /// Uploads chips-on-items updates and then their history. The second call runs even if the
        /// first returns false, and the method returns true only if both return true.
        /// </summary>
        internal async static Task<bool> UploadChipsOnItems(string syncID, Func<int, bool> sleep, string key)
        {
            bool retVal = false;
            try
            {
                bool chipsOnItemsResult = await IC_Online_Sync.UploadChipsOnItemsUpdates(_webservice_Connection, _database, UpdateClientUID, syncID, sleep, key);
                bool chipsOnItemsHistoryResult = await IC_Online_Sync.UploadChipsOnItemsHistory(_webservice_Connection, _database, UpdateClientUID, syncID, sleep, key);
                // Both results must be true; for example, true and false leaves retVal false.
                if (chipsOnItemsResult && chipsOnItemsHistoryResult) retVal = true;

            }
            catch (Exception e) { throw e; }
            return retVal;
        }

        /// <summary>
        /// Reports whether any local data is waiting to be uploaded. First it deletes the
        /// chips-on-items history, then it starts twelve count queries at once on the thread pool,
        /// one for each pending-upload source. It blocks until all twelve have finished and returns
        /// true if any count was above zero.
        /// </summary>
        public static bool UploadsExist(Database database)
        {
            // Starts false; a query task can only set it to true, never back to false, so the
            // result is an OR over all twelve checks.
            bool retVal = false;

            // The deletion runs synchronously before any count is started, so the chips-on-items
            // history count below is taken after this delete.
            database.DeleteChipsOnItemsHistory();

            // Each check runs as its own Task.Factory.StartNew task, so all twelve queries can be
            // in flight together.
            var reOrderEmailCount = Task.Factory.StartNew(() =>
                {
                    if (database.GetReOrderEmailsRequiringUpload().Count > 0) retVal = true;
                });

            var locationsCount = Task.Factory.StartNew(() =>
                {
                    if (database.GetLocationsRequiringUpload().Count > 0) retVal = true;
                });

            var itemsCount = Task.Factory.StartNew(() =>
                {
                    if (database.CountItemsForUpload() > 0) retVal = true;
                });

            var itemAttributesCount = Task.Factory.StartNew(() =>
                {
                    if (database.CountItemAttributesForUpload() > 0) retVal = true;
                });

            var itemFilesForUpload = Task.Factory.StartNew(() =>
                {
                    if (database.CountItemFilesForUpload() > 0) retVal = true;
                });

            var itemsHistoryCount = Task.Factory.StartNew(() =>
                {
                    if (database.CountItemHistoryForUpload() > 0) retVal = true;
                });

            var itemsAttributesHistoryCount = Task.Factory.StartNew(() =>
                {
                    if (database.CountItemAttributeHistoryForUpload() > 0) retVal = true;
                });

            var opResultsCount = Task.Factory.StartNew(() =>
                {
                    if (database.GetOpResultsForUpload().Count > 0) retVal = true;
                });

            var opResultsHistoryCount = Task.Factory.StartNew(() =>
                {
                    if (database.CountOpResultHistorysForUpload() > 0) retVal = true;
                });

            var opResultsDetailHistoryCount = Task.Factory.StartNew(() =>
                {
                    if (database.CountOpResultDetailHistorysForUpload() > 0) retVal = true;
                });

            var chipsOnItemsCount = Task.Factory.StartNew(() =>
                {
                    if (database.CountChipsOnItemsForUpload() > 0) retVal = true;
                });

            var chipsOnItemsHistorysForUpload = Task.Factory.StartNew(() =>
            {
                if (database.CountChipsOnItemsHistoryForUpload() > 0) retVal = true;
            });

            // Task.WaitAll blocks the calling thread until all twelve tasks are done. If any task
            // threw, WaitAll raises an AggregateException containing those failures.
            Task.WaitAll(chipsOnItemsCount, chipsOnItemsHistorysForUpload,
                itemsAttributesHistoryCount, itemsHistoryCount, itemsCount, itemAttributesCount, 
                itemFilesForUpload, locationsCount, opResultsCount, opResultsDetailHistoryCount, 
                opResultsHistoryCount, reOrderEmailCount);

            // By now every task has finished, so retVal already holds the outcome of all twelve
            // checks.
            return retVal;
        }
    }
}
