using Core.BL;
using Core.DL;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Core.DAL
{
    /// <summary>
    /// Thin wrapper over the Database for OpResultDetailHistory rows. Every method delegates to db,
    /// so the persistence rules live there.
    /// </summary>
    internal class OpResultDetailsHistoryManager
    {
        private Database db;

        public OpResultDetailsHistoryManager(DL.Database database)
        {
            db = database;
        }

        /// <summary>
        ///  Saves a new OpResultDetailsHistory to the database.
        /// </summary>
        /// <param name="opResultDetailHistory"></param>
        /// <returns>int  (1 = success)</returns>
        public int SaveOpResultDetailHistory(OpResultDetailHistory opResultDetailHistory)
        {
            return db.SaveRow<OpResultDetailHistory>(opResultDetailHistory);
        }

        //Asynchronous 
        /// <summary>
        /// Saves a collection of opresultdetailhistorys to the database.
        /// </summary>
        /// <param name="opResultDetailHistorys">Collection of opresultdetailhistorys.</param>
        /// <returns>Task(int)  (1 = success)</returns>
        public Task<int> SaveOpResultDetailHistorysAsync(IEnumerable<OpResultDetailHistory> opResultDetailHistorys)
        {

            // StartNew runs the save on a thread-pool thread. An exception from SaveRows surfaces
            // when the task is awaited, not at this call.
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows<OpResultDetailHistory>(opResultDetailHistorys);
            });
        }

        /// <summary>
        /// Gets the most recent OpResultDetailHistory entry by OpResultsDetailsId
        /// </summary>
        /// <param name="OpResultsDetailsID"></param>
        /// <returns></returns>
        public OpResultDetailHistory GetOpResultDetailHistoryByOpResultsDetailsID(int OpResultsDetailsID)
        {
            return db.GetOpResultDetailHistoryByOpResultsDetailsID(OpResultsDetailsID);
        }

        /// <summary>
        ///Returns all OpResultDetailHistory from the database.
        /// </summary>
        /// <returns>List(OpResultDetailHistory)</returns>
        public Task<List<OpResultDetailHistory>> GetOpResultDetailHistoryAsync()
        {
            return Task.Factory.StartNew<List<OpResultDetailHistory>>(() =>
            {
                return db.GetOpResultDetailHistories();
            }
            );
        }

        /// <summary>
        /// Returns a list of OpResultDetailHistory by OpResultsGUID
        /// </summary>
        /// <param name="OpResultsGUID"></param>
        /// <returns></returns>
        public Task<List<OpResultDetailHistory>> GetOpResultDetailHistoryBYOpResultsGUID(string OpResultsGUID)
        {
            return Task.Factory.StartNew<List<OpResultDetailHistory>>(() =>
            {
                // This loads every history row and filters in memory, so its cost grows with the
                // whole table. The GUID match is an exact, case-sensitive string comparison.
                return db.GetOpResultDetailHistories().Where(s => s.OpResultsGUID == OpResultsGUID).ToList();
            }
            );
        }

        /// <summary>
        /// Creates and saves a new OpResultDetailHistory record using the supplied original and modified OpResultDetail records
        /// If no changes were made between the original and modified objects no OpResultDetailHistory entry will be made.
        /// </summary>
        /// <param name="modified"></param>
        /// <param name="original"></param>
        /// <param name="recordOriginal"></param>
        /// <returns></returns>
        internal OpResultDetailHistory CreateNewHistory(OpResultDetail modified, OpResultDetail original, bool recordOriginal = false)
        {
            OpResultDetailHistory history = new OpResultDetailHistory();
            // Starting from recordOriginal means a baseline is always saved, even when modified
            // and original are identical.
            bool changes = recordOriginal;//If recordOriginal is true, we create a history to record it, otherwise only record if there are changes.
            // The identity fields come from modified in both modes, so modified and original must
            // describe the same detail row.
            history.OpResultsDetailsID = modified.OpResultsDetailsID;
            history.OpResultsGUID = modified.OpResultsGUID;
            history.TaskID = modified.TaskID;


            // Baseline mode copies every tracked field from original. Change mode copies only the
            // fields that differ, taken from modified, and the rest keep their defaults. A change
            // row therefore holds deltas, not a full snapshot.
            if (recordOriginal)
            {
                //we are saving a baseline copy of the original data.
                history.FirstRecord = true;
                history.Comment = original.Comment;
                history.Data = original.Data;
                history.RecordedDate = original.RecordedDate;
                history.RecordedDateOffset = original.RecordedDateOffset;
                history.Status = original.Status;
                history.TaskSortOrder = original.TaskSortOrder;
            }
            else
            {
                //We are saving a change history.
                if (modified.Comment != original.Comment)
                {
                    changes = true;
                    history.Comment = modified.Comment;
                }
                if (modified.Data != original.Data)
                {
                    changes = true;
                    history.Data = modified.Data;
                }
                if (modified.RecordedDate != original.RecordedDate)
                {
                    changes = true;
                    history.RecordedDate = modified.RecordedDate;
                }
                if (modified.RecordedDateOffset != original.RecordedDateOffset)
                {
                    changes = true;
                    history.RecordedDateOffset = modified.RecordedDateOffset;
                }
                if (modified.Status != original.Status)
                {
                    changes = true;
                    history.Status = modified.Status;
                }
                if (modified.TaskSortOrder != original.TaskSortOrder)
                {
                    changes = true;
                    history.TaskSortOrder = modified.TaskSortOrder;
                }
            }
            // Nothing is written when no tracked field differed and recordOriginal is false.
            if (changes)
            {
                //save the OpResultDetailHistory.
                db.SaveRow(history);
            }
            // The object is returned whether or not it was saved. An unsaved one carries only the
            // identity fields.
            return history;
        }
    }
}
