/*
 * Binds the core prefills files manager to the shared Database held in MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyPrefillsFilesManager : Core.DAL.PrefillsFilesManager
    {
        public MyPrefillsFilesManager() : base(MyDBConnection.database)
        {
        }
    }
}
