/*
 * Reads and writes task drop-down rows through the shared Database. It offers single and batch
 * saves, a soft delete by ID, and list reads that run on thread-pool tasks.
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
    public class TaskDropDownsManager
    {
        private Core.DL.Database db;

        public int Count
        {
            get { return db.TaskDropDownCount; }
        }

        public TaskDropDownsManager(Core.DL.Database database)
        {
            db = database;
        }

        #region >>Public Methods

        public int SaveTaskDropDown(TaskDropDown taskDropDown)
        {
            return db.SaveRow(taskDropDown);
        }

        /// <summary>
        /// Runs the batch save on a thread-pool task and yields the value returned by SaveRows.
        /// </summary>
        public Task<int> SaveTaskDropDownsAsync(IEnumerable<TaskDropDown> taskDropDowns)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows(taskDropDowns);
            });
        }

        /// <summary>
        /// Soft delete that sets Status to "D". Returns SaveRow's count, or 0 if loading or saving
        /// throws, because the catch swallows the exception.
        /// </summary>
        public int DeleteTaskDropDown(int TaskDropDownsID)
        {
            int result = 0;

            try
            {
                TaskDropDown taskDropDown = GetTaskDropDownByTasksDropDownsID(TaskDropDownsID);
                taskDropDown.Status = "D";
                result = db.SaveRow(taskDropDown);
            }
            catch (Exception)
            {

            }

            return result;
        }

        public TaskDropDown GetTaskDropDownByTasksDropDownsID(int TasksDropDownsID)
        {
            return db.GetTaskDropDownByTasksDropDownsID(TasksDropDownsID);
        }

        /// <summary>
        /// onlyActive is passed through to the database query, and the results come back ordered by
        /// SortOrder ascending.
        /// </summary>
        public Task<List<TaskDropDown>> GetTaskDropDownsByTaskID(int TaskID, bool onlyActive = true)
        {
            return Task.Factory.StartNew(() =>
            {
                var results = db.GetTaskDropDownsByTaskID(TaskID, onlyActive).Where(s => true).
                    OrderBy(s => s.SortOrder).ToList();
                return results;
            });
        }

        public Task<List<TaskDropDown>> GetTaskDropDownsAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                var results = db.GetTaskDropDowns();
                return results;
            });
        }

        #endregion
    }
}
