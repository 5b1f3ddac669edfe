/*
 * Saves and reads the history of chips on items through the Database object passed to the
 * constructor. The class is visible only within its assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.BL;
using Core.DL;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Collections;

namespace Core.DAL
{
    internal class ChipOnItemHistoryManager
    {
        Database db = null;

        public ChipOnItemHistoryManager(Database database)
        {
            db = database;
        }
        public int SaveChipOnItemHistory(ChipOnItemHistory chipOnItemHistory)
        {
            return db.SaveRow(chipOnItemHistory);
        }
        public async Task<int> SaveChipOnItemHistorysAsync(IEnumerable<ChipOnItemHistory> chipOnItemHistorys)
        {
            return await Task.Factory.StartNew<int>(() =>
            {
                return db.SaveRows<ChipOnItemHistory>(chipOnItemHistorys);
            });
        }
        /// <summary>
        /// The ChipOnItemUID argument is passed unchanged to the database lookup by history ID.
        /// </summary>
        public ChipOnItemHistory GetChipOnItemHistoryByChipOnItemUID(int ChipOnItemUID)
        {
            return db.GetChipOnItemHistoryByChipOnItemHistoryID(ChipOnItemUID);
        }
        public async Task<List<ChipOnItemHistory>> GetChipOnItemHistoriesAsync()
        {
            return await Task.Factory.StartNew<List<ChipOnItemHistory>>(() =>
            {
                return db.GetChipOnItemHistories();
            });
        }
        /// <summary>
        /// Loads every history row, then filters in memory by ItemUID on the thread pool. The cost
        /// therefore grows with the whole table rather than with one item's rows.
        /// </summary>
        public async Task<List<ChipOnItemHistory>> GetChipOnItemHistoriesByItemUIDAsync(int ItemUID)
        {
            return await Task.Factory.StartNew<List<ChipOnItemHistory>>(() =>
            {
                return db.GetChipOnItemHistories().Where(s => s.ItemUID == ItemUID).ToList();
            });
        }
    }
}
