/*
 * Binds the core client manager to the shared Database held in MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyClientManager : Core.DAL.ClientManager
    {
        public MyClientManager() : base(MyDBConnection.database)
        {
        }
    }
}
