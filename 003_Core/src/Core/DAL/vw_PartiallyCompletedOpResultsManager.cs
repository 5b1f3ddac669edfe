/*
 * Exposes partially completed operation results from a Database view, either all rows or those for
 * one item UID, each queued as a task so callers can await it. Rows come back unfiltered and
 * unsorted, as Database returns them.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Core.BL;
using Core.DL;

namespace Core.DAL
{
    public class vw_PartiallyCompletedOpResultsManager
    {
        private Database db;

        public vw_PartiallyCompletedOpResultsManager(Database database)
        {
            db = database;
        }

        public Task<List<vw_PartiallyCompletedOpResults>> GetPartiallyCompletedOpResultsAsync()
        {
            return Task.Factory.StartNew(() => db.GetPartiallyCompletedOpsFromView());
        }

        public Task<List<vw_PartiallyCompletedOpResults>> GetPartiallyCompletedOpResultsByItemUIDAsync(int itemUID)
        {
            return Task.Factory.StartNew(() => db.GetPartiallyCompletedOpsFromViewByItemUID(itemUID));
        }
    }
}
