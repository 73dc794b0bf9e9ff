/*
 * Hosts the exam tabs in a ViewPager2 with a TabLayout whose labels come from
 * ExamPagerAdapter.TabTitles. The pager adapter and tab mediator are rebuilt on every start.
 * selectedTab carries the visible page across these rebuilds: it is captured on pause, kept in
 * instance state, and restored in OnCreate before OnStart uses it.
 */
using System;
using Android.OS;
using Android.Views;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.Tabs;
using Wilma.Droid.Adapters;

namespace Wilma.Droid.Fragments
{
    public class ExamPagerFragment : WilmaFragment
    {
        private ExamPagerAdapter mAdapter;
        private ViewPager2 mViewPager;
        private TabLayout mTabLayout;
        private int selectedTab = 0; //the index of the tab to select by default when the mAdapter is recreated (e.g: after changing the person role)

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
            if(savedInstanceState != null)
            {
                // A missing key yields 0, the first tab.
                selectedTab = savedInstanceState.GetInt("selectedTab");
            }

            LogScreen("ExamPagerFragment");
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View rootView = inflater.Inflate(Resource.Layout.fragment_pager_exams, container, false);

            mViewPager = rootView.FindViewById<ViewPager2>(Resource.Id.viewpager);
            mTabLayout = rootView.FindViewById<TabLayout>(Resource.Id.tablayout);

            return rootView;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            if (mViewPager != null)
            {
                // Saves the live pager position, which can be newer than selectedTab.
                outState.PutInt("selectedTab", mViewPager.CurrentItem);
            }
            base.OnSaveInstanceState(outState);
        }

        public override void OnPause()
        {
            // Captured so that the next OnStart, which builds a fresh adapter, reopens the same
            // page.
            selectedTab = mViewPager.CurrentItem;
            base.OnPause();
        }

        /// <summary>
        /// Called when the fragment is visible.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();

            ToolbarTextResource = "ToolbarTitleExams";

            mAdapter = new ExamPagerAdapter(this);
            mViewPager.Adapter = mAdapter;
            // Passing false jumps to the page without a scroll animation.
            mViewPager.SetCurrentItem(selectedTab, false);

            // The mediator is attached after the adapter is set, so it can create one tab per
            // adapter page.
            TabLayoutMediator tabLayoutMediator = new TabLayoutMediator(mTabLayout, mViewPager, new TabMediatorStrategy());
            tabLayoutMediator.Attach();
        }

        private class TabMediatorStrategy : Java.Lang.Object, TabLayoutMediator.ITabConfigurationStrategy
        {
            public void OnConfigureTab(TabLayout.Tab tab, int position)
            {
                // position indexes TabTitles directly, so the title list must have an entry for
                // each page.
                tab.SetText(ExamPagerAdapter.TabTitles[position]);          
            }
        }
    }
}
