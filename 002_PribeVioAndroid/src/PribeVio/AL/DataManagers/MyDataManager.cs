/*
 * Binds the core data manager to the shared Database held by MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyDataManager : Core.DAL.DataManager
    {
        public MyDataManager() : base(MyDBConnection.database)
        {
        }
    }
}
