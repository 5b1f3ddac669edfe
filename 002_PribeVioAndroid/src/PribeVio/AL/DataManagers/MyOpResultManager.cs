/*
 * Binds the core operation result manager to the shared Database held in MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyOpResultManager : Core.DAL.OpResultManager
    {
        public MyOpResultManager() 
            : base(MyDBConnection.database)
        {
        }
    }
}
