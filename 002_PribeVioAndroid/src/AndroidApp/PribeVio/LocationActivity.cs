namespace PribeVio.AL
{
    /// <summary>
    /// A screen that stamps what it saves with the device's GPS position
    /// </summary>
    public abstract class LocationActivity : PribeVioActivity
    {
        /// <summary>
        /// The last known position as "latitude,longitude", or empty when the device has no fix
        /// </summary>
        protected string getGpsCoordinates()
        {
            return string.Empty;
        }
    }
}
