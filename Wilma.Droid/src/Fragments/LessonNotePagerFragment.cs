/*
 * Shows the observations feature as tabbed pages in a ViewPager2 when the selected user role may
 * see it, and an error layout otherwise. The open page index is kept in selectedItem: OnPause
 * reads it from the pager, OnSaveInstanceState writes it to the bundle, OnCreate reads it back and
 * OnCreateView reopens that page. A nested page-change callback, registered in OnCreateView and
 * unregistered in OnDestroy, invalidates the activity's options menu on each page change so the
 * menu is rebuilt for the new page.
 */
namespace Wilma.Droid.Fragments;

using Adapters.Observation;
using AndroidX.RecyclerView.Widget;
using Android.OS;
using Android.Views;
using AndroidX.Activity;
using AndroidX.Lifecycle;
using static Wilma.Lib.V2.Constants.Enumerators;
using Core.Helpers;
using Wilma.Lib.V2.Helpers;
using Google.Android.Material.Tabs;
using AndroidX.Core.App;
using WilmaMainActivity = Activities.MainActivity;
using AndroidX.ViewPager2.Widget;

public class LessonNotePagerFragment : WilmaFragment
{
    private ViewPager2? viewPager;
    private TabLayout? tabLayout;

    private OnPageChangeCallback? _pageChangeCallbackListener;
    private CustomViewPager2Adapter? mAdapter;

    /// <summary>
    /// Tab index to reopen; with the third tab open it becomes 2, survives recreation through the
    /// "selectedItem" bundle key, and the new view opens on page 2.
    /// </summary>
    private int selectedItem = 0;

    public override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        if (savedInstanceState != null)
        {
            selectedItem = savedInstanceState.GetInt("selectedItem");
        }

        LogScreen(nameof(LessonNotePagerFragment));
    }

    private bool HasAccess()
    {
        return FeatureVisibilityHelper.IsFeatureVisible(ViewModel.SessionService.SelectedUserRole, Features.Observations);
    }

    public override View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
    {
        // Without Observations access only the error layout is built, so viewPager, tabLayout and
        // the callback stay null, which is why OnPause and OnDestroy null-check the pager.
        if (!HasAccess())
        {
            ToolbarText = LocalizationHelper.GetLocalizedText("ToolbarTitleObservations");
            View ErrorView = inflater.Inflate(Resource.Layout.error_feature_not_available, container, false);
            return ErrorView;
        }

        View? view = inflater.Inflate(Resource.Layout.fragment_container_pager_tabs, container, false);

        viewPager = view.FindViewById<ViewPager2>(Resource.Id.viewPager);
        tabLayout = view.FindViewById<TabLayout>(Resource.Id.tabLayout);

        _pageChangeCallbackListener = new OnPageChangeCallback(this);

        ToolbarTextResource = "ToolbarTitleObservations";

        // Initialize the ViewPagerAdapter
        var fragmentManager = ChildFragmentManager;
        // Pages are hosted by the child fragment manager and tied to the hosting activity's
        // lifecycle.
        var lifecycle = ((ComponentActivity)Activity).Lifecycle;
        mAdapter = new CustomViewPager2Adapter(fragmentManager, lifecycle);

        // Set the ViewPagerAdapter on the ViewPager2
        viewPager.Adapter = mAdapter;
        viewPager?.RegisterOnPageChangeCallback(_pageChangeCallbackListener);

        // Uses the index restored in OnCreate; false switches directly without a scroll animation.
        viewPager.SetCurrentItem(selectedItem, false);

        // The mediator builds one tab per adapter page, titled by CustomStrategy, so it is
        // attached only after the adapter is set.
        var tabLayoutMediator = new TabLayoutMediator(tabLayout, viewPager, new CustomStrategy());
        tabLayoutMediator.Attach();

        return view;
    }

    public override void OnStart()
    {
        base.OnStart();

        if (Activity != null && !Activity.IsDestroyed)
        {
            var activityIsFinishing = Activity.IsFinishing;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        viewPager?.UnregisterOnPageChangeCallback(_pageChangeCallbackListener);
    }

    public override void OnPause()
    {
        // Captured before leaving the foreground so OnSaveInstanceState writes the latest page.
        if (viewPager != null)
        {
            selectedItem = viewPager.CurrentItem;
        }

        base.OnPause();
    }

    public override void OnSaveInstanceState(Bundle outState)
    {
        outState.PutInt("selectedItem", selectedItem);

        base.OnSaveInstanceState(outState);
    }

    public void OnPageScrollStateChanged(int state)
    {

    }

    public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
    {

    }

    private class OnPageChangeCallback(LessonNotePagerFragment parent) : ViewPager2.OnPageChangeCallback
    {
        private readonly LessonNotePagerFragment _parent = parent;

        public override void OnPageSelected(int position)
        {
            // Skips the menu refresh while the activity is finishing or destroyed.
            if (_parent.Activity.IsFinishing || _parent.Activity.IsDestroyed)
            {
                return;
            }

            _parent.Activity.InvalidateOptionsMenu();
        }
    }
}
