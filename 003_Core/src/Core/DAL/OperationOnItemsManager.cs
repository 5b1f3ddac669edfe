using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.BL;
using Core.DL;

namespace Core.DAL
{
    /// <summary>
    /// Data access for OperationOnItems rows. Deletes are soft and set Status to "D".
    /// </summary>
    public class OperationOnItemsManager
    {
        #region Members
        Database db;

        public int Count
        {
            get
            {
                return db.OperationOnItemsCount;
            }
        }
        #endregion

        #region OperationOnItemsManager
        public OperationOnItemsManager(Database database)
        {
            db = database;
        }
        #endregion

        #region Save, Get, Delete

        public int SaveOperationOnItems(OperationOnItems operationOnItem)
        {
            return db.SaveRow(operationOnItem);
        }

        public Task<int> SaveOperationOnItemsAsync(IEnumerable<OperationOnItems> operationsOnItems)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows(operationsOnItems);
            });
        }

        /// <summary>
        /// This function Deletes (Actually just set its Status to D) a row in OperationOnItemss table witht the matching OperationOnItemID
        /// </summary>
        /// <param name="OperationOnItemID">PK to delete a speific OperationOnItems</param>
        /// <returns>
        /// <B>0</B> --> Error or No rows are delete<br/>
        /// <B>1</B> --> Single row was deleted
        /// </returns>
        public int DeleteOperationOnItems(int OperationOnItemID)
        {
            int iReturn = 0;

            try
            {
                OperationOnItems operationOnItem = GetOperationOnItemsByOperationsOnItemsID(OperationOnItemID);
                // A missing row gives null and throws here. That exception, or any SaveRow
                // failure, is swallowed and the method returns 0.
                operationOnItem.Status = "D";
                iReturn = db.SaveRow(operationOnItem);
            }
            catch (Exception)
            {
            }

            return iReturn;
        }

        /// <summary>
        /// Returns OperationOnItems with Matching OperationOnItemID
        /// </summary>
        /// <param name="OperationsOnItemsID">PK for search</param>
        /// <returns>
        /// <B>OperationOnItems Object</B> --> OperationOnItems Object with Entire details<br/>
        /// <B>NULL</B> --> If OperationOnItems does not Exists
        /// </returns>
        public OperationOnItems GetOperationOnItemsByOperationsOnItemsID(int OperationsOnItemsID)
        {
            OperationOnItems operationOnItem = null;

            operationOnItem = db.GetOperationOnItemsByOperationsOnItemsID(OperationsOnItemsID);

            return operationOnItem;
        }

        public Task<List<OperationOnItems>> GetOperationOnItemsByItemUID(int ItemUID)
        {
            return Task.Factory.StartNew(() =>
                {
                    // Loads all rows and filters in memory. There is no Status filter, so rows
                    // marked "D" are returned too, unlike the location queries.
                    return db.GetOperationOnItems().Where(s => s.ItemUID == ItemUID).ToList();
                });
        }

        public Task<List<OperationOnItems>> GetAllOperationsOnItems()
        {
            return Task.Factory.StartNew(() =>
                {
                    // Returns the full table, including soft-deleted rows.
                    return db.GetOperationOnItems();
                });
        }
        #endregion
    }
}
