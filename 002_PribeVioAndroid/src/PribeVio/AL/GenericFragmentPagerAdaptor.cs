/*
 * Builds a ViewPager's pages from view factories registered with AddFragmentView, in the order
 * added. It also keeps the pager and the action bar's tabs in step both ways: selecting a page
 * selects the tab at the same index, and selecting a tab shows the page at the tab's index. Tabs
 * must therefore be added in the same order as the pages.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;

namespace PribeVio.AL
{
    /// <summary>
    /// Pages of a ViewPager, each made by a function that inflates its view
    /// </summary>
    public class GenericFragmentPagerAdaptor : FragmentPagerAdapter
    {
        /// <summary>
        /// A factory's index in this list is its page position.
        /// </summary>
        private List<Func<LayoutInflater, ViewGroup, Bundle, View>> _fragmentViews = new List<Func<LayoutInflater, ViewGroup, Bundle, View>>();

        public GenericFragmentPagerAdaptor(Android.Support.V4.App.FragmentManager fm) : base(fm)
        {
        }

        public override int Count
        {
            get { return _fragmentViews.Count; }
        }

        /// <summary>
        /// Each call wraps the factory in a new fragment, and the factory builds the view each time
        /// that fragment's OnCreateView runs.
        /// </summary>
        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            return new GenericViewPagerFragment(_fragmentViews[position]);
        }

        public void AddFragmentView(Func<LayoutInflater, ViewGroup, Bundle, View> makeView)
        {
            _fragmentViews.Add(makeView);
        }

        private class GenericViewPagerFragment : Android.Support.V4.App.Fragment
        {
            private Func<LayoutInflater, ViewGroup, Bundle, View> _makeView;

            public GenericViewPagerFragment(Func<LayoutInflater, ViewGroup, Bundle, View> makeView)
            {
                _makeView = makeView;
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                return _makeView(inflater, container, savedInstanceState);
            }
        }
    }

    /// <summary>
    /// Selects the action bar's tab of the page the user moved to
    /// </summary>
    public class ViewPageListenerForActionBar : ViewPager.SimpleOnPageChangeListener
    {
        private ActionBar _bar;

        public ViewPageListenerForActionBar(ActionBar bar)
        {
            _bar = bar;
        }

        public override void OnPageSelected(int position)
        {
            _bar.SetSelectedNavigationItem(position);
        }
    }

    public static class ViewPagerExtensions
    {
        /// <summary>
        /// An action bar tab that shows its page of the pager when selected
        /// </summary>
        public static ActionBar.Tab GetViewPageTab(this ViewPager viewPager, ActionBar actionBar, string name)
        {
            var tab = actionBar.NewTab();
            tab.SetText(name);
            // Uses the bar's selected index rather than this tab object, so the page shown is the
            // one at the tab's position; smooth scrolling is off.
            tab.TabSelected += (o, e) => viewPager.SetCurrentItem(actionBar.SelectedNavigationIndex, false);
            return tab;
        }
    }
}
