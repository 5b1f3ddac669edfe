/*
 * Reads the attribute view rows for one item on a thread-pool task; this class has no write path.
 */
using Core.BL;
using Core.DL;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Core.DAL
{
    public class vw_AttributesByItemsManager
    {
        private Core.DL.Database db;

        public vw_AttributesByItemsManager(Core.DL.Database database)
        {
            db = database;
        }

        public Task<List<vw_AttributesByItem>> GetAttributesByItemAsync(int ItemUID)
        {
            return Task.Factory.StartNew(() =>
            {
                // The query result is copied into a new list before it is returned.
                var results = db.GetAttributesByItemsFromView(ItemUID).Select(s => s).ToList();
                return results;
            });
        }
    }
}
