/*
 * Reads and saves categories through the Database object passed to the constructor, and walks the
 * category tree in both directions. Upward, GetCategoriesCSV follows ParentID links one lookup at
 * a time, and GetRootCategoryID reads the first segment of ValuePath. Downward,
 * GetSubCategoriesIDs loads every active category once and recurses over that list in memory, and
 * GetCategoriesListForFilter builds on it. Several methods catch and rethrow exceptions, so
 * callers still receive them. DeleteCategory instead catches any exception and returns 0.
 */
using Core.BL;
using Core.DL;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class CategoryManager
    {
        Database db = null;
        public int Count
        {
            get { return db.CategoryCount; }
        }
        public CategoryManager(Database database)
        {
            db = database;
        }
        public int SaveCategory(Category category)
        {
            return db.SaveRow(category);
        }

        public async Task<int> SaveCategoriesAsync(List<Category> categories)
        {
            return await Task.Factory.StartNew<int>(() =>
            {
                return db.SaveRows<Category>(categories);
            });
        }
        /// <summary>
        /// An empty status skips the check. Otherwise, a found category whose Status differs from
        /// the argument is replaced by null.
        /// </summary>
        public Category GetCategoryByCategoryID(int CategoryID, string status = "")
        {
            Category c = db.GetCategoryByCategoryID(CategoryID);
            if (!string.IsNullOrEmpty(status) && c != null && !c.Status.Equals(status))
                c = null;
            return c;
        }
        /// <summary>
        /// Sets Status "D" and saves the category instead of removing the row. Any exception,
        /// including one for a missing ID, gives 0.
        /// </summary>
        public int DeleteCategory(int CategoryID)
        {
            int retVal = 0;
            try
            {
                Category category = GetCategoryByCategoryID(CategoryID, "");

                category.Status = "D";

                retVal = db.SaveRow(category);
            }
            catch (Exception) { }
            return retVal;
        }
        public async Task<List<Category>> GetCategoriesActive()
        {
            return await Task.Factory.StartNew<List<Category>>(() =>
            {
                return db.GetCategoriesActive();
            });
        }
        public async Task<List<Category>> GetCategoriesAsync()
        {
            return await Task.Factory.StartNew<List<Category>>(() =>
            {
                return db.GetCategories().Where(s => s.Status == "A").ToList();
            });
        }
        public async Task<List<Category>> GetCategoriesWithAssetsAsync()
        {
            return await Task.Factory.StartNew<List<Category>>(() =>
            {
                return db.getCategoriesWithAssets();
            });
        }
        /// <summary>
        /// Returns the category followed by each ancestor, nearest first. Category 7 with parent 3,
        /// whose own ParentID is 0 or null, gives [7, 3]. The loop stops when ParentID is not above
        /// 0 or the parent is not found. Each parent ID is added before it is looked up, so a
        /// missing parent still appears in the list. An unknown starting ID gives an empty list.
        /// </summary>
        public List<int> GetCategoriesCSV(int categoryID)
        {
            List<int> retVal = new List<int>();
            Category c = GetCategoryByCategoryID(categoryID, "");
            if (c != null)
            {
                retVal.Add(c.CategoryID);
                while (c != null && c.ParentID > 0)
                {
                    retVal.Add(c.ParentID.GetIntValue(-1));
                    c = GetCategoryByCategoryID(c.ParentID.GetIntValue(-1), "");
                }
            }
            return retVal;
        }
        /// <summary>
        /// Counts children of every status, unlike the subcategory walk, which keeps only Status
        /// "A".
        /// </summary>
        public bool HasChildren(int ParentID)
        {
            bool retVal = false;
            List<Category> CategoryList = db.GetCategoriesByParentID(ParentID).Select(s => s).ToList();
            if (CategoryList.Count > 0)
                retVal = true;
            return retVal;
        }
        /// <summary>
        /// Puts ParentID first even if it is inactive or absent, then appends active descendants
        /// depth first. Root 1 with children 2 and 4, and 3 under 2, gives [1, 2, 3, 4].
        /// </summary>
        public async Task<List<int>> GetSubCategoriesIDs(int ParentID)
        {
            List<int> categoryIDs = new List<int>();
            try
            {
                categoryIDs.Add(ParentID);
                List<Category> allCategories = await Task.Factory.StartNew<List<Category>>(() =>
                {
                    return db.GetCategories().Where(s => s.Status == "A").ToList();
                });

                categoryIDs.AddRange(GetSubCategoriesRecursive(allCategories, ParentID));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return categoryIDs;
        }
        public async Task<List<Category>> GetCategoriesByParentID(int ParentID)
        {
            return await Task.Factory.StartNew<List<Category>>(() =>
            {
                return db.GetCategoriesByParentID(ParentID);
            });
        }
        /// <summary>
        /// Scans the whole list at each level and adds each child before its own descendants.
        /// </summary>
        private List<int> GetSubCategoriesRecursive(List<Category> allCategories, int parentID)
        {
            List<int> subCategoryIDs = new List<int>();

            // Get all subcategories for the given parent ID
            foreach (var subCategory in allCategories.Where(s => s.ParentID != null && s.ParentID == parentID && s.Status == "A").ToList())
            {
                subCategoryIDs.Add(subCategory.CategoryID);
                subCategoryIDs.AddRange(GetSubCategoriesRecursive(allCategories, subCategory.CategoryID));
            }

            return subCategoryIDs;
        }
        public string GetCategoryName(int CategoryID)
        {
            string retVal = string.Empty;
            try
            {
                Category c = GetCategoryByCategoryID(CategoryID, "");
                if (c != null)
                {
                    retVal = c.ShortDescription;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retVal;
        }
        public List<Category> getCategoriesWithAssets()
        {
            return db.getCategoriesWithAssets();
        }
        /// <summary>
        /// Takes the text before the first '/' in ValuePath, so a path "4/9/15" gives the root 4.
        /// An unknown category gives 0.
        /// </summary>
        public int GetRootCategoryID(int CategoryID)
        {
            int retVal = 0;
            try
            {
                Category category = GetCategoryByCategoryID(CategoryID, "");
                if (category != null)
                {
                    retVal = category.ValuePath.Split('/')[0].GetIntValue(-1);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retVal;
        }
        /// <summary>
        /// Looks up the ID that GetRootCategoryID yields, which is 0 for an unknown category. The
        /// new Category assigned first is replaced by that lookup's result.
        /// </summary>
        public Category GetRootCategory(int CategoryID)
        {
            Category retVal = new Category();
            try
            {
                retVal = GetCategoryByCategoryID(GetRootCategoryID(CategoryID), "");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retVal;
        }
        /// <summary>
        /// True when the database reports at least one active item in this exact category.
        /// Subcategories are not checked.
        /// </summary>
        public bool HasAssets(int CategoryID)
        {
            bool hasAssets = false;
            try
            {
                if (db.GetItemsActiveByCategoryID(CategoryID).Count > 0)
                    hasAssets = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return hasAssets;
        }
        /// <summary>
        /// A null or empty selection gives an empty list. With includeSubCategories, each selected
        /// ID is expanded in turn through GetSubCategoriesIDs, with one database load per ID.
        /// Overlapping trees are merged by Distinct, which keeps first occurrences in order.
        /// </summary>
        public async Task<List<int>> GetCategoriesListForFilter(List<int> selectedCategoryIDs, bool includeSubCategories)
        {
            List<int> categoryIDsList = new List<int>();
            try
            {
                if (selectedCategoryIDs != null && selectedCategoryIDs.Count > 0)
                {
                    if (includeSubCategories)
                    {
                        foreach (int cid in selectedCategoryIDs)
                        {
                            categoryIDsList.AddRange(await GetSubCategoriesIDs(cid));
                        }
                    }
                    else
                    {
                        categoryIDsList.AddRange(selectedCategoryIDs);
                    }
                    categoryIDsList = categoryIDsList.Distinct().ToList();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return categoryIDsList;
        }
    }
}
