/*
 * Binds the core attribute manager to the app-wide Database from MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyAttributeManager : Core.DAL.AttributeManager
    {
        public MyAttributeManager() : base(MyDBConnection.database)
        {
        }
    }
}
