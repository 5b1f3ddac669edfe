/*
 * Binds the core operations-on-items manager to the app-wide Database from MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyOperationOnItemsManager : Core.DAL.OperationOnItemsManager
    {
        public MyOperationOnItemsManager() : base(MyDBConnection.database)
        {
        }
    }
}
