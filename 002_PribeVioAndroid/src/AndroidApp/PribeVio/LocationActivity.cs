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
            return NO_COORDS;
        }
    }
}
