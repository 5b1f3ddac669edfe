/*
 * Binds the core employees manager to the app-wide Database from MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyEmployeesManager : Core.DAL.EmployeesManager
    {
        public MyEmployeesManager() : base(MyDBConnection.database)
        {
        }
    }
}
