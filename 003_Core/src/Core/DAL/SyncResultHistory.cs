/*
 * Reads sync-result history records and table row counts through the shared Database object. Each
 * method forwards to a Database call. The async ones wrap that call in Task.Factory.StartNew so it
 * runs as a separate task, while GetSyncResultHistoryByDate blocks its caller.
 * GetCountOfAllRecords builds a map from table name to row count by calling Database.CountTable
 * for each listed table in turn.
 */
using Core.BL;
using Core.DL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Core.DAL
{
    /// <summary>
    /// Access layer over Database for sync history and record counts. The Database instance passed
    /// to the constructor is its only dependency.
    /// </summary>
    public class SyncResultHistoryManager
    {
        /// <summary>
        /// Every query goes through this Database, and the manager keeps no other state.
        /// </summary>
        Database db;
        public SyncResultHistoryManager(Database database)
        {
            db = database;
        }

        /// <summary>
        /// Blocks the caller for the whole lookup and returns whatever Database gives for that
        /// date, including when nothing matches.
        /// </summary>
        public SyncResultHistory GetSyncResultHistoryByDate(DateTime syncDate)
        {
            return db.GetSyncResultHistoryByDate(syncDate);
        }

        /// <summary>
        /// Runs the full history read in a new task. No filtering or ordering is applied here.
        /// </summary>
        public Task<List<SyncResultHistory>> GetSyncResultHistoriesAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetSyncResultHistories();
            });
        }

        /// <summary>
        /// Returns the first element of the list GetSyncResultHistories yields. It is the newest
        /// record only if that list comes back newest first, and an empty history gives
        /// default(SyncResultHistory).
        /// </summary>
        public Task<SyncResultHistory> GetLastestSyncResultHistory()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetSyncResultHistories().FirstOrDefault();
            });
        }

        /// <summary>
        /// Counts one table at a time: each CountTable task is awaited before the next starts, so
        /// tables are never counted in parallel. A failure in any count rethrows from the await and
        /// ends the method, and the counts gathered so far are lost.
        /// </summary>
        public async Task<Dictionary<string, int>>  GetCountOfAllRecords()
        {
            // Keys are the table names exactly as passed to CountTable. Dictionary.Add throws
            // ArgumentException on a repeated key, so each name may appear only once in the list
            // below.
            Dictionary<string, int> TablesCountMap = new Dictionary<string, int>();

            // Every lambda captures the single tableName variable, not the value it had when the
            // lambda was created. This works only because each task is awaited before tableName is
            // reassigned. If the tasks were started first and awaited later, they could read a
            // later table name.
            string tableName = "AttributeDropDown"; int c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            // Each block from here repeats the same steps: set tableName, count it in a new task,
            // await the count, then add it under that name.
            tableName = "Attribute";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "Category";
            c = await Task.Factory.StartNew(() =>
             {
                 return db.CountTable(tableName);
             });
            TablesCountMap.Add(tableName, c);

            tableName = "CategoryAttributePrefill";
            c = await Task.Factory.StartNew(() =>
             {
                 return db.CountTable(tableName);
             });
            TablesCountMap.Add(tableName, c);

            tableName = "CategoryAttributePrefillDetail";
            c = await Task.Factory.StartNew(() =>
             {
                 return db.CountTable(tableName);
             });
            TablesCountMap.Add(tableName, c);

            tableName = "CategoriesAttributes";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "CategoryClientDefault";
            c = await Task.Factory.StartNew(() =>
             {
                 return db.CountTable(tableName);
             });
            TablesCountMap.Add(tableName, c);

            tableName = "ChipsOnItem";
            c = await Task.Factory.StartNew(() =>
             {
                 return db.CountTable(tableName);
             });
            TablesCountMap.Add(tableName, c);

            tableName = "ClientModule";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "Client";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "ClientsCustomer";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "ClientSetting";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            // The Add sits on the task's closing line but still runs after the await, so the order
            // of steps is the same as in the other blocks.
            tableName = "Comment";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            }); TablesCountMap.Add(tableName, c);

            tableName = "Country";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "Employee";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "File";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "ItemAttribute";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "ItemFile";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "Item";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "Kit";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "Location";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "Operation";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "OperationOnItems";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "OperationTask";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "OpResultDetail";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "OpResultFile";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "OpResult";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "ProvinceState";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "SchedulesDetails";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            // The SchedulesDetails count has already been awaited and added before tableName
            // becomes TaskDropDown on this same line, which the shared captured variable requires.
            TablesCountMap.Add(tableName, c); tableName = "TaskDropDown";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            // Same ordering as above: TaskDropDown is stored before tableName changes to Task.
            TablesCountMap.Add(tableName, c); tableName = "Task";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "UnitConversion";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "Units";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            tableName = "UserCategoryPermission";
            c = await Task.Factory.StartNew(() =>
            {
                return db.CountTable(tableName);
            });
            TablesCountMap.Add(tableName, c);

            // The map has one entry per table counted above. Callers receive it only if every
            // count succeeded.
            return TablesCountMap;
        }
    }
}
