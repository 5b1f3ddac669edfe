/*
 * Binds the core modules manager to the shared Database held by MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyModulesManager : Core.DAL.ModulesManager
    {
        public MyModulesManager() : base(MyDBConnection.database)
        {
        }
    }
}
