/*
 * Binds the core configuration manager to the shared Database held by MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyConfigManager : Core.DAL.ConfigManager
    {
        public MyConfigManager() 
            : base(MyDBConnection.database)
        {
        }
    }
}
