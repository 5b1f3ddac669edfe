/*
 * Keeps an audit trail of OpResult rows through one shared Database handle. It can save history
 * rows directly, one at a time or as a batch, and it can look them up. CreateNewHistory compares a
 * modified OpResult against its original. In baseline mode it copies every tracked field from the
 * original and sets FirstRecord. In change mode it copies only the fields that differ, stamps who
 * made the change and the reader, and writes a row only when at least one field differs. The async
 * methods wrap synchronous Database calls in Task.Factory.StartNew, so the work runs on a
 * thread-pool thread.
 */
using Core.BL;
using Core.DL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Core.DAL
{
    internal class OpResultHistorysManager
    {
        /// <summary>
        /// Database handle given to the constructor; every read and write in this class goes
        /// through it.
        /// </summary>
        private Database db;

        /// <summary>
        /// The handle is stored without a null check, so a null database only fails, with a
        /// NullReferenceException, when a method first uses db.
        /// </summary>
        public OpResultHistorysManager(DL.Database database)
        {
            db = database;
        }

        /// <summary>
        ///  Saves a new OpResultHistory to the database.
        /// </summary>
        /// <param name="opResultHistory"></param>
        /// <returns>int  (1 = success)</returns>
        public int SaveOpResultHistory(OpResultHistory opResultHistory)
        {
            // The result of SaveRow is passed back unchanged; per the summary, 1 means the row was
            // written.
            return db.SaveRow<OpResultHistory>(opResultHistory);
        }

        //Asynchronous 
        /// <summary>
        /// Saves a collection of opresulthistorys to the database.
        /// </summary>
        /// <param name="opResultHistorys">Collection of opresulthistorys.</param>
        /// <returns>Task(int)  (1 = success)</returns>
        public Task<int> SaveOpResultHistorysAsync(IEnumerable<OpResultHistory> opResultHistorys)
        {

            // The collection is captured by the lambda and enumerated on the background thread,
            // not at call time. If the caller changes it, or passes a deferred LINQ query, before
            // the task runs, that changes what gets saved.
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows<OpResultHistory>(opResultHistorys);
            });
        }

        public OpResultHistory GetOpResultHistoryByOpResultsGUID(string OpResultsGUID)
        {
            // The GUID goes straight to the Database lookup with no validation here; what comes
            // back for an unknown GUID is decided by that lookup.
            return db.GetOpResultHistoryByOpResultsGUID(OpResultsGUID);
        }

        /// <summary>
        ///Returns all OpResultHistory from the database.
        /// </summary>
        /// <returns>List(OpResultHistory)</returns>
        public Task<List<OpResultHistory>> GetOpResultHistorysAsync()
        {
            // Loads every history row on a thread-pool thread; the caller gets the list when the
            // task completes.
            return Task.Factory.StartNew<List<OpResultHistory>>(() =>
            {
                return db.GetOpResultHistories();
            }
            );
        }

        /// <summary>
        /// Creates and saves a new OpResultHistory record using the supplied original and modified OpResult records
        /// If no changes were made between the original and modified objects no OpResultHistory entry will be made.
        /// </summary>
        /// <param name="modified"></param>
        /// <param name="original"></param>
        /// <param name="recordOriginal"></param>
        /// <returns></returns>
        internal OpResultHistory CreateNewHistory(OpResult modified, OpResult original, int ModifiedByEmployeeID, string ReaderID, bool recordOriginal = false)
        {
            // Fields that are never assigned below keep their type defaults. In change mode this
            // means each unchanged field is left at its default rather than holding the unchanged
            // value.
            OpResultHistory history = new OpResultHistory();
            // Seeding the flag with recordOriginal makes a baseline row get saved even when
            // modified and original are identical.
            bool changes = recordOriginal;//If recordOriginal is true, we create a history to record it, otherwise only record if there are changes.
            //Set the Primary Key
            history.ItemUID = modified.ItemUID;
            // The key fields (ItemUID, MultiItemOpGUID, OperationID, OpResultsGUID) always come
            // from modified, in both modes, so baseline and change rows for one OpResult share the
            // same keys.
            history.MultiItemOpGUID = modified.MultiItemOpGUID;
            // "zzz" formats the local machine's current UTC offset, e.g. "+02:00" or "-05:00". It
            // reflects when the history row is built, not the offset of CompletedDate or
            // EnteredDate.
            history.Offset = DateTime.Now.ToString("zzz");
            history.OperationID = modified.OperationID;
            history.OpResultsGUID = modified.OpResultsGUID;

            
            // Baseline mode uses modified only for the key fields above and takes everything else
            // from original. It never sets ModifiedByEmployeeID or ReaderID, so those stay at
            // their defaults on the first record.
            if (recordOriginal)
            {
                //we are saving a baseline copy of the original data.
                history.FirstRecord = true;
                history.AlertNote = original.AlertNote;
                history.Attachment1Filename = original.Attachment1FileName;
                history.Attachment2Filename = original.Attachment2FileName;
                history.CertRefNum = original.CertRefNum;
                history.Comment = original.Comment;
                history.CompletedDate = original.CompletedDate;
                history.CompletedDateOffset = original.CompletedDateOffset;
                history.CustRefNum = original.CustRefNum;
                history.EmployeeID = original.EmployeeID;
                history.EnteredByEmployeeID = original.EnteredByEmployeeID;

                history.EnteredDate = original.EnteredDate;
                history.GenerateWorkOrder = original.GenerateWorkOrder;
                history.Image1Filename = original.Image1FileName;
                history.InspectedLocationID = original.InspectedLocationID;
                history.InspectedOwnerClientUID = original.InspectedOwnerClientUID;
                history.InspectionInstruction = original.InspectionInstruction;
                history.OperationResult = original.OperationResult;
                history.RefNum = original.RefNum;
                history.RentalEventDateTime = original.RentalEventDateTime;
                history.RentalEventDateTimeUniversal = original.RentalEventDateTimeUniversal;
                history.RentalType = original.RentalType;
                history.ScheduleCompletedDate = original.ScheduleCompletedDate;
                history.SchedulesDetailsID = original.SchedulesDetailsID;
                history.Status = original.Status;
                history.WorkOrderID = original.WorkOrderID;
                history.GpsCoordinates = original.GpsCoordinates;

            }
            else
            {
                //We are saving a change history.
                if (modified.AlertNote != original.AlertNote)
                {
                    // A string comparison with != is an ordinal value check, so "abc" vs "ABC", or
                    // null vs "", counts as a change and sets the flag.
                    changes = true;
                    history.AlertNote = modified.AlertNote;
                }
                if (modified.Attachment1FileName != original.Attachment1FileName)
                {
                    changes = true;
                    history.Attachment1Filename = modified.Attachment1FileName;
                }
                if (modified.Attachment2FileName != original.Attachment2FileName)
                {
                    changes = true;
                    history.Attachment2Filename = modified.Attachment2FileName;
                }
                if (modified.CertRefNum != original.CertRefNum)
                {
                    changes = true;
                    history.CertRefNum = modified.CertRefNum;
                }
                if (modified.Comment != original.Comment)
                {
                    changes = true;
                    history.Comment = modified.Comment;
                }
                if (modified.CompletedDate != original.CompletedDate)
                {
                    changes = true;
                    history.CompletedDate = modified.CompletedDate;
                }
                // The offset is compared apart from the date, so a record whose only change is the
                // offset, with the same CompletedDate, still yields a change row holding just the
                // new offset.
                if (modified.CompletedDateOffset != original.CompletedDateOffset)
                {
                    changes = true;
                    history.CompletedDateOffset = modified.CompletedDateOffset;
                }
                if (modified.CustRefNum != original.CustRefNum)
                {
                    changes = true;
                    history.CustRefNum = modified.CustRefNum;
                }
                if (modified.EmployeeID != original.EmployeeID)
                {
                    changes = true;
                    history.EmployeeID = modified.EmployeeID;
                }
                if (modified.EnteredByEmployeeID != original.EnteredByEmployeeID)
                {
                    changes = true;
                    history.EnteredByEmployeeID = modified.EnteredByEmployeeID;
                }
                if (modified.EnteredDate != original.EnteredDate)
                {
                    changes = true;
                    history.EnteredDate = modified.EnteredDate;
                }
                if (modified.GenerateWorkOrder != original.GenerateWorkOrder)
                {
                    changes = true;
                    history.GenerateWorkOrder = modified.GenerateWorkOrder;
                }
                if (modified.Image1FileName != original.Image1FileName)
                {
                    changes = true;
                    history.Image1Filename = modified.Image1FileName;
                }
                if (modified.InspectedLocationID != original.InspectedLocationID)
                {
                    changes = true;
                    history.InspectedLocationID = modified.InspectedLocationID;
                }
                if (modified.InspectedOwnerClientUID != original.InspectedOwnerClientUID)
                {
                    changes = true;
                    history.InspectedOwnerClientUID = modified.InspectedOwnerClientUID;
                }
                if (modified.InspectionInstruction != original.InspectionInstruction)
                {
                    changes = true;
                    history.InspectionInstruction = modified.InspectionInstruction;
                }
                if (modified.OperationResult != original.OperationResult)
                {
                    changes = true;
                    history.OperationResult = modified.OperationResult;
                }
                if (modified.RefNum != original.RefNum)
                {
                    changes = true;
                    history.RefNum = modified.RefNum;
                }
                if (modified.RentalEventDateTime != original.RentalEventDateTime)
                {
                    changes = true;
                    history.RentalEventDateTime = modified.RentalEventDateTime;
                }
                // The local and universal rental times are tracked separately; if only one of them
                // differs, the change row carries only that one.
                if (modified.RentalEventDateTimeUniversal != original.RentalEventDateTimeUniversal)
                {
                    changes = true;
                    history.RentalEventDateTimeUniversal = modified.RentalEventDateTimeUniversal;
                }
                if (modified.RentalType != original.RentalType)
                {
                    changes = true;
                    history.RentalType = modified.RentalType;
                }
                if (modified.ScheduleCompletedDate != original.ScheduleCompletedDate)
                {
                    changes = true;
                    history.ScheduleCompletedDate = modified.ScheduleCompletedDate;
                }
                if (modified.SchedulesDetailsID != original.SchedulesDetailsID)
                {
                    changes = true;
                    history.SchedulesDetailsID = modified.SchedulesDetailsID;
                }
                if (modified.Status != original.Status)
                {
                    changes = true;
                    history.Status = modified.Status;
                }
                if (modified.WorkOrderID != original.WorkOrderID)
                {
                    changes = true;
                    history.WorkOrderID = modified.WorkOrderID;
                }

                if (modified.GpsCoordinates != original.GpsCoordinates)
                {
                    changes = true;
                    history.GpsCoordinates = modified.GpsCoordinates;
                }

                // These two are set whenever change mode runs, even when no field differs. They
                // therefore appear on the returned object even though nothing is saved in that
                // case.
                history.ModifiedByEmployeeID = ModifiedByEmployeeID;
                history.ReaderID = ReaderID;
            }
            // Example: if only Status differs ("A" to "D"), the flag becomes true and a row is
            // saved holding the keys, Offset, Status "D", the modifier and the reader. If no field
            // differs, the flag stays false and nothing is written.
            if (changes)
            {
                //save the OpResultHistory.
                db.SaveRow(history);
            }
            // The history object is returned whether or not it was saved, so the return value by
            // itself does not show if a row was written.
            return history;
        }
    }
}
