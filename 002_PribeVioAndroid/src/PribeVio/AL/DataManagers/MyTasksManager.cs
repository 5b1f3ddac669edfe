/*
 * Binds the core tasks manager to the app-wide Database from MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyTasksManager : Core.DAL.TasksManager
    {
        public MyTasksManager() 
            : base(MyDBConnection.database)
        {
            
        }
    }
}
