/*
 * Serves rows of the categories-attributes-prefills view through Database. Rows are filtered in
 * memory to Status "A" after Database returns them, except in the category lookup. List results
 * come from Task.Factory.StartNew tasks, while the count runs synchronously.
 */
using Core.BL;
using Core.DL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class vw_CategoriesAttributesPrefillsManager
    {
        Database db;
        public vw_CategoriesAttributesPrefillsManager(Database database)
        {
            db = database;
        }

        /// <summary>
        /// Applies the same Status "A" filter as the parameterless overload, to the rows Database
        /// returns for this prefills ID.
        /// </summary>
        public Task<List<vw_CategoriesAttributesPrefills>> GetAttributesPrefillsData(int CatsAttribsPrefillsID)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetClientCategoryAttributesPrefillsFromView(CatsAttribsPrefillsID).Where(s => s.Status == "A").ToList();
            });
        }

        public Task<List<vw_CategoriesAttributesPrefills>> GetAttributesPrefillsData()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetClientCategoryAttributesPrefillsFromView().Where(s => s.Status == "A").ToList();
            });
        }

        /// <summary>
        /// Blocks the caller and counts only the Status "A" rows.
        /// </summary>
        public int CountCategoriesAttributesPrefillsinView()
        {
            return db.GetClientCategoryAttributesPrefillsFromView().Where(s => s.Status == "A").Count();
        }

        /// <summary>
        /// GetCategoriesCSV runs on the caller's thread before the task starts, so only the view
        /// query is deferred. Its id list goes to Database unchanged, and the result gets no Status
        /// filter.
        /// </summary>
        public Task<List<vw_CategoriesAttributesPrefills>> GetAttributesPrefillsDataByCategoryID(int CategoryID)
        {
            CategoryManager cm = new CategoryManager(db);
            List<int> cats = cm.GetCategoriesCSV(CategoryID);

            return Task.Factory.StartNew(() =>
            {
                return db.GetAttributesPrefillsDataByCategoryIDFromView(cats);
            });
        }


    }
}
