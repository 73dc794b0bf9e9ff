using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Dialog;
using Newtonsoft.Json;
using Wilma.Core.ViewModels;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Adapters;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Activities;

/// <summary>
/// Last step of mass booking: shows the chosen range, times and weekdays with the care time per
/// month, saves on confirm and lists the reservations the server refused. Result.Ok goes back as
/// soon as the save has reached the server, so the creator closes and the calendar reloads.
/// </summary>
[Activity(Label = "@string/book_reservations")]
public class ReservationSummaryActivity : WilmaActivity<IReservationCreatorViewModel>
{
    private const string PARAM_RESERVATIONS = "PARAM_RESERVATIONS";
    private const string PARAM_ERRORS = "PARAM_ERRORS";

    private TextView _listTitleTextView;
    private ListView _listView;
    private ProgressBar _progressBar;
    private Button _saveButton;
    private List<ReservationSummaryMonth>? _months;
    private List<ReservationError>? _errors;
    private long _lastClickTime;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_reservation_summary);
        InitToolbar(Resource.Id.toolbar, true, true);
        ToolbarText = LocalizationHelper.GetLocalizedText("mass_reservation_button_text");

        ViewModel.Deserialize(Intent.GetStringExtra(PARAM_RESERVATIONS));
        FindViewById<TextView>(Resource.Id.summary_dates).Text = ViewModel.DateBetweenText();
        FindViewById<TextView>(Resource.Id.summary_times).Text = ViewModel.TimeBetweenText();
        FindViewById<TextView>(Resource.Id.summary_weekdays).Text = ViewModel.WeekDaysText();
        _listTitleTextView = FindViewById<TextView>(Resource.Id.summary_list_title);
        _listTitleTextView.Text = LocalizationHelper.GetLocalizedText("reservation_summary_months");
        _listView = FindViewById<ListView>(Resource.Id.summary_list);
        _progressBar = FindViewById<ProgressBar>(Resource.Id.summary_progress);
        _progressBar.Visibility = ViewStates.Gone;
        _saveButton = FindViewById<Button>(Resource.Id.summary_save_button);
        _saveButton.Text = LocalizationHelper.GetLocalizedText("confirm");
        // Saving waits for the month summary, which decides the over-limit warning.
        _saveButton.Enabled = false;
        _saveButton.Click += SaveButton_Click;

        // After a save the refused reservations come back instead of the summary, so the same
        // days are not sent twice.
        var errors = savedInstanceState?.GetString(PARAM_ERRORS);
        if (!string.IsNullOrEmpty(errors))
        {
            ShowErrors(JsonConvert.DeserializeObject<List<ReservationError>>(errors));
        }
        LogScreen(nameof(ReservationSummaryActivity));
    }

    protected override async Task OnStartAsyncFunc()
    {
        await base.OnStartAsyncFunc();
        if (_errors != null || _months != null) return;
        _progressBar.Visibility = ViewStates.Visible;
        try
        {
            _months = await FetchDataWithErrorHandling(() => ViewModel.MonthlySummary());
            if (_months != null && _errors == null)
            {
                _listView.Adapter = new ReservationItemListAdapter(this, _months);
            }
        }
        catch (Exception ex)
        {
            Crashes.TrackError(ex);
        }
        _progressBar.Visibility = ViewStates.Gone;
        _saveButton.Enabled = true;
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        if (_errors != null)
        {
            Finish();
            return;
        }
        if (SystemClock.ElapsedRealtime() - _lastClickTime < 1000) return;
        _lastClickTime = SystemClock.ElapsedRealtime();

        var builder = new MaterialAlertDialogBuilder(this);
        builder.SetMessage(ViewModel.GetDialogText(_months));
        builder.SetPositiveButton(Resource.String.presentYes, async (eventSender, eventArgs) => await Save());
        builder.SetNegativeButton(Resource.String.presentNo, (eventSender, eventArgs) => { });
        builder.Create()!.Show();
    }

    private async Task Save()
    {
        _saveButton.Enabled = false;
        _progressBar.Visibility = ViewStates.Visible;
        List<ReservationError>? errors = null;
        try
        {
            // Null means the error dialog has been shown and nothing was saved, so the user may
            // try again.
            errors = await FetchDataWithErrorHandling(() => ViewModel.SaveToServer());
        }
#pragma warning disable CA1031
        catch (Exception)
        {
            Toast.MakeText(this, Resource.String.error_while_saving, ToastLength.Long)!.Show();
        }
#pragma warning restore CA1031
        _progressBar.Visibility = ViewStates.Gone;
        _saveButton.Enabled = true;
        if (errors == null) return;

        if (errors.Count == 0)
        {
            Toast.MakeText(this, LocalizationHelper.GetLocalizedText("reservation_saved"), ToastLength.Short)!.Show();
            SetResult(Result.Ok);
            Finish();
            return;
        }
        ShowErrors(errors);
    }

    /// <summary>
    /// The other reservations were saved, so the result is Ok here too; the button only closes.
    /// </summary>
    private void ShowErrors(List<ReservationError> errors)
    {
        _errors = errors;
        SetResult(Result.Ok);
        _listTitleTextView.Text = LocalizationHelper.GetLocalizedText("reservation_summary_errors");
        _listView.Adapter = new ReservationSummaryErrorItemListAdapter(this, errors);
        _saveButton.Text = LocalizationHelper.GetLocalizedText("close");
        _saveButton.Enabled = true;
    }

    protected override void OnSaveInstanceState(Bundle outState)
    {
        if (_errors != null)
        {
            outState.PutString(PARAM_ERRORS, JsonConvert.SerializeObject(_errors));
        }
        base.OnSaveInstanceState(outState);
    }

    internal static Intent NewIntent(WilmaActivity activity, string reservations)
    {
        var intent = NavigatorHelper.NewIntent(activity, typeof(ReservationSummaryActivity));
        intent.PutExtra(PARAM_RESERVATIONS, reservations);
        return intent;
    }
}
