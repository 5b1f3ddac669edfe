/*
 * Binds the core operation tasks manager to the shared Database held by MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyOperationTasksManager : Core.DAL.OperationTasksManager
    {
        public MyOperationTasksManager() : base(MyDBConnection.database)
        {
        }
    }
}
