/*
 * Android activity that shows a navigation drawer next to a view pager. OnCreate inflates the
 * layout, fills the drawer list, attaches the drawer toggle to both the drawer layout and the
 * action bar, and gives the pager an adapter with one added page view. The toggle is only created
 * in OnCreate, and the configuration, menu and post-create callbacks all use it.
 */
namespace PribeVio.Screens
{
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.OS;
    using Android.Runtime;
    using Android.Support.V4.App;
    using Android.Support.V4.Widget;
    using Android.Util;
    using Android.Views;
    using Android.Widget;

    using PribeVio.AL;
    using static PribeVio.AL.IC_Common_Android;

    [Activity(Label = "Template")]
    public class act_template : FragmentActivity
    {
        private string[] _drawerTitles;
        private DrawerLayout _drawerLayout;
        private ListView _drawerList;
        private ActionBarDrawerToggle _drawerToggle;
        /// <summary>
        /// Set inside the page factory, so it stays null until that factory runs and then holds the
        /// last view it inflated.
        /// </summary>
        private View _pageView;

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // Forwarded so the toggle can refresh its indicator after a change such as rotation.
            _drawerToggle.OnConfigurationChanged(newConfig);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The toggle handles the home button tap that opens or closes the drawer; any other
            // item goes on to the base handler.
            if (_drawerToggle.OnOptionsItemSelected(item))
            {
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            // Set our view from the template layout resource
            SetContentView(Resource.Layout.ic_template);

            // Get Drawer's && Handler
            _drawerLayout = FindViewById<DrawerLayout>(Resource.Id.ic_template_drawerLayout);
            _drawerList = FindViewById<ListView>(Resource.Id.ic_template_drawerList);

            _drawerList.Adapter = new IC_DrawerAdapter(this);

            // Enable ActionBar
            ActionBar.SetDisplayHomeAsUpEnabled(true);
            ActionBar.SetHomeButtonEnabled(true);

            // Create our DrawerToggle
            _drawerToggle = new IC_ActionBarDrawerToggle(this, _drawerLayout);
            // As listener, the toggle keeps the action-bar indicator in step with the drawer
            // opening and closing.
            _drawerLayout.SetDrawerListener(_drawerToggle);

            //set the page adapter
            var ViewPager = FindViewById<Android.Support.V4.View.ViewPager>(Resource.Id.ic_tag_view_pager);
            var adapter = new PribeVio.AL.GenericFragmentPagerAdaptor(SupportFragmentManager);

            //add fragment items
            adapter.AddFragmentView((i, v, b) => {
                // attachToRoot is false so the returned view is not added to the container here.
                var view = i.Inflate(Resource.Layout.ic_template_view, v, false);
                _pageView = view;
                return view;
            });
            
            ViewPager.Adapter = adapter;

        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            // Runs after state restore, so the indicator matches a drawer that was restored open.
            _drawerToggle.SyncState();
        }

    }
}
