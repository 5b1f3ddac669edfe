/*
 * Reads item attribute rows from a Database view, either all of them or those for one item UID,
 * each queued as an awaitable task.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.BL;
using Core.DL;


namespace Core.DAL
{
	public class vw_ItemsAttributesManager
	{
		private Database db;
		public vw_ItemsAttributesManager(Database database) {
			db = database;
		}

		public Task<List<vw_ItemsAttributes>> GetItemsAttributesAsync()
		{
			return Task.Factory.StartNew(() => db.GetItemsAttributesFromView());
		}

		public Task<List<vw_ItemsAttributes>> GetItemsAttributesByItemUIDAsync(int ItemUID)
        {
            // Only status "A" rows are returned, in SortOrder; the editable variant below adds the
            // EditDuringOperation flag to this same filter.
            return Task.Factory.StartNew(() => db.GetItemsAttributesByItemUID(ItemUID)
                .Where(s => s.Status == "A").OrderBy(s => s.SortOrder).ToList());
		}

        public Task<List<vw_ItemsAttributes>> GetEditableDuringOperationAttributes(int ItemUID)
        {
            return Task.Factory.StartNew(() => db.GetItemsAttributesByItemUID(ItemUID)
                .Where(s => (s.EditDuringOperation == true) && (s.Status == "A")).OrderBy(s => s.SortOrder).ToList());
        }
    }
}
