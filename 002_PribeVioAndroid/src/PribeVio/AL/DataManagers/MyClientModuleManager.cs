/*
 * Binds the core client module manager to the shared Database from MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyClientModuleManager : Core.DAL.ClientModuleManager
    {
        public MyClientModuleManager() : base(MyDBConnection.database)
        {
        }
    }
}
