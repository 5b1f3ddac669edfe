/*
 * Binds the core user category permissions manager to the shared Database held by MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyUserCategoryPermissionsManager : Core.DAL.UserCategoryPermissionsManager
    {
        public MyUserCategoryPermissionsManager() : base(MyDBConnection.database)
        {
        }
    }
}
