/*
 * Binds the core location manager to the shared Database from MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyLocationManager : Core.DAL.LocationManager
    {
        public MyLocationManager() : base(MyDBConnection.database)
        {
        }
    }
}
