/*
 * Binds the core operation result details manager to MyDBConnection's shared Database.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyOpResultDetailsManager : Core.DAL.OpResultDetailsManager
    {
        public MyOpResultDetailsManager() : base(MyDBConnection.database)
        {
        }
    }
}
