/*
 * Downloads one completed operation result set from the web service by its op-results GUID and
 * writes it into the local database. Four record types come back in a single compressed XML
 * payload: op results, their details, file links and files. Each op result is saved together with
 * the details, file links and files that belong to it. If the first result's operation is not
 * stored locally, the code then fetches the operation, its tasks and the task definitions in that
 * order. One security value is fetched at the start, used for every call and discarded at the end.
 */
using System;
using System.Threading.Tasks;
using System.Xml.Linq;
using Core.BL;
using Core.DL;
using Core.SL;
using System.ServiceModel;
using System.Xml;
using System.Linq;
using System.Collections.Generic;

namespace Core.SAL
{
    /// <summary>
    /// Reads remote completed-work data through the client from WebService, using Token.ClientUID
    /// and a per-call security value from the base class.
    /// </summary>
    public class CompletedOpWebDataWebManager : WebServiceManager
    {
        public CompletedOpWebDataWebManager(WebServiceConnection webServiceConnection, Database database, System.Func<string, string, bool> UploadFileMethod, Core.BL.Authentication.Authenticator.WebServiceToken webserviceToken) :
			base(webServiceConnection, database, webserviceToken)
		{
		}
		
		public CompletedOpWebDataWebManager(WebServiceConnection webServiceConnection, Database database, string key) :
			base(webServiceConnection, database, key)
		{
		}

        /// <summary>
        /// Returns the parsed data even when some rows were not saved locally. With an empty first
        /// payload, no parsing or saving takes place and the returned object holds only what its
        /// constructor sets.
        /// </summary>
        public async Task<CompletedOpWebData> GetCompletedWorkDataByOpResultsGUID(string OpResultsGUID)
        {
            var completedOpData = new CompletedOpWebData();

            // This value is passed to every web call below, including the operation and task
            // lookups, so it must stay valid until DiscardSecurityValue runs near the end.
            var securityValue = await GetSecurityValue();

            var Client = WebService.GetClient();

            // The handler is attached before the async call starts so the completion event cannot
            // be missed. After the await, the code checks the wrapper's Exception property itself
            // rather than relying on the await to throw.
            var wcfAsyncWrapper = new AsyncWrapper<getCompletedWorkDataByOpResultsGUIDCompletedEventArgs, byte[]>(true);
            Client.getCompletedWorkDataByOpResultsGUIDCompleted += wcfAsyncWrapper.Event;
            Client.getCompletedWorkDataByOpResultsGUIDAsync(OpResultsGUID, Token.ClientUID, securityValue);
            var payload = await wcfAsyncWrapper.Task;

            // Each check compares the exact runtime type with GetType() ==, so a subclass of one
            // of these exceptions falls through to the final rethrow unchanged.
            if (wcfAsyncWrapper.Exception != null)
            {
                var webServiceCallName = "Retreiving Online Completed Work Data";
                if (wcfAsyncWrapper.Exception.GetType() == typeof (TimeoutException))
                {
                    throw new WebServiceTimeOutException(webServiceCallName, (TimeoutException) wcfAsyncWrapper.Exception);
                }
                else if (wcfAsyncWrapper.Exception.GetType() == typeof (XmlException) &&
                         wcfAsyncWrapper.Exception.Message ==
                         "Document Type Declaration (DTD) is prohibited in this XML.  Line 1, position 10.")
                {
                    // An XmlException carrying exactly this message text is reported as the
                    // service being unavailable. Any other XmlException message goes to the
                    // generic rethrow.
                    throw new WebServiceUnavailableException(webServiceCallName, wcfAsyncWrapper.Exception);
                }
                else if (wcfAsyncWrapper.Exception.GetType() == typeof (EndpointNotFoundException))
                {
                    throw new ConnectionToWebServiceException(webServiceCallName, wcfAsyncWrapper.Exception);
                }
                else
                {
                    throw wcfAsyncWrapper.Exception;
                }
            }

            // A zero-length payload means there is nothing to parse. It skips all saving and any
            // operation or task lookup.
            if (payload.Length != 0)
            {
                // The payload is decompressed to a string before XDocument.Parse. Malformed XML
                // throws here, after the security value was taken and before it is discarded.
                var xDoc = XDocument.Parse(IC_Tools.DecompressMyStringData(payload));

                // Element names come from the Tables_enum member names. Where .Value is taken on a
                // helper result, a null raises InvalidOperationException, so a row missing that
                // field aborts the whole call. RequiresUpload is set to false because these rows
                // are server copies, not local edits.
                completedOpData.OpResult = xDoc.Descendants(Tables_enum.pribevio1_OpResults.ToString()).Select(x => new OpResult
                {
                    OpResultsGUID = IC_Tools.GetStringFromXmlElement(x, "OpResultsGUID"),
                    MultiItemOpGUID = IC_Tools.GetStringFromXmlElement(x, "MultiItemOpGUID"),
                    OperationID = IC_Tools.GetIntFromXmlElement(x, "OperationID").Value,
                    ItemUID = IC_Tools.GetIntFromXmlElement(x, "ItemUID").Value,
                    EmployeeID = IC_Tools.GetIntFromXmlElement(x, "EmployeeID").Value,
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
                    MasterFormOpResultsGUID = IC_Tools.GetStringFromXmlElement(x, "MasterFormOpResultsGUID"),
                    MasterFormAlias = IC_Tools.GetStringFromXmlElement(x, "MasterFormAlias"),
                    //Virtual PribeVio mobile fields
                    RequiresUpload = false
                }).ToList();

                // Details are parsed for the whole payload. They are linked to their op result
                // only later, by OpResultsGUID, when rows are saved.
                completedOpData.OpResultDetails =
                    xDoc.Descendants(Tables_enum.pribevio1_OpResultsDetails.ToString()).Select(x => new OpResultDetail
                    {
                        OpResultsDetailsID = IC_Tools.GetIntFromXmlElement(x, "OpResultsDetailsID").Value,
                        OpResultsGUID = IC_Tools.GetStringFromXmlElement(x, "OpResultsGUID"),
                        TaskID = IC_Tools.GetIntFromXmlElement(x, "TaskID").Value,
                        TaskSortOrder = IC_Tools.GetIntFromXmlElement(x, "TaskSortOrder"),
                        Data = IC_Tools.GetStringFromXmlElement(x, "Data"),
                        Comment = IC_Tools.GetStringFromXmlElement(x, "Comment"),
                        RecordedDate = IC_Tools.GetDateTimeFromXmlElement(x, "RecordedDate").Value,
                        RecordedDateOffset = IC_Tools.GetStringFromXmlElement(x, "RecordedDateOffset"),
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status"),
                        //Virtual PribeVio mobile fields
                        RequiresUpload = false
                    }).ToList();

                // Files carry no op-results GUID. They are linked to a result only through the
                // OpResultsFiles rows parsed next.
                completedOpData.Files =
                    xDoc.Descendants(Tables_enum.pribevio1_Files.ToString()).Select(x => new Core.BL.File
                    {
                        FileID = IC_Tools.GetIntFromXmlElement(x, "FileID").Value,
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
                        //Virtual PribeVio mobile fields
                        RequiresUpload = false
                    }).ToList();

                // These link rows join an op result to a file by FileGUID, and optionally to a
                // task through TaskID.
                completedOpData.OpResultsFiles =
                    xDoc.Descendants(Tables_enum.pribevio1_OpResultsFiles.ToString()).Select(x => new OpResultFile
                    {
                        OpResultsFilesID = IC_Tools.GetIntFromXmlElement(x, "OpResultsFilesID").Value,
                        OpResultsGUID = IC_Tools.GetStringFromXmlElement(x, "OpResultsGUID"),
                        FileGUID = IC_Tools.GetStringFromXmlElement(x, "FileGUID"),
                        ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                        Status = IC_Tools.GetStringFromXmlElement(x, "Status"),
                        TaskID = IC_Tools.GetIntFromXmlElement(x, "TaskID"),
                        //Virtual PribeVio mobile fields
                        RequiresUpload = false
                    }).ToList();

                // An op result is saved only if no local copy exists or the local copy has no
                // pending upload. For example, with GUIDs A, B and C, where B is stored locally
                // with RequiresUpload true, A and C are saved with their related rows and B with
                // its details and files is left untouched. Local edits are therefore never
                // overwritten by server data.
                if (completedOpData.OpResult != null && completedOpData.OpResult.Count > 0)
                {
                    foreach (var row in completedOpData.OpResult)
                    {
                        var existing = Database.GetOpResultByOpResultsGUID(row.OpResultsGUID);

                        if (existing == null || !existing.RequiresUpload)
                        {
                            // The parent row is saved first, then its details, file links and
                            // files.
                            Database.SaveRow(row);

                            if (completedOpData.OpResultDetails != null)
                            {
                                // Only details whose OpResultsGUID matches the current row are
                                // saved with it.
                                var results = completedOpData.OpResultDetails.Where(x => x.OpResultsGUID == row.OpResultsGUID).ToList();
                                if (results != null && results.Count > 0)
                                {
                                    Database.SaveRows(results);
                                }
                            }

                            if (completedOpData.OpResultsFiles != null)
                            {
                                var results =
                                    completedOpData.OpResultsFiles.Where(x => x.OpResultsGUID == row.OpResultsGUID).ToList();
                                if (results != null && results.Count > 0)
                                {
                                    // Link rows are saved before the files they point to. Files
                                    // are looked up only through these links.
                                    Database.SaveRows(results);

                                    // This deferred query is enumerated again inside each Contains
                                    // call below. A file without a link row for this op result is
                                    // never saved.
                                    var fileGuidCollection = results.Select(x => x.FileGUID);
                                    if (completedOpData.Files != null)
                                    {
                                        var fileResults = completedOpData.Files.Where(x => fileGuidCollection.Contains(x.FileGUID)).ToList();
                                        if (fileResults != null && fileResults.Count > 0)
                                        {
                                            Database.SaveRows(fileResults);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Only the first result's OperationID is checked here. Operations referenced only
                // by later results are not fetched by this method.
                var firstResult = completedOpData.OpResult.FirstOrDefault();
                if (firstResult != null)
                {
                    var operationId = firstResult.OperationID;

                    // The operation, its tasks and task definitions are requested only when the
                    // operation is missing locally. An operation already stored skips all three
                    // calls.
                    if (Database.GetOperationByOperationID(operationId) == null)
                    {
                        var operationWrapper = new AsyncWrapper<getOperationByOperationIDCompletedEventArgs, byte[]>(true);
                        Client.getOperationByOperationIDCompleted += operationWrapper.Event;
                        Client.getOperationByOperationIDAsync(operationId, Token.ClientUID, securityValue);
                        var operationbyOperationIdPayload = await operationWrapper.Task;

                        if(operationWrapper.Exception != null)
                        {
                            // Errors from these follow-up calls go through GetSyncException, not
                            // through the timeout and unavailable mapping used for the first call.
                            throw Sync2IcOnline_WebManager.GetSyncException("getOperationByOperationID", operationWrapper.Exception);
                        }

                        if (operationbyOperationIdPayload.Length != 0)
                        {
                            var operationXml =
                            IC_Tools.DecompressMyStringData(operationbyOperationIdPayload);
                            // The decompressed XML string is handed to ExecuteCompoundInsert
                            // together with the target table name. No XDocument parsing happens
                            // here.
                            Database.ExecuteCompoundInsert<Operation>(operationXml,
                                                                      Tables_enum.pribevio1_Operations.ToString());

                            // Tasks are requested only after a non-empty operation payload has
                            // been inserted.
                            var operationTasksWrapper = new AsyncWrapper<getOperationTasksByOperationIDCompletedEventArgs, byte[]>(true);
                            Client.getOperationTasksByOperationIDCompleted += operationTasksWrapper.Event;
                            Client.getOperationTasksByOperationIDAsync(operationId, Token.ClientUID, securityValue);
                            var operationbyOperationIdTasksPayload = await operationTasksWrapper.Task;

                            if (operationTasksWrapper.Exception != null)
                            {
                                throw Sync2IcOnline_WebManager.GetSyncException("getOperationTasksByOperationID", operationTasksWrapper.Exception);
                            }

                            if (operationbyOperationIdTasksPayload.Length != 0)
                            {
                                var operationTasksXml = IC_Tools.DecompressMyStringData(operationbyOperationIdTasksPayload);
                                Database.ExecuteCompoundInsert<OperationTask>(operationTasksXml, Tables_enum.pribevio1_OperationsTasks.ToString());

                                var taskIdList = new List<int>();

                                // Task IDs are taken from every parsed detail, including details
                                // of op results skipped above, in TaskSortOrder order, and
                                // duplicates are kept. For example, details (TaskID 12, sort 2)
                                // and (TaskID 9, sort 1) give [9, 12].
                                if (completedOpData.OpResultDetails.Count > 0)
                                {
                                    foreach (var detail in completedOpData.OpResultDetails.OrderBy(s => s.TaskSortOrder))
                                    {
                                        taskIdList.Add(detail.TaskID);
                                    }

                                    ///Get task result and insert into ORM
                                    var taskWrapper = new AsyncWrapper<getTasksByTaskIDsCompletedEventArgs, byte[]>(true);
                                    Client.getTasksByTaskIDsCompleted += taskWrapper.Event;
                                    Client.getTasksByTaskIDsAsync(taskIdList.ToArray(), Token.ClientUID, securityValue);
                                    // Task definitions are fetched in a single call for the whole
                                    // ID array.
                                    var tasksResult = await taskWrapper.Task;

                                    if (taskWrapper.Exception != null)
                                    {
                                        throw Sync2IcOnline_WebManager.GetSyncException("getTasksByTaskIDs", taskWrapper.Exception);
                                    }

                                    if (tasksResult.Length != 0)
                                    {
                                        var tasksXml = IC_Tools.DecompressMyStringData(tasksResult);
                                        // TaskEntity rows are inserted into the Tasks table only
                                        // when the response is non-empty.
                                        Database.ExecuteCompoundInsert<Core.BL.TaskEntity>(tasksXml, Tables_enum.pribevio1_Tasks.ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Only paths that finished without throwing reach this point. Any failure while
            // discarding is swallowed so it cannot replace an already built result.
            try
            {
                DiscardSecurityValue(securityValue);
            }
            catch (Exception)
            {
                
            }

            return completedOpData;
        }
    }
}
