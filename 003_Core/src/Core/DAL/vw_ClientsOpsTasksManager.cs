/*
 * Reads operation task rows from Database views by operation, by one task ID, or by a task ID
 * list. The operation query filters on Status and the task-ID queries on TaskStatus, each dropping
 * "D" rows. The system-task query keeps every row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.BL;
using Core.DL;

namespace Core.DAL
{
	public class vw_ClientsOpsTasksManager
	{
		private Database db;
		public vw_ClientsOpsTasksManager(Database database) {
			db = database;
		}

		public Task<List<vw_ClientsOpsTasks>> GetOpsTasksByOperationID(int OperationID)
		{
            return Task.Factory.StartNew(() => db.GetClientsOpsTasksFromView(OperationID)
                .Where(s => (s.Status != "D")).OrderBy(s => s.SortOrder).ToList());
		}

		public Task<List<vw_ClientsOpsTasks>> GetOpsSystemTasksByOperationID(int OperationID)
		{
            return Task.Factory.StartNew(() => db.GetClientsOpsSystemTasksFromView(OperationID)
                .Where(s => (true)).OrderBy(s => s.SortOrder).ToList());
		}

		public vw_ClientsOpsTasks GetOpsTaskByTaskID(int TaskID)
		{
			// Runs synchronously and yields null when no row is left after the "D" filter.
			return db.GetClientsOpsTasksFromViewByTaskID(TaskID).Where(s => (s.TaskStatus != "D")).FirstOrDefault();
		}

        public Task<List<vw_ClientsOpsTasks>> GetOpsTaskByTaskIDs(List<int> TaskIDs, int OperationID)
        {
            return Task.Factory.StartNew(() => db.GetClientsOpsTasksFromViewByTaskIDs(TaskIDs, OperationID)
                .Where(s => (s.TaskStatus != "D")).OrderBy(s => s.SortOrder).ToList());
        }

    }
}
