// Stand-in for the Android support library v4 (Android.Support.V4.*): FragmentActivity, pager fragments, the
// navigation drawer, ViewPager and the permission helpers (every permission is granted).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Host;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Activity
    {
        FragmentManager _supportFragmentManager;

        public FragmentManager SupportFragmentManager { get { return _supportFragmentManager ?? (_supportFragmentManager = new FragmentManager(this)); } }
        /// <summary>
        /// This is always null, so an object returned from OnRetainCustomNonConfigurationInstance
        /// never comes back; on Android it is returned after a configuration change.
        /// </summary>
        public Java.Lang.Object LastCustomNonConfigurationInstance { get { return null; } }
        public virtual Java.Lang.Object OnRetainCustomNonConfigurationInstance() { return null; }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal FragmentManager(Activity activity) { Activity = activity; }
        internal Activity Activity { get; }
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
        public Context Context { get { return Activity; } }
        public Android.Views.View View { get; internal set; }
        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
    }

    /// <summary>Pages of a ViewPager made from fragments (GetItem) whose views come from their OnCreateView.</summary>
    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        protected FragmentPagerAdapter(FragmentManager fm) { Manager = fm; }
        internal FragmentManager Manager { get; }
        public abstract Fragment GetItem(int position);

        internal override Android.Views.View MakePage(Android.Support.V4.View.ViewPager pager, int position)
        {
            Fragment f = GetItem(position);
            f.Activity = Manager.Activity;
            f.View = f.OnCreateView(LayoutInflater.From(f.Activity), pager, null);
            return f.View;
        }
    }

    public class ActionBarDrawerToggle : Java.Lang.Object, Android.Support.V4.Widget.DrawerLayout.IDrawerListener
    {
        public ActionBarDrawerToggle(Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes) { }
        /// <summary>
        /// This is true for the Home item but does not open or close the drawer; the support
        /// library's toggle also toggles the drawer.
        /// </summary>
        public bool OnOptionsItemSelected(IMenuItem item) { return item != null && item.ItemId == Android.Resource.Id.Home; }
        public void SyncState() { }
        public void OnConfigurationChanged(Configuration newConfig) { }
    }

    public class ActivityCompat : Android.Support.V4.Content.ContextCompat
    {
        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission) { return false; }

        /// <summary>Every permission is granted; the answer comes on the UI thread as on a device.</summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            Looper.Post(() => activity.OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Permission.Granted).ToArray()));
        }

        public interface IOnRequestPermissionsResultCallback
        {
            void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults);
        }
    }
}

namespace Android.Support.V4.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        public static Permission CheckSelfPermission(Context context, string permission) { return Permission.Granted; }
    }
}

namespace Android.Support.V4.Widget
{
    /// <summary>The navigation drawer; its drawer list is always reachable by the host.</summary>
    public class DrawerLayout : ViewGroup
    {
        public const int LockModeLockedClosed = 1;

        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// These three do nothing here; on Android they close the drawer, register the listener for
        /// drawer events and lock the drawer.
        /// </summary>
        public void CloseDrawer(int gravity) { }
        public void SetDrawerListener(IDrawerListener listener) { }
        public void SetDrawerLockMode(int lockMode) { }

        public interface IDrawerListener
        {
        }
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        internal abstract Android.Views.View MakePage(ViewPager pager, int position);
    }

    /// <summary>Shows one page at a time; makes the current page and its neighbours, as Android does.</summary>
    public class ViewPager : ViewGroup
    {
        readonly Dictionary<int, Android.Views.View> _pages = new Dictionary<int, Android.Views.View>();
        PagerAdapter _adapter;
        IOnPageChangeListener _listener;

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int CurrentItem { get; private set; }

        public PagerAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                _adapter = value;
                _pages.Clear();
                RemoveAllViews();
                CurrentItem = 0;
                Looper.Post(Populate);
            }
        }

        public void SetOnPageChangeListener(IOnPageChangeListener listener) { _listener = listener; }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            // An out-of-range item is ignored here, whereas Android's ViewPager clamps it to the
            // first or last page; only OnPageSelected is raised, never the scroll callbacks.
            if (item == CurrentItem || _adapter == null || item < 0 || item >= _adapter.Count)
                return;
            CurrentItem = item;
            Populate();
            if (_listener != null)
                _listener.OnPageSelected(item);
        }

        void Populate()
        {
            for (int i = CurrentItem - 1; _adapter != null && i <= CurrentItem + 1; i++)
                if (i >= 0 && i < _adapter.Count && !_pages.ContainsKey(i))
                {
                    Android.Views.View page = _adapter.MakePage(this, i);
                    _pages[i] = page;
                    if (page != null)
                        AddView(page);
                }
        }

        internal override bool ShowsChild(Android.Views.View child)
        {
            Android.Views.View current;
            return _pages.TryGetValue(CurrentItem, out current) && current == child;
        }

        public interface IOnPageChangeListener
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }

        public class SimpleOnPageChangeListener : Java.Lang.Object, IOnPageChangeListener
        {
            public virtual void OnPageScrollStateChanged(int state) { }
            public virtual void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels) { }
            public virtual void OnPageSelected(int position) { }
        }
    }
}
