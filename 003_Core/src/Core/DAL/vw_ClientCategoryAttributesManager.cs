/*
 * Fetches client category attribute rows from Database views by client, by one or many categories,
 * or by both, each queued as a task so callers can await it. Multi-category results are sorted by
 * SortOrder and the client-and-category result by AttributeDescription. The single-key lookups
 * come back in whatever order Database returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.BL;
using Core.DL;

namespace Core.DAL
{
	public class vw_ClientCategoryAttributesManager
	{
		private Database db;
		public vw_ClientCategoryAttributesManager(Database database) {
			db = database;
		}

		public Task<List<vw_ClientCategoryAttributes>> GetClientCategoryAttributesByClientUID(int ClientUID)
		{
			return Task.Factory.StartNew(() => db.GetClientCategoryAttributesFromViewByClientUID(ClientUID));
		}

		public Task<List<vw_ClientCategoryAttributes>> GetClientCategoryAttributesByCategoryID(int CategoryID)
		{
			return Task.Factory.StartNew(() => db.GetClientCategoryAttributesFromViewByCategoryID(CategoryID));
		}
        /// <summary>
        /// Shares its name with the single-ID overload above; the compiler picks this one when a
        /// List&lt;int&gt; is passed.
        /// </summary>
        public Task<List<vw_ClientCategoryAttributes>> GetClientCategoryAttributesByCategoryID(List<int> CategoryIDs)
        {
            return Task.Factory.StartNew(() =>
                db.GetClientCategoryAttributesFromViewByCategoryIDs(CategoryIDs)
                .Where(s => (true)).OrderBy(s => s.SortOrder).ToList());
        }

        public Task<List<vw_ClientCategoryAttributes>> GetClientCategoryAttributes(int ClientUID, int CategoryID)
        {
            return Task.Factory.StartNew(() => db.GetClientCategoryAttributesFromView(ClientUID, CategoryID)
                .Where(s => (true)).OrderBy(s => s.AttributeDescription).ToList());
        }

        /// <summary>
        /// Narrower than the List overload above: only rows flagged EditDuringOperation with
        /// AttributesStatus "A" are kept, still in SortOrder.
        /// </summary>
        public Task<List<vw_ClientCategoryAttributes>> GetEditableDuringOperationAttributes(List<int> CategoryIDs)
        {
            return Task.Factory.StartNew(() => db.GetClientCategoryAttributesFromViewByCategoryIDs(CategoryIDs)
                .Where(s => (s.EditDuringOperation == true) && (s.AttributesStatus=="A")).OrderBy(s => s.SortOrder).ToList());
        }

    }
}
