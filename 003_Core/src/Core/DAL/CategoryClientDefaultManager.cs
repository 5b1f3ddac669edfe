/*
 * Manages per-category client defaults through the Database object passed in, and turns a
 * category's default row into a set of default operation IDs. Lookups load all default rows and
 * filter them by client or by category. The category lookup backs both GetDefaultOpIDsByCategoryID
 * and CountDefaultOperations. Both read the same three sources: the certification ID, the
 * inspection ID and the slash-separated DefaultOpIDValuePath.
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
    public class CategoryClientDefaultManager
    {
        Database db = null;

        public int Count
        {
            get { return db.CategoryClientDefaultCount; }
        }

        public CategoryClientDefaultManager(Database database)
        {
            db = database;
        }
        public int SaveCategoryClientDefault(CategoryClientDefault categoryClientDefault)
        {
            return db.SaveRow(categoryClientDefault);
        }
        public async Task<int> SaveCategoryClientDefaultsAllAsync(IEnumerable<CategoryClientDefault> categoryClientDefaults)
        {
            return await Task.Factory.StartNew<int>(() =>
            {
                return db.SaveRows<CategoryClientDefault>(categoryClientDefaults);
            });
        }
        public CategoryClientDefault GetCategoryClientDefaultByID(int CategoryClientDefaultsID)
        {
            return db.GetCategoryClientDefaultByID(CategoryClientDefaultsID);
        }

        /// <summary>
        /// Marks the row with Status "D" and saves it rather than removing it. Any exception, such
        /// as one from a missing ID, is caught and 0 is returned.
        /// </summary>
        public int DeleteCategoryClientDefaults(int CategoryClientDefaultsID)
        {
            int retVal = 0;
            try
            {
                CategoryClientDefault categoryClientDefaults = GetCategoryClientDefaultByID(CategoryClientDefaultsID);

                categoryClientDefaults.Status = "D";

                retVal = db.SaveRow(categoryClientDefaults);
            }
            catch (Exception) { }
            return retVal;
        }
        /// <summary>
        /// Rows are matched on ClientUID alone, whatever their Status.
        /// </summary>
        public async Task<List<CategoryClientDefault>> GetCategoryClientDefaultsByClientIDAsync(int ClientUID)
        {
            return await Task.Factory.StartNew<List<CategoryClientDefault>>(() =>
            {
                return db.GetCategoryClientDefaults().Where(s => s.ClientUID == ClientUID).ToList();
            });
        }

        /// <summary>
        /// Returns the first row for the category, or null when none matches. Later rows for the
        /// same category are ignored.
        /// </summary>
        public CategoryClientDefault GetCategoryClientDefaultsByCategoryID(int CategoryID)
        {
            return db.GetCategoryClientDefaults().Where(s => s.CategoryID == CategoryID).FirstOrDefault();
        }

        /// <summary>
        /// Collects the certification ID, the inspection ID and each path segment, then removes
        /// duplicates while keeping first order. Certification 5, inspection 8 and path "5/12" give
        /// [5, 8, 12]. A missing row gives an empty list.
        /// </summary>
        public List<int> GetDefaultOpIDsByCategoryID(int CategoryID)
        {
            List<int> OpIDs = new List<int>();
            CategoryClientDefault opIDs = GetCategoryClientDefaultsByCategoryID(CategoryID);
            if (opIDs != null)
            {
                if (opIDs.DefaultCertificationOpID.HasValue)
                {
                    OpIDs.Add(opIDs.DefaultCertificationOpID.GetIntValue(-1));
                }
                if (opIDs.DefaultInspectionOpID.HasValue)
                {
                    OpIDs.Add(opIDs.DefaultInspectionOpID.GetIntValue(-1));
                }
                if(!string.IsNullOrEmpty(opIDs.DefaultOpIDValuePath))
                {
                    int[] a = opIDs.DefaultOpIDValuePath.Split('/').Select(x => x.Trim().GetIntValue(-1)).ToArray();
                    OpIDs.AddRange(a);
                }
            }
            OpIDs = OpIDs.Distinct().ToList();
            return OpIDs;
        }

        /// <summary>
        /// Counts without removing duplicates, so the example above gives 1 + 1 + 2 = 4, while
        /// GetDefaultOpIDsByCategoryID returns three IDs. Every split segment counts, empty ones
        /// included, and a missing row gives 0.
        /// </summary>
        public int CountDefaultOperations(int CategoryID)
        {
            int Count = 0;
            CategoryClientDefault opIDs = GetCategoryClientDefaultsByCategoryID(CategoryID);
            if (opIDs == null)
            {
                return Count;
            }
            if (opIDs.DefaultCertificationOpID.HasValue)
            {
                Count += 1;
            }
            if (opIDs.DefaultInspectionOpID.HasValue)
            {
                Count += 1;
            }
            if (!string.IsNullOrEmpty(opIDs.DefaultOpIDValuePath))
            {
                string[] a = opIDs.DefaultOpIDValuePath.Split('/');
                Count += a.Length;
            }
            return Count;
        }
    }
}
