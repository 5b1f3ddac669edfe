/*
 * Binds the core item attributes manager to the app-wide Database from MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyItemAttributesManager : Core.DAL.ItemAttributesManager
    {
        public MyItemAttributesManager() : base(MyDBConnection.database)
        {
        }
    }
}
