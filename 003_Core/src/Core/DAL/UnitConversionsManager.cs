/*
 * Saves unit conversion rows and reads them back through the shared Database. It also offers a
 * soft delete by ID and a list read on a thread-pool task.
 */
using Core.BL;
using Core.DL;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Core.DAL
{
    public class UnitConversionsManager
    {
        private Core.DL.Database db;

        public int Count
        {
            get { return db.UnitConversionCount; }
        }

        public UnitConversionsManager(Core.DL.Database database)
        {
            db = database;
        }

        #region >>Public Methods

        public int SaveUnitConversion(UnitConversion unitConversion)
        {
            return db.SaveRow(unitConversion);
        }

        /// <summary>
        /// The batch save runs on a thread-pool task and yields the result of SaveRows.
        /// </summary>
        public Task<int> SaveUnitConversionsAsync(IEnumerable<UnitConversion> unitConversions)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows(unitConversions);
            });
        }

        /// <summary>
        /// Soft delete: sets Status to "D" and saves the row. Returns 0 if loading or saving
        /// throws.
        /// </summary>
        public int DeleteUnitConversion(int UnitConversionsID)
        {
            int result = 0;

            try
            {
                UnitConversion unitConversion = GetUnitConversionByUnitConversionsID(UnitConversionsID);
                unitConversion.Status = "D";
                result = db.SaveRow(unitConversion);
            }
            catch (Exception)
            {

            }

            return result;
        }

        public UnitConversion GetUnitConversionByUnitConversionsID(int UnitConversionsID)
        {
            return db.GetUnitConversionByUnitConversionsID(UnitConversionsID);
        }

        /// <summary>
        /// Returns whatever GetUnitConversions yields; no status filter is applied here.
        /// </summary>
        public Task<List<UnitConversion>> GetUnitConversionsAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                var results = db.GetUnitConversions();
                return results;
            });
        }

        #endregion


        
    }
}
