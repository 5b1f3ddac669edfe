/*
 * Binds the core operations manager to the app-wide Database in MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyOperationsManager : Core.DAL.OperationsManager
    {
        public MyOperationsManager() : base(MyDBConnection.database)
        {
        }
    }
}
