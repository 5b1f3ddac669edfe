/*
 * Saves chips singly or in bulk, and deletes them by marking Status "D", through the Database
 * object passed to the constructor.
 */
using System;
using System.Collections.Generic;
using Core.BL;
using Core.DL;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class ChipManager
    {
        Database db = null;

        public ChipManager(Database database)
        {
            db = database;
        }
        public int SaveChip(Chip chip)
        {
            return db.SaveRow(chip);
        }
        /// <summary>
        /// Chips are keyed by a string ID. Any exception, such as one from a missing chip, is
        /// caught and 0 is returned.
        /// </summary>
        public int DeleteChip(string ChipID)
        {
            int retVal = 0;
            try
            {
                Chip chip = db.GetChipByChipID(ChipID);
                chip.Status = "D";
                retVal = db.SaveRow(chip);
            }
            catch (Exception) { }
            return retVal;
        }
        public async Task<int> SaveChipsAsync(List<Chip> chips)
        {
            return await Task.Factory.StartNew<int>(() =>
            {
                return db.SaveRows<Chip>(chips);
            });
        }
    }
}
