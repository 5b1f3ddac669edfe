/*
 * Binds the core chip manager to MyDBConnection's shared Database.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyChipManager : Core.DAL.ChipManager
    {
        public MyChipManager() : base(MyDBConnection.database)
        {
        }
    }
}
