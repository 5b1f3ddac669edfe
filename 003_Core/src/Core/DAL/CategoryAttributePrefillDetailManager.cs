/*
 * Exposes only the row count of category attribute prefill details, read from the Database object
 * given at construction.
 */
using Core.BL;
using Core.DL;
using Newtonsoft.Json;

namespace Core.DAL
{
    public class CategoryAttributePrefillDetailManager
    {
        Database db = null;

        public int Count
        {
            get { return db.CategoryAttributePrefillDetailCount; }
        }

        public CategoryAttributePrefillDetailManager(Database database)
        {
            db = database;
        }
    }
}
