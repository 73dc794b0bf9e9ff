/*
 * Shows one exam. On each start the view model is set up for the person, a cached copy is shown at
 * once, and then a fresh copy from the server replaces it and is marked as read. Show fills every
 * text view through SetText, which hides a view whose text is empty, so missing fields leave no
 * gap.
 */
using Android.OS;
using Android.Views;
using Wilma.Core.ViewModels;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.Exams;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Activities;

/// <summary>
/// One exam, found by the key in the "examid" extra (ExamService.GetID); opening it marks an
/// unseen result as seen.
/// </summary>
[Activity(Label = "@string/exam_title_other")]
public class ExamActivity : WilmaActivity<IExamViewModel>
{
    private string mExamId;
    private TextView mCourse;
    private TextView mDateTime;
    private TextView mName;
    private TextView mInfo;
    private TextView mGrade;
    private TextView mVerbalGrade;
    private TextView mCategoryGrades;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_exam);
        InitToolbar(Resource.Id.toolbar, true, true);
        ToolbarTextResource = "exam_title_other";

        // Read once here; OnStart uses it on every start, so coming back to the screen loads the
        // exam again.
        mExamId = Intent.GetStringExtra("examid");
        mCourse = FindViewById<TextView>(Resource.Id.exam_course);
        mDateTime = FindViewById<TextView>(Resource.Id.exam_datetime);
        mName = FindViewById<TextView>(Resource.Id.exam_name);
        mInfo = FindViewById<TextView>(Resource.Id.exam_info);
        mGrade = FindViewById<TextView>(Resource.Id.exam_grade);
        mVerbalGrade = FindViewById<TextView>(Resource.Id.exam_verbal_grade);
        mCategoryGrades = FindViewById<TextView>(Resource.Id.exam_category_grades);
        LogScreen(nameof(ExamActivity));
    }

    protected override async void OnStart()
    {
        base.OnStart();
        try
        {
            ViewModel.Initialize(mDeprecatedPersonObject ?? ViewModel.SessionService.SelectedUserRole);
            var cached = await ViewModel.ReadExam(mExamId, true);
            // Showing the cached copy first gives the screen content before the server call
            // finishes.
            if (cached != null) Show(cached);

            var fresh = await FetchDataWithErrorHandling(() => ViewModel.ReadExam(mExamId, false));
            if (fresh == null)
            {
                // Neither copy has the exam (e.g. it was removed), so there is nothing to show.
                if (cached == null) Finish();
                return;
            }
            // The fresh copy overwrites every field, including ones the cached copy filled.
            Show(fresh);
            // Only a fresh copy is marked, so an offline open doesn't raise a second error.
            await FetchDataWithErrorHandling(() => ViewModel.MarkExamAsRead(fresh));
        }
        catch (Exception ex)
        {
            Crashes.TrackError(ex);
        }
    }

    private void Show(ExamModel exam)
    {
        SetText(mCourse, exam.CourseName);
        SetText(mDateTime, ExamViewModel.ExamDateAndTime(exam));
        SetText(mName, exam.Name);
        SetText(mInfo, exam.Info);
        // The grade gets a localised label. With no grade the whole line is hidden rather than
        // showing a bare label.
        SetText(mGrade, string.IsNullOrEmpty(exam.Grade) ? null : $"{LocalizationHelper.GetLocalizedText("exam_grade")}: {exam.Grade}");
        SetText(mVerbalGrade, exam.VerbalGrade);
        // Each category becomes one "Name: Grade" line; with no categories the joined string is
        // empty and the view is hidden.
        SetText(mCategoryGrades, string.Join("\n", ExamViewModel.CategoryGrades(exam).Select(g => $"{g.Name}: {g.Grade}")));
    }

    private static void SetText(TextView view, string? text)
    {
        view.Text = text;
        // Null and empty text both hide the view.
        view.Visibility = string.IsNullOrEmpty(text) ? ViewStates.Gone : ViewStates.Visible;
    }
}
