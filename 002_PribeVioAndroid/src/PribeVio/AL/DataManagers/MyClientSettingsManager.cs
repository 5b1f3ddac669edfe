/*
 * Binds the core client settings manager to the app-wide Database in MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyClientSettingsManager : Core.DAL.ClientSettingsManager
    {
        public MyClientSettingsManager() : base(MyDBConnection.database)
        {
        }
    }
}
