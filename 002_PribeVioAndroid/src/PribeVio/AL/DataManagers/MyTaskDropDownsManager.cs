/*
 * Binds the core task drop-downs manager to the shared Database held by MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyTaskDropDownsManager : Core.DAL.TaskDropDownsManager
    {
        public MyTaskDropDownsManager() : base(MyDBConnection.database)
        {
        }
    }
}
