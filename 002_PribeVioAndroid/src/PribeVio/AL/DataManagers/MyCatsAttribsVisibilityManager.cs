/*
 * Binds the core categories-attributes-clients visibility manager to MyDBConnection's shared
 * Database.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyCatsAttribsVisibilityManager : Core.DAL.CategoriesAttributesClientsVisibilityManager
    {
        public MyCatsAttribsVisibilityManager() : base(MyDBConnection.database)
        {
        }
    }
}
