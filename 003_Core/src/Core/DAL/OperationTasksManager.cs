using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.BL;
using Core.DL;

namespace Core.DAL
{
    /// <summary>
    /// Data access for OperationTask rows. Deletes are soft and set Status to "D".
    /// </summary>
    public class OperationTasksManager
    {
        #region Members
        Database db;

        public int Count
        {
            get
            {
                return db.OperationTaskCount;
            }
        }
        #endregion

        #region OperationTasksManager
        public OperationTasksManager(Database database)
        {
            db = database;
        }
        #endregion

        #region Save, Get, Delete

        public int SaveOperationTask(OperationTask operationTask)
        {
            return db.SaveRow(operationTask);
        }

        public Task<int> SaveOperationTasksAsync(IEnumerable<OperationTask> operationTasks)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows(operationTasks);
            });
        }

        /// <summary>
        /// This function Deletes (Actually just set its Status to D) a row in OperationTaskss table witht the matching OperationTaskID
        /// </summary>
        /// <param name="OperationTasksID">PK to delete a speific OperationTasks</param>
        /// <returns>
        /// <B>0</B> --> Error or No rows are delete<br/>
        /// <B>1</B> --> Single row was deleted
        /// </returns>
        public int DeleteOperationTask(int OperationTasksID)
        {
            int iReturn = 0;

            try
            {
                OperationTask operationTask = GetOperationTaskByOperationTaskID(OperationTasksID);
                // A missing task gives null and throws here. That exception, or any SaveRow
                // failure, is swallowed and the method returns 0.
                operationTask.Status = "D";
                iReturn = db.SaveRow(operationTask);
            }
            catch (Exception)
            {
            }

            return iReturn;
        }

        /// <summary>
        /// Returns OperationTasks with Matching OperationTaskID
        /// </summary>
        /// <param name="OperationsTasksID">PK for search</param>
        /// <returns>
        /// <B>OperationTasks Object</B> --> OperationTasks Object with Entire details<br/>
        /// <B>NULL</B> --> If OperationTasks does not Exists
        /// </returns>
        public OperationTask GetOperationTaskByOperationTaskID(int OperationsTasksID)
        {
            OperationTask operationTask = null;

            operationTask = db.GetOperationTaskByOperationTaskID(OperationsTasksID);

            return operationTask;
        }

        public Task<List<OperationTask>> GetOperationTasksByTaskIDAsync(int TaskID)
        {
            return Task.Factory.StartNew(() =>
            {
                // Loads every task and filters in memory. There is no Status filter, so
                // soft-deleted rows are included.
                return db.GetOperationTasks().Where(s => s.TaskID == TaskID).ToList();
            });
        }

        public Task<List<OperationTask>> GetOperationTasksByOperationIDAsync(int OperationID)
        {
            return Task.Factory.StartNew(() =>
            {
                // Same in-memory filter as by TaskID. Deleted rows are included.
                return db.GetOperationTasks().Where(s => s.OperationID == OperationID).ToList();
            });
        }

        public Task<List<OperationTask>> GetOperationTasksAllAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                // Returns the full table, including soft-deleted rows.
                return db.GetOperationTasks();
            });
        }
        #endregion
    }
}
