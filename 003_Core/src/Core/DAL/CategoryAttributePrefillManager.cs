/*
 * Reads, saves and marks deleted category attribute prefills through the Database object passed to
 * the constructor. The lookup overloads load every prefill and then filter them in memory for
 * Status "A". Two of them first call CategoryManager.GetCategoriesCSV to widen the search from one
 * category to its chain of ancestors. The async members wrap synchronous database calls in
 * Task.Factory.StartNew, so that work runs on the thread pool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.BL;
using Core.DL;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Collections;

namespace Core.DAL
{
    public class CategoryAttributePrefillManager
    {
        Database db = null;

        public int Count
        {
            get { return db.CategoryAttributePrefillCount; }
        }

        public CategoryAttributePrefillManager(Database database)
        {
            db = database;
        }
        public int SaveCategoryAttributePrefill(CategoryAttributePrefill categoryAttributePrefill)
        {
            return db.SaveRow(categoryAttributePrefill);
        }
        public async Task<int> SaveCategoryAttributePrefillsAsync(IEnumerable<CategoryAttributePrefill> categoryAttributePrefills)
        {
            return await Task.Factory.StartNew<int>(() =>
            {
                return db.SaveRows<CategoryAttributePrefill>(categoryAttributePrefills);
            });
        }
        /// <summary>
        /// Marks the prefill with Status "D" and saves it rather than removing the row. Any
        /// exception, including one from a missing ID, is caught, and 0 is returned instead of
        /// SaveRow's result.
        /// </summary>
        public int DeleteCategoryAttributePrefill(int CatsAttribPrefillID)
        {
            int retVal = 0;
            try
            {
                CategoryAttributePrefill categoryAttributePrefill = GetCategoryAttributePrefillByID(CatsAttribPrefillID);
                categoryAttributePrefill.Status = "D";
                retVal = db.SaveRow(categoryAttributePrefill);
            }
            catch (Exception) { }
            return retVal;
        }
        public CategoryAttributePrefill GetCategoryAttributePrefillByID(int CatsAttribsPrefillsID)
        {
            return db.GetCategoryAttributePrefillByID(CatsAttribsPrefillsID);
        }
        public async Task<List<CategoryAttributePrefill>> GetCategoryAttributePrefillsAsync()
        {
            return await Task.Factory.StartNew<List<CategoryAttributePrefill>>(() =>
            {
                return db.GetCategoryAttributePrefills();
            });
        }
        /// <summary>
        /// Matches prefills on the category or on any of its ancestors. For category 7 under 3
        /// under a root, prefills on 7 or 3 are returned, sorted by PrefillDescription. The
        /// ancestor list is built on the caller's thread before the task starts.
        /// </summary>
        public async Task<List<CategoryAttributePrefill>> GetAttributesPrefills(int CategoryID)
        {
            CategoryManager cm = new CategoryManager(db);
            List<int> cats = cm.GetCategoriesCSV(CategoryID);
            return await Task.Factory.StartNew<List<CategoryAttributePrefill>>(() =>
            {
                return db.GetCategoryAttributePrefills().Where(s => cats.Contains(s.CategoryID) && s.Status == "A").OrderBy(s => s.PrefillDescription).ToList();
            });
        }
        /// <summary>
        /// Uses the same ancestor walk and sorting as the single-argument overload, and also
        /// requires ModelID to match.
        /// </summary>
        public async Task<List<CategoryAttributePrefill>> GetAttributesPrefills(int CategoryID, int ModelID, string notNeeded)
        {
            CategoryManager cm = new CategoryManager(db);
            List<int> cats = cm.GetCategoriesCSV(CategoryID);
            return await Task.Factory.StartNew<List<CategoryAttributePrefill>>(() =>
            {
                return db.GetCategoryAttributePrefills().Where(s => cats.Contains(s.CategoryID) && s.ModelID == ModelID && s.Status == "A").OrderBy(s => s.PrefillDescription).ToList();
            });
        }
        /// <summary>
        /// Matches only the exact category, not its ancestors, and returns results in the stored
        /// order.
        /// </summary>
        public async Task<List<CategoryAttributePrefill>> GetAttributesPrefills(int CategoryID, int CatsAttribsPrefillsID)
        {
            return await Task.Factory.StartNew<List<CategoryAttributePrefill>>(() =>
            {
                return db.GetCategoryAttributePrefills().Where(s => s.CategoryID == CategoryID && s.CatsAttribsPrefillsID == CatsAttribsPrefillsID && s.Status == "A").ToList();
            });
        }
    }
}
