/*
 * Fetches an item's operation results from a Database view, keeping status "A" rows, newest
 * CompletedDate first, one per OpResultsGUID.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.BL;
using Core.DL;

namespace Core.DAL
{
	public class vw_OpResultsByItemManager
	{
		private Database db;
		public vw_OpResultsByItemManager(Database database) {
			db = database;
		}

        public Task<List<vw_OpResultsByItem>> GetOpResultsByItemUIDAsync(int ItemUID)
        {
            // Sorting before DistinctBy means the row kept for each GUID is the one with the
            // latest CompletedDate.
            return Task.Factory.StartNew(() => db.GetOpResultsByItemFromView(ItemUID)
                .Where(s => s.Status == "A").OrderByDescending(s => s.CompletedDate)
                .DistinctBy(s => s.OpResultsGUID).ToList());
        }

    }
}
