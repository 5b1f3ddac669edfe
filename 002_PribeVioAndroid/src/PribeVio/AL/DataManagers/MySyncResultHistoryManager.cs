/*
 * Binds the core sync result history manager to MyDBConnection's shared Database.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MySyncResultHistoryManager : Core.DAL.SyncResultHistoryManager
    {
        public MySyncResultHistoryManager() : base(MyDBConnection.database)
        {
        }
    }
}
