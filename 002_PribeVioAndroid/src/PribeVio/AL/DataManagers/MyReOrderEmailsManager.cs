/*
 * Binds the core re-order emails manager to the app-wide Database from MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyReOrderEmailsManager : Core.DAL.ReOrderEmailsManager
    {
        public MyReOrderEmailsManager() : base(MyDBConnection.database)
        {
        }
    }
}
