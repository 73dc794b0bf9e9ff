/*
 * Shows the classes of one school. The school id is read from the intent once. On each start the
 * school list is read from cache, then fetched with the cached list passed along, and the school
 * with that id has its classes bound to the list. Tapping a class opens the student list with that
 * class's id.
 */
using Android.OS;
using AndroidX.Core.View;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Adapters;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Activities;

/// <summary>
/// The classes of the school named in the PARAM_SCHOOLID extra; a tap opens the class's students.
/// </summary>
[Activity(Label = "@string/ToolbarTitleClasses")]
public class ClassListActivity : WilmaActivity<ISchoolListViewModel>
{
    public const string PARAM_SCHOOLID = "schoolid";

    private ListView mListView;
    private ClassListAdapter mAdapter;
    private int mSchoolId;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_class_list);
        InitToolbar(Resource.Id.toolbar, true, true);
        ToolbarTextResource = "ToolbarTitleClasses";

        // A missing extra gives 0, which is then looked up like any other id.
        mSchoolId = Intent.GetIntExtra(PARAM_SCHOOLID, 0);
        mListView = FindViewById<ListView>(Resource.Id.list);
        mListView.ItemClick += ClassClick;
        ViewCompat.SetOnApplyWindowInsetsListener(mListView, this);
        LogScreen(nameof(ClassListActivity));
    }

    protected override async void OnStart()
    {
        base.OnStart();
        try
        {
            var cachedSchools = await ViewModel.FetchWilmaSchoolsFromCacheAsync();
            var schools = await FetchDataWithErrorHandling(() => ViewModel.FetchWilmaSchoolsAsync(), cachedSchools);
            var school = schools?.FirstOrDefault(s => s.ItemId == mSchoolId);
            // The screen may have closed during the awaits, so the views are left alone then.
            if (school == null || IsFinishing || IsDestroyed) return;

            ToolbarText = school.Title;
            mAdapter = new ClassListAdapter(this, school.Classes);
            mListView.Adapter = mAdapter;
        }
        catch (Exception ex)
        {
            Crashes.TrackError(ex, new Dictionary<string, string> { { "SchoolId", mSchoolId.ToString() } });
        }
    }

    private void ClassClick(object? sender, AdapterView.ItemClickEventArgs e)
    {
        // The person passed to this screen is forwarded if present, otherwise the session's
        // selected role is.
        var intent = NavigatorHelper.NewIntent(this, mDeprecatedPersonObject ?? ViewModel.SessionService.SelectedUserRole, typeof(StudentListActivity));
        intent.PutExtra("classid", mAdapter.GetItem(e.Position).ItemId);
        StartActivity(intent);
    }
}
