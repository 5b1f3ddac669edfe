/*
 * Binds the core category manager to the shared Database held by MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyCategoryManager : Core.DAL.CategoryManager
    {
        public MyCategoryManager() : base(MyDBConnection.database)
        {
        }
    }
}
