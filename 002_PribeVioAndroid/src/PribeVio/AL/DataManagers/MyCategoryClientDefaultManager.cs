/*
 * Binds the core category client default manager to the app-wide MyDBConnection Database.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyCategoryClientDefaultManager : Core.DAL.CategoryClientDefaultManager
    {
        public MyCategoryClientDefaultManager()
            : base(MyDBConnection.database)
        {
        }
    }
}
