/*
 * Hosts the past, current and future group tabs in a ViewPager2, labelling the tabs with localized
 * titles. selectedItem starts at 1, so the current-groups tab opens first. It is updated on pause,
 * saved in instance state and restored in OnCreate. The pager adapter and tab mediator are
 * recreated on each start, which jumps without animation to selectedItem.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.Tabs;
using Wilma.Droid.Adapters;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid.Fragments
{
    public class GroupPagerFragment : WilmaFragment
    {
        private ViewPager2 mViewPager;
        private GroupPagerAdapter mAdapter;
        private TabLayout mTabLayout;
        private int selectedItem = 1; //the index of the tab to select by default when the mAdapter is recreated (e.g: after changing the person role)

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (savedInstanceState != null)
            {
                // Restored before OnStart reads it; the key is always written by
                // OnSaveInstanceState.
                selectedItem = savedInstanceState.GetInt("selectedItem");
            }


            LogScreen("GroupPagerFragment");
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View rootView = inflater.Inflate(Resource.Layout.fragment_groups_pager, container, false);

            mViewPager = rootView.FindViewById<ViewPager2>(Resource.Id.viewpager);
            mTabLayout = rootView.FindViewById<TabLayout>(Resource.Id.tablayout);

            return rootView;
        }

        /// <summary>
        /// Called when the fragment is visible.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();

            ToolbarTextResource = "ToolbarTitleGroups";

            mAdapter = new GroupPagerAdapter(this);
            mViewPager.Adapter = mAdapter;
            // Passing false jumps to the page without a scroll animation.
            mViewPager.SetCurrentItem(selectedItem, false);

            TabLayoutMediator tabLayoutMediator = new TabLayoutMediator(mTabLayout, mViewPager, new TabMediatorStrategy());
            tabLayoutMediator.Attach();
        }

        public override void OnPause()
        {
            // Captured so that the next OnStart, which builds a fresh adapter, reopens the same
            // page.
            selectedItem = mViewPager.CurrentItem;
            base.OnPause();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            // Saves the value captured at the last pause, or the default 1 if there has been no
            // pause yet, rather than the live pager position.
            outState.PutInt("selectedItem", selectedItem);
            base.OnSaveInstanceState(outState);
        }

        private class TabMediatorStrategy : Java.Lang.Object, TabLayoutMediator.ITabConfigurationStrategy
        {
            /// <summary>
            /// Index 1 is the current-groups title, which matches the default selectedItem; the
            /// list order must follow the page order.
            /// </summary>
            List<string> tabTitles = new List<string> { 
                LocalizationHelper.GetLocalizedText("GroupsTitlePast"), 
                LocalizationHelper.GetLocalizedText("GroupsTitleCurrent"), 
                LocalizationHelper.GetLocalizedText("GroupsTitleFuture"),
            };

            public void OnConfigureTab(TabLayout.Tab tab, int position)
            {
                tab.SetText(tabTitles[position]);
            }
        }
    }
}
