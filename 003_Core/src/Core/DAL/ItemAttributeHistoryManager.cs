/*
 * Records changes to item attributes as history rows in the shared Database and reads those rows
 * back. CreateNewHistory compares a modified attribute with its original and saves a row when at
 * least one tracked field differs, or when asked to record the original as a first record. The
 * attribute managers call it twice in a row: first with recordOriginal true if the attribute has
 * no history yet, then with the default to log what changed. The read and batch-save methods run
 * their database call inside Task.Factory.StartNew and return the task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.BL;
using Core.DL;
using Newtonsoft.Json;

namespace Core.DAL
{
    class ItemAttributeHistoryManager
    {
        /// <summary>
        /// Supplied by the constructor; the attribute manager passes in its own Database, so both
        /// work on the same store.
        /// </summary>
        private Database db;

        // Constructors
        public ItemAttributeHistoryManager(Database database)
        {
            db = database;
        }

        public int SaveItemAttributeHistory(ItemAttributeHistory itemAttributeHistory)
        {
            return db.SaveRow(itemAttributeHistory);
        }

        public Task<int> SaveItemAttributeHistorysAllAsync(IEnumerable<ItemAttributeHistory> itemAttributeHistorys)
        {
            // Rows are written exactly as given: no comparison with stored values, no first-record
            // flag and no timestamps are applied here.
            Task<int> t = Task.Factory.StartNew(() => db.SaveRows<ItemAttributeHistory>(itemAttributeHistorys));
            return t;
        }
        public Task<List<ItemAttributeHistory>> GetItemAttributeHistoryByItemAttributeID(int ItemAttributeID)
        {
            // Loads every history row and filters in memory, so the cost grows with the whole
            // table rather than with the number of matches.
            Task<List<ItemAttributeHistory>> t = Task.Factory.StartNew(() => db.GetItemAttributeHistories().Where(s => s.ItemsAttributesID == ItemAttributeID).ToList<ItemAttributeHistory>());
            return t;
        }
        public Task<List<ItemAttributeHistory>> GetItemAttributeHistoryByItemUIDAsync(int ItemUID)
        {
            Task<List<ItemAttributeHistory>> t = Task.Factory.StartNew(() => db.GetItemAttributeHistories().Where(s => s.ItemUID == ItemUID).ToList<ItemAttributeHistory>());
            return t;
        }
        public Task<List<ItemAttributeHistory>> GetItemAttributeHistorysAsync()
        {
            Task<List<ItemAttributeHistory>> t = Task.Factory.StartNew(() => db.GetItemAttributeHistories());
            return t;
        }

        // Returns the newly created ItemAttributeHistory
        internal ItemAttributeHistory CreateNewHistory(ItemAttribute modified, ItemAttribute original, string ReaderID, bool recordOriginal = false)
        {
            ItemAttributeHistory newHistory = new ItemAttributeHistory();
            // Starting from recordOriginal means a first-record row is saved even when modified
            // and original are identical.
            bool somethingIsDifferent = recordOriginal;

            // Unchanging
            newHistory.ItemsAttributesID = modified.ItemsAttributesID;
            newHistory.ItemUID = modified.ItemUID;
            newHistory.AttributeID = modified.AttributeID;

            // DateTime.Now is local time; the "zzz" offset (for example "+02:00") is stored
            // alongside so the moment can be placed against UTC.
            newHistory.DataUpdatedDate = DateTime.Now;
            newHistory.DataUpdatedOffset = DateTime.Now.ToString("zzz");
            newHistory.ReaderID = ReaderID;
            // A null or empty status on the modified attribute is stored as "A".
            newHistory.Status = String.IsNullOrEmpty(modified.Status) ? "A" : modified.Status;

            // Copy original as normal
            if (recordOriginal)
            {
                // The original's values are copied, so this row captures the state before the
                // edit; original must not be null on this path or on the comparison path.
                newHistory.FirstRecord = true;

                newHistory.Data = original.Data;
                newHistory.EmployeeID = original.EmployeeID;
                newHistory.ImageID = original.ImageID;
                newHistory.SortOrder = original.SortOrder;
                newHistory.Unit = original.Unit;
            }
            else
            {
                // Get information changed and fill it into new ItemAttributeHistory object
                if (modified.Data != original.Data)
                {
                    // Each comparison sets only the differing field. For example, if only Unit
                    // changed, the history row carries Unit, while Data, EmployeeID, ImageID and
                    // SortOrder keep their default values.
                    somethingIsDifferent = true;
                    newHistory.Data = modified.Data;
                }
                if (modified.EmployeeID != original.EmployeeID)
                {
                    somethingIsDifferent = true;
                    newHistory.EmployeeID = modified.EmployeeID;
                }
                if (modified.ImageID != original.ImageID)
                {
                    somethingIsDifferent = true;
                    newHistory.ImageID = modified.ImageID;
                }
                if (modified.SortOrder != original.SortOrder)
                {
                    somethingIsDifferent = true;
                    newHistory.SortOrder = modified.SortOrder;
                }
                if (modified.Unit != original.Unit)
                {
                    somethingIsDifferent = true;
                    newHistory.Unit = modified.Unit;
                }
            }

            // See if anything changed at all
            if (somethingIsDifferent)
            {
                // Save
                this.db.SaveRow(newHistory);
            }

            // The object is returned whether or not a row was saved, so callers cannot tell from
            // the result alone whether anything was written.
            return newHistory;
        }

    }
}
