/*
 * Shows a class's students and runs a two-step picker for new lesson notes on the same fragment,
 * by swapping the fragment's adapter. OnCreate reads the class id and attaches the fragment, and
 * OnStart fills it from cache and server. The options menu drives the modes. add_lesson_note loads
 * today's events into mSelection. The first done shows the lessons. The second done copies the
 * ticked students and lessons into mSelection and starts the editor. Cancel returns to mAdapter.
 * Whether mSelection and mLessonChoices are null decides which mode the menu and taps are in.
 */
using Android.OS;
using Android.Views;
using Wilma.Core;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Adapters;
using Wilma.Droid.Adapters.Observation;
using Wilma.Droid.Extensions;
using Wilma.Droid.Fragments;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Observation;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Activities;

/// <summary>
/// The students of the class in the "classid" extra, shown in a StudentListFragment that this
/// activity fills; a tap opens the student. A teacher adds lesson notes here: the students, then
/// today's lessons are ticked, and ObservationEditActivity gets the selection.
/// </summary>
[Activity(Label = "@string/students")]
public class StudentListActivity : WilmaActivity<ISchoolListViewModel>
{
    /// <summary>
    /// The fragment in fragment_host, whether new or restored, so adapters can be swapped on it.
    /// </summary>
    private StudentListFragment mFragment;
    /// <summary>
    /// The plain student list; the picker's adapters replace it for a while, and cancel puts it
    /// back.
    /// </summary>
    private StudentListAdapter mAdapter;
    private int mClassId;
    /// <summary>
    /// Non-null while notes are being added; it carries today's students and events for the class
    /// and, on the last done, the chosen ones.
    /// </summary>
    private StudentObservationEventsModel mSelection;
    /// <summary>
    /// Tick boxes for the students in mSelection, indexed by the tapped position in the student
    /// step.
    /// </summary>
    private IList<CheckItem<WilmaStudentModel>> mStudentChoices;
    /// <summary>
    /// Non-null only in the lesson step, so it also marks which step of the picker is shown.
    /// </summary>
    private IList<CheckItem<ObservationEventModel>> mLessonChoices;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_fragment_host);
        InitToolbar(Resource.Id.toolbar, true, true);
        ToolbarTextResource = "students";

        // Gives 0 when the extra is missing, and that value is used as is for the title lookup and
        // the fetches.
        mClassId = Intent.GetIntExtra("classid", 0);
        // After recreation the fragment manager has restored the fragment already.
        mFragment = SupportFragmentManager.FindFragmentById(Resource.Id.fragment_host) as StudentListFragment;
        if (mFragment == null)
        {
            mFragment = new StudentListFragment();
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragment_host, mFragment).Commit();
        }
        // Subscribed on each OnCreate, including for a restored fragment, since a new activity
        // instance needs its own handler.
        mFragment.ItemClick += StudentClick;
        LogScreen(nameof(StudentListActivity));
    }

    protected override async void OnStart()
    {
        base.OnStart();
        try
        {
            var schools = await ViewModel.FetchWilmaSchoolsFromCacheAsync();
            // Searches the classes of every cached school; a null cache or no match leaves the
            // toolbar text set in OnCreate.
            var classTitle = schools?.SelectMany(s => s.Classes).FirstOrDefault(c => c.ItemId == mClassId)?.Title;
            if (!string.IsNullOrEmpty(classTitle)) ToolbarText = classTitle;

            var cachedStudents = await ViewModel.FetchClassStudentsFromCacheAsync(mClassId);
            // The cached students go to the error handler as the default result of the server
            // fetch.
            var students = await FetchDataWithErrorHandling(() => ViewModel.FetchClassStudentsAsync(mClassId), cachedStudents);
            // The activity may have closed during the awaits; a null result leaves the fragment
            // without an adapter.
            if (students == null || IsFinishing || IsDestroyed) return;

            // Kept in mAdapter so cancel and the normal tap handler can return to this list and
            // read from it.
            mAdapter = new StudentListAdapter(this, StudentListAdapter.UIElements(students));
            mFragment.Adapter = mAdapter;
        }
        catch (Exception ex)
        {
            Crashes.TrackError(ex, new Dictionary<string, string> { { "ClassId", mClassId.ToString() } });
        }
    }

    public override bool OnCreateOptionsMenu(IMenu menu)
    {
        // In the picker only done is offered; otherwise the add item appears only when the view
        // model allows lesson notes.
        if (mSelection != null) MenuInflater.Inflate(Resource.Menu.menu_done, menu);
        else if (ViewModel.CanAddLessonNote()) MenuInflater.Inflate(Resource.Menu.student_list_menu, menu);
        return base.OnCreateOptionsMenu(menu);
    }

    public override bool OnOptionsItemSelected(IMenuItem item)
    {
        switch (item.ItemId)
        {
            case Resource.Id.add_lesson_note:
                ChooseStudents();
                return true;
            // First done moves from the student step to the lesson step and offers every event in
            // mSelection.
            case Resource.Id.done when mLessonChoices == null:
                mLessonChoices = ObservationTimeAdapter.UIBoxes(mSelection.ObservationEventModels);
                mFragment.Adapter = new ObservationTimeAdapter(this, mLessonChoices);
                return true;
            case Resource.Id.done:
                // Second done keeps only the ticked students and lessons before mSelection is
                // serialized into the extras.
                mSelection.Students = mStudentChoices.Where(c => c.IsChecked).Select(c => c.Data).ToList();
                mSelection.ObservationEventModels = mLessonChoices.Where(c => c.IsChecked).Select(c => c.Data).ToList();
                var extras = new Bundle();
                extras.PutSerializable(ObservationEditActivity.PARAM_STUDENTSELECTION, mSelection);
                // The user from the userid extra is used if there is one; otherwise the session's
                // selected role is used.
                var intent = NavigatorHelper.NewIntent(this, mDeprecatedPersonObject ?? ViewModel.SessionService.SelectedUserRole, typeof(ObservationEditActivity));
                intent.PutExtras(extras);
                StartActivity(intent);
                // After the editor is started, the picker closes just as it does on cancel.
                goto case Resource.Id.cancel;
            case Resource.Id.cancel:
                mSelection = null;
                mLessonChoices = null;
                mFragment.Adapter = mAdapter;
                // Rebuilds the menu, which now shows the normal items because mSelection is null.
                InvalidateOptionsMenu();
                return true;
        }
        return base.OnOptionsItemSelected(item);
    }

    private async void ChooseStudents()
    {
        try
        {
            // Today's events and students for the class; storing the result switches the activity
            // into the picker.
            mSelection = await FetchDataWithErrorHandling(() => IoC.Resolve<IAddLessonNotesViewModel>().GetEventsForClass(mClassId, DateTime.Today));
            mStudentChoices = StudentListAdapter.UIElements(mSelection.Students);
            // A new adapter over the choices in selectable mode, so StudentClick can tick entries
            // by position.
            mFragment.Adapter = new StudentListAdapter(this, mStudentChoices) { SelectionMode = StudentListAdapter.StudentListSelectionMode.Selectable };
            InvalidateOptionsMenu();
        }
        catch (Exception ex)
        {
            // Any failure keeps the normal mode, because the menu and taps test mSelection.
            mSelection = null;
            Crashes.TrackError(ex, new Dictionary<string, string> { { "ClassId", mClassId.ToString() } });
        }
    }

    private void StudentClick(object? sender, AdapterView.ItemClickEventArgs e)
    {
        // While adding notes a tap ticks the student or the lesson.
        if (mSelection != null)
        {
            // XOR with true flips the tick; the lesson list is showing whenever mLessonChoices is
            // set.
            if (mLessonChoices != null) mLessonChoices[e.Position].IsChecked ^= true;
            else mStudentChoices[e.Position].IsChecked ^= true;
            (mFragment.Adapter as BaseAdapter)?.NotifyDataSetChanged();
            return;
        }
        // In normal mode the tapped position indexes mAdapter, the full student list.
        var student = mAdapter.GetItem(e.Position).Data;
        var intent = NavigatorHelper.NewIntent(this, mDeprecatedPersonObject ?? ViewModel.SessionService.SelectedUserRole, typeof(StudentActivity));
        intent.PutExtra("studentid", student.ItemID);
        intent.PutExtra("studentName", student.Title);
        intent.PutExtra("classid", mClassId);
        StartActivity(intent);
    }
}
