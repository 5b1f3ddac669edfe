/*
 * Reads the clients' operations-on-items view through Database, with each method wrapping its
 * query in Task.Factory.StartNew.
 */
using Core.BL;
using Core.DL;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class vw_ClientsOpsOnItemsWOSchedulesManager
    {
        Database db;
        public vw_ClientsOpsOnItemsWOSchedulesManager(Database database)
        {
            db = database;
        }

        public Task<List<vw_ClientsOpsOnItemsWOSchedules>> GetClientsOpsOnItemsWOSchedulesByItemUIDAsync(int ItemUID)
        {
            return Task.Factory.StartNew(() =>
            {
                // Keeps Status "A" rows, sorted by NextScheduleDate with AssetNumber breaking
                // ties. For example, two rows with the same date come out in asset-number order.
                return db.GetClientsOpsOnItemsWOSchedulesFromView(ItemUID).Where(s => s.Status == "A").OrderBy(s => s.NextScheduleDate).ThenBy(s => s.AssetNumber).ToList();
            });
        }

        public Task<List<vw_ClientsOpsOnItemsWOSchedules>> GetClientsOpsOnItemsWOSchedulesAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                // Returns the view rows as Database gives them, with no status filter or sorting.
                return db.GetClientsOpsOnItemsWOSchedulesFromView();
            });
        }
    }
}
