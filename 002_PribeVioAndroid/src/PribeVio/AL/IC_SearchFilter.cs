/*
 * Binds each SearchFilter constructor to MyDBConnection.database.
 */
using Core.BL;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL
{
    /// <summary>
    /// The asset search filter over the app's own database
    /// </summary>
    public class IC_SearchFilter : SearchFilter
    {
        public enum CreateFlag
        {
            USE_DEFAULTS
        }

        public IC_SearchFilter()
            : base(MyDBConnection.database, true)
        {
        }

        /// <summary>
        /// The flag's value is not read; it only selects the base constructor without the extra
        /// true argument that the parameterless one passes.
        /// </summary>
        public IC_SearchFilter(CreateFlag flag)
            : base(MyDBConnection.database)
        {
        }

        public IC_SearchFilter(string AssetSerialNumber, string Status)
            : base(MyDBConnection.database, AssetSerialNumber, Status)
        {
        }
    }
}
