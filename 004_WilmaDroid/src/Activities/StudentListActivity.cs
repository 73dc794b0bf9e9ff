using Android.OS;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Adapters;
using Wilma.Droid.Fragments;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Activities;

/// <summary>
/// The students of the class in the "classid" extra, shown in a StudentListFragment that this
/// activity fills; a tap opens the student.
/// </summary>
[Activity(Label = "@string/students")]
public class StudentListActivity : WilmaActivity<ISchoolListViewModel>
{
    private StudentListFragment mFragment;
    private StudentListAdapter mAdapter;
    private int mClassId;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_fragment_host);
        InitToolbar(Resource.Id.toolbar, true, true);
        ToolbarTextResource = "students";

        mClassId = Intent.GetIntExtra("classid", 0);
        // After recreation the fragment manager has restored the fragment already.
        mFragment = SupportFragmentManager.FindFragmentById(Resource.Id.fragment_host) as StudentListFragment;
        if (mFragment == null)
        {
            mFragment = new StudentListFragment();
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragment_host, mFragment).Commit();
        }
        mFragment.ItemClick += StudentClick;
        LogScreen(nameof(StudentListActivity));
    }

    protected override async void OnStart()
    {
        base.OnStart();
        try
        {
            var schools = await ViewModel.FetchWilmaSchoolsFromCacheAsync();
            var classTitle = schools?.SelectMany(s => s.Classes).FirstOrDefault(c => c.ItemId == mClassId)?.Title;
            if (!string.IsNullOrEmpty(classTitle)) ToolbarText = classTitle;

            var cachedStudents = await ViewModel.FetchClassStudentsFromCacheAsync(mClassId);
            var students = await FetchDataWithErrorHandling(() => ViewModel.FetchClassStudentsAsync(mClassId), cachedStudents);
            if (students == null || IsFinishing || IsDestroyed) return;

            mAdapter = new StudentListAdapter(this, StudentListAdapter.UIElements(students));
            mFragment.Adapter = mAdapter;
        }
        catch (Exception ex)
        {
            Crashes.TrackError(ex, new Dictionary<string, string> { { "ClassId", mClassId.ToString() } });
        }
    }

    private void StudentClick(object? sender, AdapterView.ItemClickEventArgs e)
    {
        var student = mAdapter.GetItem(e.Position).Data;
        var intent = NavigatorHelper.NewIntent(this, mDeprecatedPersonObject ?? ViewModel.SessionService.SelectedUserRole, typeof(StudentActivity));
        intent.PutExtra("studentid", student.ItemID);
        intent.PutExtra("studentName", student.Title);
        intent.PutExtra("classid", mClassId);
        StartActivity(intent);
    }
}
