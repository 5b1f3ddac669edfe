using Android.App;
using Android.Support.V4.Widget;

namespace PribeVio.AL
{
    /// <summary>
    /// Opens and closes a screen's navigation drawer from the action bar's home icon
    /// </summary>
    public class IC_ActionBarDrawerToggle : Android.Support.V4.App.ActionBarDrawerToggle
    {
        /// <summary>
        /// The two string resources are the accessibility descriptions announced when the drawer
        /// opens and closes.
        /// </summary>
        public IC_ActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout)
            : base(activity, drawerLayout, Resource.Drawable.ic_drawer, Resource.String.drawer_open, Resource.String.drawer_close)
        {
        }
    }
}
