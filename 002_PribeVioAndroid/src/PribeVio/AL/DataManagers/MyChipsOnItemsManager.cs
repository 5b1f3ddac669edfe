/*
 * Binds the core chips-on-items manager to the app-wide MyDBConnection Database.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyChipsOnItemsManager : Core.DAL.ChipsOnItemsManager
    {
        public MyChipsOnItemsManager() : base(MyDBConnection.database)
        {
        }
    }
}
