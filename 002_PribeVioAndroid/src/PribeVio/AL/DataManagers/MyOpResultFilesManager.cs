/*
 * Binds the core operation result files manager to the app-wide MyDBConnection Database.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{

    public class MyOpResultFilesManager : Core.DAL.OpResultFilesManager
    {
        public MyOpResultFilesManager()
            : base(MyDBConnection.database)
        {
        }
    }
}
