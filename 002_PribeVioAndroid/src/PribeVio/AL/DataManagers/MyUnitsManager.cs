/*
 * Binds the core units manager to the app-wide Database in MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyUnitsManager : Core.DAL.UnitsManager
    {
        public MyUnitsManager() 
            : base(MyDBConnection.database)
        {
        }
    }
}
