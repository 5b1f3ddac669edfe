/*
 * Binds the core model manager to the app-wide Database in MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyModelManager : Core.DAL.ModelManager
    {
        public MyModelManager() : base(MyDBConnection.database)
        {
        }
    }
}
