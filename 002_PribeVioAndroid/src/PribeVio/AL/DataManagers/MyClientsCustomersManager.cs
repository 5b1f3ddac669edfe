/*
 * Binds the core clients-customers manager to the app-wide Database held in MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyClientsCustomersManager : Core.DAL.ClientsCustomersManager
    {
        public MyClientsCustomersManager() : base (MyDBConnection.database)
        {
        }
    }
}
