/*
 * Binds the core item manager to MyDBConnection's shared Database.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyItemManager : Core.DAL.ItemManager
    {
        public MyItemManager() : base(MyDBConnection.database)
        {
        }
    }
}
