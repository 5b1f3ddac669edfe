using System.Globalization;
using System.Threading.Tasks;

using Android.Content;
using Android.Locations;
using Core.BL;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL
{
    /// <summary>
    /// A screen that stamps what it saves with the device's GPS position
    /// </summary>
    public abstract class LocationActivity : PribeVioActivity
    {
        protected const string NO_COORDS = "";

        /// <summary>
        /// The last known position as "latitude,longitude", or NO_COORDS when the device has no fix
        /// </summary>
        protected string getGpsCoordinates()
        {
            // This reads the GPS provider's cached fix and asks for no new one, so the position
            // can be old, or null when there has never been a fix.
            var loc = ((LocationManager)GetSystemService(Context.LocationService)).GetLastKnownLocation(LocationManager.GpsProvider);
            // The invariant culture keeps '.' as the decimal mark, so the comma between the two
            // numbers stays unambiguous, e.g. "51.5,-0.12".
            return loc == null ? NO_COORDS : string.Format(CultureInfo.InvariantCulture, "{0},{1}", loc.Latitude, loc.Longitude);
        }

        /// <summary>
        /// Stores the position on the asset; false when the asset could not be saved
        /// </summary>
        protected async Task<bool> updateItemGpsLocation(int itemUID, string coords)
        {
            MyItemManager im = new MyItemManager();
            CompleteItem ci = im.GetItemByItemUID(itemUID);
            if (ci == null || ci.Item == null)
            {
                return false;
            }
            ci.Item.GpsCoordinates = coords;
            // Success requires SaveItem to return exactly 1; any other count is reported as false.
            return await im.SaveItem(ci) == 1;
        }
    }
}
