/*
 * Lists announcements in a ListView, filling it first from cache and then, when the session is
 * logged in, replacing it with the result of a server fetch made through
 * FetchDataWithErrorHandling, which is also handed the cached list. Tapping a row opens
 * NewsActivity with that announcement's ID in the "itemid" extra. The click handler is attached in
 * OnResume and detached in OnPause, and the list or an empty-list message is shown depending on
 * the final row count.
 */
namespace Wilma.Droid.Fragments;

using Wilma.Droid.Activities;
using Wilma.Droid.Adapters;
using Wilma.Lib.V2.Exceptions;
using Wilma.Utils.Crashlytics.Crashes;
using Android.OS;
using Android.Views;
using Android.Widget;
using Wilma.Core.ViewModels.Contracts;

public class NewsListFragment : WilmaFragment<IAnnouncementViewModel>
{
    private NewsListAdapter? mAdapter;
    private TextView? emptyListIndicatorText;
    private ListView? mListView;

    public override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        LogScreen(nameof(NewsListFragment));
    }

    public override View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
    {
        var view = inflater.Inflate(Resource.Layout.listview_standard, container, false);

        mListView = view.FindViewById<ListView>(Resource.Id.listview);

        emptyListIndicatorText = view.FindViewById<TextView>(Resource.Id.emptyListIndicatorText);
        emptyListIndicatorText.SetText(Resource.String.emptyNewsText);

        return view;
    }

    public override void OnResume()
    {
        base.OnResume();

        RegisterEvents();
    }

    public override void OnPause()
    {
        base.OnPause();

        UnregisterEvents();
    }

    private void UnregisterEvents()
    {
        mListView.ItemClick -= ItemClick;
    }

    private void RegisterEvents()
    {
        // Removing first keeps a repeated OnResume from attaching ItemClick twice, so one tap
        // starts one activity.
        UnregisterEvents();

        mListView.ItemClick += ItemClick;
    }

    private void ItemClick(object? sender, AdapterView.ItemClickEventArgs e)
    {
        // e.Position indexes the adapter last assigned in OnStart, either cached or server data.
        var localNews = mAdapter.GetItem(e.Position);

        var newBundle = new Bundle();
        newBundle.PutInt("itemid", localNews.ItemID);

        var user = ViewModel.SessionService.SelectedUserRole;
        var newActivity = NavigatorHelper.NewIntent(WilmaActivity, user, typeof(NewsActivity));
        newActivity.PutExtras(newBundle);

        StartActivity(newActivity);
    }

    /// <summary>
    /// async void: the lifecycle call returns at the first await and the rest runs later, so every
    /// exception must be caught here because no caller awaits it.
    /// </summary>
    public override async void OnStart()
    {
        base.OnStart();

        ToolbarTextResource = "ToolbarTitleNews";

        try
        {
            var user = ViewModel.SessionService.SelectedUserRole;

            ViewModel.Initialize(user);
            var localNews = await ViewModel.GetAnnouncementFromCache();

            // Cached items are shown at once, so the list has content while the server request
            // runs.
            mAdapter = new NewsListAdapter(Activity, localNews);
            mListView.Adapter = mAdapter;

            if (ViewModel.SessionService.SelectedServer.LoginStatus == Wilma.Lib.V2.Constants.Enumerators.LoginStatus.LoggedIn)
            {
                var remoteNews = await FetchDataWithErrorHandling(
                    async () => await ViewModel.GetAnnouncementFromServer(),
                    localNews
                );

                mAdapter = new NewsListAdapter(Activity, remoteNews);
                mListView.Adapter = mAdapter;
            }

            // Both views switch together: with 0 rows, or no adapter, the list is Gone and the
            // empty text Visible; with 5 rows the reverse.
            mListView.Visibility = mListView.Adapter?.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
            emptyListIndicatorText.Visibility = mListView.Adapter?.Count > 0 ? ViewStates.Gone : ViewStates.Visible;
        }
        catch (BaseException)
        {
        }
        catch (Exception ex)
        {
            // Only exceptions other than BaseException are reported; BaseException is dropped
            // silently, leaving whatever adapter was last set.
            Crashes.TrackError(ex);
        }
    }
}
