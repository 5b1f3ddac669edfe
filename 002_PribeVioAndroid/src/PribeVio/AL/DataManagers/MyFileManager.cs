/*
 * Binds the core file manager to the shared Database held in MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyFileManager : Core.DAL.FileManager
    {
        public MyFileManager() 
            : base(MyDBConnection.database)
        {
        }
    }
}
