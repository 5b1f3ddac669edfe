/*
 * Saves operation results and applies their effects to the inspected item. SaveOpResult fills
 * defaults from the item and the stored configuration, validates and trims fields, records history
 * when an existing result is changed, marks the row for upload and saves it. It then calls
 * TouchItem to update the item's status, its last and next certification or inspection dates and,
 * for operation -2, its chips. The other public methods are reads over the shared Database, with
 * the list reads run on thread-pool tasks, plus a soft delete that sets Status to "D".
 */
using Core.BL;
using Core.DL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Core.DAL
{
    public class OpResultManager
    {
        /// <summary>
        /// Database handle supplied by the constructor; every read and write in this class goes
        /// through it.
        /// </summary>
        private Core.DL.Database db;

        public int Count
        {
            get { return db.OpResultCount; }
        }

        public OpResultManager(Core.DL.Database database)
        {
            db = database;
        }


        #region >>Public Methods
        /// <summary>
        /// Returns the OpResultsGUID of the saved row, or an empty string when SaveRow does not
        /// report exactly one row. The passed object is changed in place: the GUID, defaults,
        /// trimmed text and RequiresUpload are written onto it. Pass allowTouchItem as false to
        /// save the result without updating its item.
        /// </summary>
        public string SaveOpResult(OpResult opResult, bool allowTouchItem = true)
        {
            string result = string.Empty;

            try
            {
                //get reader id
                var config = db.GetConfigurationData();
                //get employee based on cached user name
                Employee employee = new EmployeesManager(db).GetEmployeeByUsername(config.LastLoggedUserName);
                // Starts as an update and switches to insert only when no GUID was supplied.
                bool isUpdate = true;

                OpResult orOld = null;

                #region >>Validation
                // Zero IDs are rejected before any default is written, so a rejected object comes
                // back unchanged.
                if (opResult.ItemUID == 0 || opResult.OperationID == 0)
                {
                    //this error shouldn't ever happen, unless someone is messing with the code.
                    throw new ArgumentException("Missing data in one or more required fields");
                }

                // The item supplies the default inspected location and owner below.
                Item item = db.GetItemByItemUID(opResult.ItemUID);

                // ALWAYS ALWAYS ALWAYS CREATE A NEW OpResultsGUID WHEN INSERTING!!!
                if (string.IsNullOrEmpty(opResult.OpResultsGUID))
                {
                    opResult.OpResultsGUID = Guid.NewGuid().ToString();
                    isUpdate = false;
                }
                else
                {
                    // The stored row is read before this save so the history calls receive the
                    // values as they were before the change.
                    orOld = db.GetOpResultByOpResultsGUID(opResult.OpResultsGUID);
                }

                //make sure not null and presume active
                if (string.IsNullOrEmpty(opResult.Status))
                    opResult.Status = "A";

                //parse time from completed date
                if (opResult.CompletedDate != DateTime.MinValue && opResult.CompletedDate.Hour == 0 && opResult.CompletedDate.Minute == 0 && opResult.CompletedDate.Second == 0)
                {
                    opResult.CompletedDate = opResult.CompletedDate.AddHours(DateTime.Now.Hour);
                    opResult.CompletedDate = opResult.CompletedDate.AddMinutes(DateTime.Now.Minute);
                    opResult.CompletedDate = opResult.CompletedDate.AddSeconds(DateTime.Now.Second);
                }

                //make sure inspected info has values
                if (!opResult.InspectedLocationID.HasValue)
                {
                    opResult.InspectedLocationID = item.LocationID;
                }
                if (!opResult.InspectedOwnerClientUID.HasValue)
                {
                    opResult.InspectedOwnerClientUID = item.OwnerClientUID;
                }

                //auto assign readerid 
                if (string.IsNullOrEmpty(opResult.ReaderID))
                    opResult.ReaderID = config.ReaderID ?? null;

                // A zero EmployeeID is rejected here, after the defaults above have already been
                // written onto the object.
                if (opResult.EmployeeID == 0)
                    throw new Exception("Completed By cannot be empty.");

                if (opResult.CompletedDate == DateTime.MinValue)
                    opResult.CompletedDate = DateTime.Now;

                // The offset comes from the final completed date, so it must follow the date
                // defaults above. "zzz" yields a local offset such as +02:00.
                if (string.IsNullOrEmpty(opResult.CompletedDateOffset))
                    opResult.CompletedDateOffset = opResult.CompletedDate.ToString("zzz");
                #endregion

                #region >>Length Fix When Needed
                // Comment and AlertNote over 250 characters are cut to their first 249 characters
                // rather than rejected.
                if (!string.IsNullOrEmpty(opResult.Comment) && opResult.Comment.Length > 250)
                {
                    opResult.Comment = opResult.Comment.Substring(0, 249);
                }
                if (!string.IsNullOrEmpty(opResult.AlertNote) && opResult.AlertNote.Length > 250)
                {
                    opResult.AlertNote = opResult.AlertNote.Substring(0, 249);
                }

                // format scheduled completed date to yyyy-mm-dd if sent      
                if (!string.IsNullOrEmpty(opResult.ScheduleCompletedDate) && opResult.ScheduleCompletedDate.Length > 10)
                {
                    DateTime scheduledCompletedDate = DateTime.Parse(opResult.ScheduleCompletedDate);
                    opResult.ScheduleCompletedDate = scheduledCompletedDate.ToString("yyyy-MM-dd");
                }
                #region Ensure data fits within the allotted space so data is not truncated
                // Unlike Comment, these reference numbers are never truncated; a value over 250
                // characters aborts the save with an exception.
                if (!string.IsNullOrEmpty(opResult.RefNum) && opResult.RefNum.Length > 250)
                    throw new Exception("Refnum exceeds 250 characters");
                if (!string.IsNullOrEmpty(opResult.CustRefNum) && opResult.CustRefNum.Length > 250)
                    throw new Exception("CustRefNum exceeds 250 characters");
                if (!string.IsNullOrEmpty(opResult.CertRefNum) && opResult.CertRefNum.Length > 250)
                    throw new Exception("CertRefNum exceeds 250 characters");
                #endregion
                #endregion

                #region >>create or update history/child opresult when needed
                // History is written only for updates. When the result has no history yet, a call
                // flagged true is made before the usual call flagged false, so the first edit
                // makes two history calls and later edits make one.
                if (isUpdate)
                {
                    //since we're updating, check to see if we need to create the initial history
                    // this should be a one time thing
                    int nHistoryCount = db.CountOpResultHistoryByOpResultsGUID(opResult.OpResultsGUID);
                    OpResultHistorysManager orHistoryManager = new OpResultHistorysManager(db);

                    if (nHistoryCount == 0)
                    {
                        // create the original history from the original opresult data
                        // nothing changing here
                        orHistoryManager.CreateNewHistory(opResult, orOld, employee.EmployeeID, config.ReaderID, true);
                    }
                    orHistoryManager.CreateNewHistory(opResult, orOld, employee.EmployeeID, config.ReaderID, false);
                }
                #endregion

                // Every save, whether insert or update, marks the row for upload.
                opResult.RequiresUpload = true;

                // The item is touched only after the result row is saved. An exception from
                // TouchItem therefore propagates to the caller after the result row is already
                // written.
                if (1 == db.SaveRow(opResult))
                {
                    result = opResult.OpResultsGUID;

                    if (allowTouchItem)
                    {
                        TouchItem(opResult);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Soft delete: loads the row, sets Status to "D" and saves it. Returns SaveRow's count, or
        /// 0 when loading or saving throws, because the catch swallows the exception.
        /// </summary>
        public int DeleteOpResult(string OpResultGUID)
        {
            int result = 0;

            try
            {
                OpResult opResult = GetOpResultByOpResultsGUID(OpResultGUID);
                opResult.Status = "D";
                result = db.SaveRow(opResult);
            }
            catch (Exception)
            {

            }

            return result;
        }

        public OpResult GetOpResultByOpResultsGUID(string OpResultsGUID)
        {
            return db.GetOpResultByOpResultsGUID(OpResultsGUID);
        }

        /// <summary>
        /// Runs the query on a thread-pool task via Task.Factory.StartNew; database exceptions
        /// surface when the task is awaited.
        /// </summary>
        public Task<List<OpResult>> GetMultiItemOpResults(string MultiItemOpResultGUID)
        {
            return Task.Factory.StartNew(() =>
            {
                var results = db.GetMultiItemOpResults(MultiItemOpResultGUID);
                return results;
            });
        }

        /// <summary>
        /// Only rows with Status "A" are returned, so soft-deleted results are left out.
        /// </summary>
        public Task<List<OpResult>> GetOpResultsByItemUIDAsync(int ItemUID)
        {
            return Task.Factory.StartNew(() =>
            {
                var results = db.GetOpResultsByItemUID(ItemUID).Where(s => s.Status == "A").ToList();
                return results;
            });
        }

        public Task<List<OpResult>> GetOpResultsByMasterFormOpResultsGUID(string MasterFormOpResultsGUID)
        {
            return Task.Factory.StartNew(() =>
            {
                var results = db.GetOpResultsByMasterFormOpResultGUID(MasterFormOpResultsGUID);
                return results;
            });
        }

        /// <summary>
        /// Loads every op result and filters by OperationID in memory.
        /// </summary>
        public Task<List<OpResult>> GetOpResultsByOperationIDAsync(int OperationID)
        {
            return Task.Factory.StartNew(() =>
            {
                var results = db.GetOpResults().Where(s => s.OperationID == OperationID).ToList();
                return results;
            });
        }

        public Task<List<OpResult>> GetOpResultsAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                var results = db.GetOpResults();
                return results;
            });
        }

        public Task<List<OpResult>> GetPartialOpResultsAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                var results = db.GetPartialOpResults();
                return results;
            });
        }
        #endregion

        #region >>Private Methods
        /// <summary>
        /// Applies a saved result to its item and saves the item. Returns true only when SaveRow
        /// reports one row. Any exception is rethrown wrapped as "Error in TouchItem()." with the
        /// original as the inner exception.
        /// </summary>
        private bool TouchItem(OpResult opResult)
        {
            bool result = false;

            try
            {

                Item item = db.GetItemByItemUID(opResult.ItemUID);
                string operationType = new OperationsManager(db).GetOperationType(opResult.OperationID);

                // Item status changes only for three instruction and result pairs: N/A with PASS
                // gives "A", SCRAP with FAIL gives "S", and REPAIR with FAIL gives "I". Any other
                // pair leaves the status unchanged.
                if (!string.IsNullOrEmpty(opResult.InspectionInstruction))
                {
                    if (opResult.InspectionInstruction == "N/A" && opResult.OperationResult == "PASS")
                    {
                        item.Status = "A";
                    }
                    else if (opResult.InspectionInstruction == "SCRAP" && opResult.OperationResult == "FAIL")
                    {
                        item.Status = "S";
                    }
                    else if (opResult.InspectionInstruction == "REPAIR" && opResult.OperationResult == "FAIL")
                    {
                        item.Status = "I";
                    }
                }

                // Operation types other than Certification and Inspection update no dates.
                switch (operationType)
                {
                    case "Certification":

                        // The item's latest certification moves to this result only when the item
                        // has no date yet or this result is later. An equal date leaves the item
                        // unchanged, and so does an older certification saved after a newer one.
                        if (!item.LastCertDate.HasValue || item.LastCertDate.GetValueOrDefault() < opResult.CompletedDate ||
                            !item.LastCertDate.HasValue)
                        {
                            item.LastCertDate = opResult.CompletedDate;
                            item.LatestCertificationOpResultsGUID = opResult.OpResultsGUID;
                            item.CertStatus = opResult.OperationResult;

                            if (item.PeriodicCertRequired)
                            {
                                // PASS computes the next date from the interval only when both the
                                // interval and its units are set. FAIL makes the item due at the
                                // completed date. UTI uses the last date, which was just set to
                                // the completed date. Any other result leaves NextCertDate
                                // unchanged.
                                switch (opResult.OperationResult)
                                {
                                    case "PASS":

                                        if (item.CertInterval.HasValue && !string.IsNullOrEmpty(item.CertIntervalUnitsID))
                                            item.NextCertDate = IC_SharedFunctions.GetNextCertInspDate(item.LastCertDate, IC_Tools.GetIntValue(item.CertInterval, -1), item.CertIntervalUnitsID);
                                        break;
                                    case "FAIL":

                                        item.NextCertDate = opResult.CompletedDate;
                                        break;
                                    case "UTI":

                                        item.NextCertDate = item.LastCertDate;
                                        break;
                                }
                            }
                        }

                        break;
                    case "Inspection":

                        // Same rule as the certification branch, applied to the inspection fields.
                        if (!item.LastInspectionDate.HasValue || item.LastInspectionDate.GetValueOrDefault() < opResult.CompletedDate ||
                            !item.LastInspectionDate.HasValue)
                        {
                            item.LastInspectionDate = opResult.CompletedDate;
                            item.LatestInspectionOpResultsGUID = opResult.OpResultsGUID;
                            item.InspectionStatus = opResult.OperationResult;

                            if (item.PeriodicInspectionRequired)
                            {
                                switch (opResult.OperationResult)
                                {
                                    case "PASS":

                                        if (item.InspectionInterval.HasValue && !string.IsNullOrEmpty(item.InspectionIntervalUnitsID))
                                            item.NextInspectionDate = IC_SharedFunctions.GetNextCertInspDate(item.LastInspectionDate, IC_Tools.GetIntValue(item.InspectionInterval, -1), item.InspectionIntervalUnitsID);
                                        break;
                                    case "FAIL":

                                        item.NextInspectionDate = opResult.CompletedDate;
                                        break;
                                    case "UTI":

                                        item.NextInspectionDate = item.LastInspectionDate;
                                        break;
                                }
                            }
                        }

                        break;
                }

                // This block runs after the instruction rules above, so for operation -2 status
                // "S" overrides whatever they set.
                if (opResult.OperationID == -2)
                {
                    item.Status = "S";
                    item.OutOfServiceDate = opResult.CompletedDate;

                    // Every chip on the item except those with ChipID "NOCHIPID" is soft-deleted,
                    // and all of them are saved in one batch.
                    List<ChipsOnItem> chipsOnItems = db.GetChipsOnItemsByItemUID(item.ItemUID).Where(x => x.ChipID != "NOCHIPID").ToList();
                    if (chipsOnItems != null && chipsOnItems.Count > 0)
                    {
                        foreach (ChipsOnItem chipsOnItem in chipsOnItems)
                        {
                            chipsOnItem.Status = "D";
                        }

                        db.SaveRows<ChipsOnItem>(chipsOnItems);
                    }

                }

                // The item is always marked for upload before saving, whether or not any field
                // changed.
                item.RequiresUpload = true;

                if (1 == db.SaveRow(item))
                    result = true;

            }
            catch (Exception ex)
            {
                throw new Exception("Error in TouchItem().", ex);
            }

            return result;
        }
        #endregion
    }
}
