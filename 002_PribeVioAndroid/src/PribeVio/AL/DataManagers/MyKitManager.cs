/*
 * Binds the core kit manager to the app-wide Database held in MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyKitManager : Core.DAL.KitManager
    {
        public MyKitManager() 
            : base(MyDBConnection.database)
        {
        }
    }
}
