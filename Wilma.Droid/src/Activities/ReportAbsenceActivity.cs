/*
 * Fetches the absence report once and shows its heading and date. It fills the excuse list and any
 * text already written, and preselects the excuse marked Selected. SelectExcuse keeps the chosen
 * excuse, the explanation field and the save button in step. Saving writes the choice and text
 * back into the same report object, sends it, and finishes on success.
 */
using Android.OS;
using Android.Views;
using Google.Android.Material.TextField;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Adapters;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Observation;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Activities;

/// <summary>
/// The school absence report of the selected pupil for the day the school gives: an excuse and,
/// where the excuse allows one, an explanation. A report already sent comes back filled in and can
/// be sent again.
/// </summary>
[Activity(Label = "@string/TitleReportAbsence")]
public class ReportAbsenceActivity : WilmaActivity<IAbsenceViewModel>
{
    private TextView mHeading;
    private TextView mDate;
    private AutoCompleteTextView mExcuseReason;
    private TextInputEditText mExcuseText;
    private Button mSaveButton;
    private ProgressBar mProgressBar;
    private AbsenceExcuseSpinnerAdapter mExcuseAdapter;
    /// <summary>
    /// Also serves as the loaded flag for OnStart. It stays null after a failed or empty fetch, so
    /// the next start fetches again.
    /// </summary>
    private AbsenceReportModel? mReport;
    private ExcuseModel? mSelectedExcuse;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_report_school_absence);
        InitToolbar(Resource.Id.toolbar, true, true);
        // Set before the report loads, from the view model rather than from the report.
        ToolbarText = ViewModel.GetAbsenceHeadingText();

        mHeading = FindViewById<TextView>(Resource.Id.absence_heading);
        mDate = FindViewById<TextView>(Resource.Id.textview_absencedate);
        mExcuseReason = FindViewById<AutoCompleteTextView>(Resource.Id.excuse_reason);
        mExcuseText = FindViewById<TextInputEditText>(Resource.Id.excuse_text);
        mSaveButton = FindViewById<Button>(Resource.Id.button_save);
        mProgressBar = FindViewById<ProgressBar>(Resource.Id.page_loader);

        mExcuseReason.ItemClick += (sender, e) => SelectExcuse(mExcuseAdapter.GetItem(e.Position));
        mSaveButton.Click += SaveClick;
        // Starts with nothing selected, so the explanation and save are off.
        SelectExcuse(null);
        LogScreen(nameof(ReportAbsenceActivity));
    }

    /// <summary>
    /// Loads once, so coming back to the screen keeps what the user has chosen and written.
    /// </summary>
    protected override async void OnStart()
    {
        base.OnStart();
        if (mReport != null) return;
        mProgressBar.Visibility = ViewStates.Visible;
        try
        {
            mReport = await FetchDataWithErrorHandling(() => ViewModel.GetAbsenceReportAsync());
            // A null report leaves the form empty with saving off, and finally still hides the
            // progress bar.
            if (mReport == null) return;

            mHeading.Text = mReport.ReportHeading;
            mDate.Text = mReport.DateMessage;
            mExcuseAdapter = new AbsenceExcuseSpinnerAdapter(this, mReport.Excuses);
            mExcuseReason.Adapter = mExcuseAdapter;
            // Filled before SelectExcuse, which may turn the field off but leaves the earlier text
            // in it.
            mExcuseText.Text = mReport.CurrentReportText;
            // If no excuse is marked Selected this gives null, so a first report starts with
            // saving off.
            SelectExcuse(mReport.Excuses.FirstOrDefault(x => x.Selected));
        }
        catch (Exception ex)
        {
            Crashes.TrackError(ex);
            Toast.MakeText(this, Resource.String.something_went_wrong, ToastLength.Short)?.Show();
        }
        finally
        {
            mProgressBar.Visibility = ViewStates.Gone;
        }
    }

    private void SelectExcuse(ExcuseModel? excuse)
    {
        mSelectedExcuse = excuse;
        mExcuseReason.SetText(excuse?.Caption, false);
        mExcuseText.Enabled = excuse?.ExplanationAllowed == true;
        // Any chosen excuse turns saving on.
        mSaveButton.Enabled = excuse != null;
    }

    private async void SaveClick(object? sender, EventArgs e)
    {
        // Guards against a click that comes before the report loads or without an excuse.
        if (mReport == null || mSelectedExcuse == null) return;
        mSaveButton.Enabled = false;
        mProgressBar.Visibility = ViewStates.Visible;
        try
        {
            // The view model sends the excuse marked Selected and the report's current text.
            mReport.Excuses.ForEach(x => x.Selected = x == mSelectedExcuse);
            // Text under an excuse that allows none is cleared rather than sent.
            mReport.CurrentReportText = mSelectedExcuse.ExplanationAllowed ? mExcuseText.Text : string.Empty;
            // The save itself returns nothing, so the lambda yields true once it completes. Only
            // that value takes the success path.
            var saved = await FetchDataWithErrorHandling(async () =>
            {
                await ViewModel.SaveAbsenceReport(mReport);
                return true;
            }, false);
            if (saved)
            {
                Toast.MakeText(this, Resource.String.AbsenceReported, ToastLength.Long)?.Show();
                // Finishes without setting a result.
                Finish();
                return;
            }
        }
        catch (Exception ex)
        {
            Crashes.TrackError(ex);
            Toast.MakeText(this, Resource.String.error_while_saving, ToastLength.Short)?.Show();
        }
        finally
        {
            mProgressBar.Visibility = ViewStates.Gone;
        }
        // Reached after a failed or unconfirmed save, so the user can send again.
        mSaveButton.Enabled = true;
    }
}
