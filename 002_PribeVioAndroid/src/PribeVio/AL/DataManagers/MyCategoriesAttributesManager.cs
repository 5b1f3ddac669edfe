/*
 * Binds the core categories-attributes manager to the app-wide Database in MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyCategoriesAttributesManager : Core.DAL.CategoriesAttributesManager
    {
        public MyCategoriesAttributesManager() : base(MyDBConnection.database)
        {
        }
    }
}
