/*
 * Binds the core unit conversions manager to the shared Database held in MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyUnitConversionsManager : Core.DAL.UnitConversionsManager
    {
        public MyUnitConversionsManager() : base(MyDBConnection.database)
        {
        }
    }
}
