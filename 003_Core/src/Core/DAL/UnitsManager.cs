/*
 * Saves and lists unit rows through the shared Database. It offers no lookup by ID and no delete.
 */
using Core.BL;
using Core.DL;
using System.Collections.Generic;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Core.DAL
{
    public class UnitsManager
    {
        private Core.DL.Database db;

        public int Count
        {
            get { return db.UnitsCount; }
        }

        public UnitsManager(Core.DL.Database database)
        {
            db = database;
        }

        #region >>Public Methods

        public int SaveUnit(Units unit)
        {
            return db.SaveRow(unit);
        }


        /// <summary>
        /// The batch save runs on a thread-pool task and yields the result of SaveRows.
        /// </summary>
        public Task<int> SaveUnitsAsync(IEnumerable<Units> units)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows(units);
            });
        }


        /// <summary>
        /// Unfiltered list, as returned by the database.
        /// </summary>
        public Task<List<Units>> GetUnitsAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                var results = db.GetUnits();
                return results;
            });
        }

        #endregion
    }
}
