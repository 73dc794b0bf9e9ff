/*
 * Shows one course group in swipeable tabs. On the first start a pager adapter is built from the
 * cached course, or from the server when nothing is cached. A TabLayoutMediator is then attached,
 * which takes each tab's title from the adapter. The selected tab is saved across re-creation and
 * restored once the adapter is set.
 */
using Android.OS;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.Tabs;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Adapters;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Activities;

/// <summary>
/// One course group in tabs (GroupDetailsPagerAdapter); the group id comes in the "itemid" extra.
/// </summary>
[Activity(Label = "@string/ToolbarTitleGroups")]
public class GroupActivity : WilmaActivity<IGroupDetailViewModel>
{
    private ViewPager2 mViewPager;
    private TabLayout mTabLayout;
    private GroupDetailsPagerAdapter mAdapter;
    private int mGroupId;
    private int mSelectedTab;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_group);
        InitToolbar(Resource.Id.toolbar, true, true);
        ToolbarTextResource = "ToolbarTitleGroups";

        mViewPager = FindViewById<ViewPager2>(Resource.Id.viewpager);
        mTabLayout = FindViewById<TabLayout>(Resource.Id.tablayout);
        mGroupId = Intent.GetIntExtra("itemid", 0);
        // Without saved state the first tab is shown.
        mSelectedTab = savedInstanceState?.GetInt("selectedTab") ?? 0;
        LogScreen(nameof(GroupActivity));
    }

    protected override void OnSaveInstanceState(Bundle outState)
    {
        // Taken from the pager, so a tab swiped to after the start is kept.
        outState.PutInt("selectedTab", mViewPager.CurrentItem);
        base.OnSaveInstanceState(outState);
    }

    /// <summary>
    /// The tabs are built once; each tab's fragment loads its own data on resume, so the cached
    /// course is enough here and the server is asked only when nothing is cached.
    /// </summary>
    protected override async void OnStart()
    {
        base.OnStart();
        // Later starts keep the tabs already built.
        if (mAdapter != null) return;
        try
        {
            var course = await ViewModel.GetGroupDetailsCache(mGroupId)
                ?? await FetchDataWithErrorHandling(() => ViewModel.GetGroupDetailsAsync(mGroupId));
            if (course == null)
            {
                // With no course from the cache or the server there is nothing to show, so the
                // screen closes.
                Finish();
                return;
            }
            // mAdapter is checked again because another start may have built the tabs during the
            // awaits.
            if (IsFinishing || IsDestroyed || mAdapter != null) return;

            ToolbarText = course.CourseName;
            mAdapter = new GroupDetailsPagerAdapter(this, course, mDeprecatedPersonObject ?? ViewModel.SessionService.SelectedUserRole);
            mViewPager.Adapter = mAdapter;
            // false jumps straight to the restored tab without the scroll animation.
            mViewPager.SetCurrentItem(mSelectedTab, false);
            new TabLayoutMediator(mTabLayout, mViewPager, new TabTitleStrategy(mAdapter)).Attach();
        }
        catch (Exception ex)
        {
            Crashes.TrackError(ex, new Dictionary<string, string> { { "GroupId", mGroupId.ToString() } });
        }
    }

    /// <summary>
    /// Passes the mediator's Java callback on to the adapter's page titles; it derives from
    /// Java.Lang.Object so Android can hold it.
    /// </summary>
    private class TabTitleStrategy(GroupDetailsPagerAdapter adapter) : Java.Lang.Object, TabLayoutMediator.ITabConfigurationStrategy
    {
        public void OnConfigureTab(TabLayout.Tab tab, int position) => tab.SetText(adapter.GetPageTitleFormatted(position));
    }
}
