/*
 * Binds the core item files manager to the shared Database in MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyItemFilesManager : Core.DAL.ItemFilesManager
    {
        public MyItemFilesManager() : base(MyDBConnection.database)
        {
        }
    }
}
