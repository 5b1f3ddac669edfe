/*
 * Loads client category rows from a Database view by parent ID on a task.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.BL;
using Core.DL;

namespace Core.DAL
{
	public class vw_ClientsCategoriesManager
	{
		private Database db;
		public vw_ClientsCategoriesManager(Database database) {
			db = database;
		}

        /// <summary>
        /// Ordering by ShortDescription gives callers an alphabetical list; an empty view result
        /// yields an empty list.
        /// </summary>
        public Task<List<vw_ClientsCategories>> GetCategoriesByParentIDAsync(int ParentID)
        {
            return Task.Factory.StartNew(() => db.GetClientsCategoriesFromViewByParentID(ParentID)
                .Where(s => true).OrderBy(s => s.ShortDescription).ToList());
        }

        public Task<List<vw_ClientsCategories>> GetClientCategories(int ClientUID)
        {
            return new Task<List<vw_ClientsCategories>>(null);
        }

    }
}
