/*
 * Reads, through the shared Database object passed to its constructor, the client visibility rows
 * for category attributes that belong to one category ID.
 */
using System.Collections.Generic;
using Core.BL;
using Core.DL;
using Newtonsoft.Json;

namespace Core.DAL
{
    public class CategoriesAttributesClientsVisibilityManager
    {
        Database db = null;
        public CategoriesAttributesClientsVisibilityManager(Database database)
        {
            db = database;
        }
        public List<CategoriesAttributesClientsVisibility> GetCatsAttribsVisibilityByCategoryID(int CategoryID)
        {
            return db.GetAllCatsAttribsClientsVisibilityByCategoryID(CategoryID);
        }
    }
}
