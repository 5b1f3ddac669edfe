/*
 * Manages links between categories and attributes stored through the shared Database: single and
 * batch saves, a status-based delete, lookup by link ID, and list queries by category, by
 * attribute, or across a category's whole tree. The tree query borrows a CategoryManager over the
 * same Database to work out which category IDs to include before it queries.
 */
using Core.BL;
using Core.DL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class CategoriesAttributesManager
    {
        private Database db;


        public int Count 
        {
            get
            {
                return db.CategoriesAttributesCount;
            }
        }

        public CategoriesAttributesManager(Database database)
        {
            this.db = database;
        }


        public int SaveCategoriesAttributes(CategoriesAttributes categoriesAttributes)
        {
            return db.SaveRow<CategoriesAttributes>(categoriesAttributes);
        }

        public Task<int> SaveCategoriesAttributesAsync(IEnumerable<CategoriesAttributes> categoriesAttributes)
        {
            return Task.Factory.StartNew(() =>db.SaveRows<CategoriesAttributes>(categoriesAttributes));
        }

        public int DeleteCategoriesAttributes(int CategoriesAttributesID)
        {
            int count = 0;

            try
            {
                CategoriesAttributes ca = GetCategoriesAttributesByCategoriesAttributesID(CategoriesAttributesID);
                ca.Status = BL.Constants.STATUS_D;
                // The SaveRow result is returned from inside the try, so count is returned, as 0,
                // only when loading or saving throws.
                return db.SaveRow<CategoriesAttributes>(ca);
            }
            catch (Exception e)
            {

            }

            return count;

        }


        public CategoriesAttributes GetCategoriesAttributesByCategoriesAttributesID(int CategoriesAttributesID)
        {
            return db.GetCategoriesAttributesByCategoriesAttributesID(CategoriesAttributesID);
        }


        public Task<List<CategoriesAttributes>> GetCategoriesAttributesByCategoryIDAsync(int CategoryID)
        {
            // Only links whose Status is "A" are returned, while the by-attribute query below
            // applies no status filter.
            return Task.Factory.StartNew(() => db.GetCategoriesAttributes().Where(s => s.CategoryID == CategoryID && s.Status == "A").ToList<CategoriesAttributes>());
        }

        /// <summary>
        /// This function returns a list of every CategoriesAttributes object on a categoriey's tree
        /// </summary>
        /// <param name="CategoryID"></param>
        /// <returns></returns>
        public Task<List<CategoriesAttributes>> GetCompleteCategoriesAttributesByCategoryID(int CategoryID)
        {
            var categoryManager = new CategoryManager(db);
            // GetCategoriesCSV returns a list of ints and runs synchronously on the calling thread
            // before the task is created. Any exception it throws therefore comes out of this call
            // rather than the returned task, and only the final query runs in the background.
            List<int> cats = categoryManager.GetCategoriesCSV(CategoryID);
            return Task.Factory.StartNew(() => db.GetAllCategoriesAttributesByCategoryID(cats));
        }
        public Task<List<CategoriesAttributes>> GetCategoriesAttributesByAttributeIDAsync(int AttributeID)
        {
            return Task.Factory.StartNew(() => db.GetCategoriesAttributes().Where(s => s.AttributeID == AttributeID).ToList<CategoriesAttributes>());
        }
    }
}
