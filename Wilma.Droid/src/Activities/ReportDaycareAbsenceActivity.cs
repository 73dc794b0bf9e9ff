/*
 * Lets the user report a daycare absence for the current day, or see the absence already reported.
 * Each OnStart calls RefreshPage, which loads today's absences and the absence types. It then
 * shows one of three views: a reason picker with Save when there is no absence yet and the view
 * model allows saving, a read-only reason label when an absence exists, or the entry details view
 * otherwise. The picked reason is kept in _selectedItem. ButtonSave_Click sends it with the
 * current time and then runs RefreshPage again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

using Google.Android.Material.TextField;

using Wilma.Core.ViewModels.Contracts;
using Wilma.Core.ViewModels;
using Wilma.Droid.Adapters;
using Android.Runtime;
using Wilma.Lib.V2.Helpers;
using Wilma.Utils.Crashlytics.Crashes;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.EarlyEdu;


namespace Wilma.Droid.Activities
{
    [Activity(Label = "@string/TitleReportAbsence")]
    public class ReportDaycareAbsenceActivity : WilmaActivity<IAbsenceViewModel>
    {
        private TextView labelDate;
        private TextView labelReason;
        private TextInputLayout autoCompleteReasonLayout;
        private AutoCompleteTextView autoCompleteReason;
        private Button buttonSave;

        /// <summary>
        /// Shown only when no absence exists yet but the view model refuses a save.
        /// </summary>
        private TextView _entryDetails;

        /// <summary>
        /// Reason picked in the dropdown. RefreshPage clears it at the start, and the save handler
        /// returns early while it is null.
        /// </summary>
        private DayCareAbsenceTypeItem _selectedItem;

        private List<DaycareAbsenceModel> _absences;
        /// <summary>
        /// Cached across refreshes: it is fetched only while still null or empty, so later
        /// refreshes reuse the first list.
        /// </summary>
        private List<AbsenceTypeModel> _absenceTypes;

        /// <summary>
        /// Stays null until a refresh reaches the picker branch, and CheckIfCanSave does nothing
        /// while it is null.
        /// </summary>
        private GenericSpinnerAdapter<DayCareAbsenceTypeItem>  _adapter;
        private ProgressBar _progressBar;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            LogScreen("ReportDaycareAbsenceActivity");

            SetContentView(Resource.Layout.activity_reportabsence);

            InitToolbar(Resource.Id.toolbar, true, true);

            ToolbarText = LocalizationHelper.GetLocalizedText("TitleReportAbsence");

            labelDate = FindViewById<TextView>(Resource.Id.textview_absencedate);
            autoCompleteReasonLayout = FindViewById<TextInputLayout>(Resource.Id.autocomplete_absence_reason_layout);
            autoCompleteReason = FindViewById<AutoCompleteTextView>(Resource.Id.autocomplete_absence_reason);
            buttonSave = FindViewById<Button>(Resource.Id.button_save);
            labelReason = FindViewById<TextView>(Resource.Id.textview_absencereason);
            _progressBar = FindViewById<ProgressBar>(Resource.Id.page_loader);

            //entrydetails
            _entryDetails = FindViewById<TextView>(Resource.Id.entry_details);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Subscribing here and unsubscribing in OnPause keeps one Save handler attached while
            // the screen is in the foreground.
            buttonSave.Click += ButtonSave_Click;
        }

        protected override void OnPause()
        {
            base.OnPause();
            buttonSave.Click -= ButtonSave_Click;
        }

        protected async override void OnStart()
        {
            base.OnStart();
            // OnStart is async void, so the page reloads each time the activity becomes visible
            // again, for example after returning from another screen.
            await RefreshPage();
        }

        private async Task RefreshPage()
        {

            // Progress is shown and Save is disabled and deselected before loading, so the user
            // cannot save a stale choice while data is fetched.
            _progressBar.Visibility = ViewStates.Visible;

            buttonSave.Enabled = false;

            _selectedItem = null;

            _entryDetails.Visibility = ViewStates.Gone;
            labelReason.Visibility = ViewStates.Gone;

            try
            {
                _absences = await ViewModel.GetDaycareAbasencesAsync(DateTime.Now);
                if (_absenceTypes == null || _absenceTypes.Count == 0)
                {
                    _absenceTypes = await ViewModel.GetDaycareAbsenceTypesAsync();
                }

                labelDate.Text = ViewModel.GetAbsenceDateMessageText();

                var canSave = await ViewModel.CanSaveAbsenceAsync(DateTime.Now);

                // The picker appears only when nothing is reported today and the view model also
                // permits saving; both conditions are needed.
                if (_absences.Count == 0 && canSave)
                {
                    autoCompleteReasonLayout.Visibility = ViewStates.Visible;
                    autoCompleteReason.Visibility = ViewStates.Visible;
                    labelReason.Visibility = ViewStates.Gone;

                    //create adapter for reasons
                    _adapter = new GenericSpinnerAdapter<DayCareAbsenceTypeItem>(this,
                        _absenceTypes.Select(x => new DayCareAbsenceTypeItem { Caption = x.Caption, ItemID = x.Id }).ToList());
                    autoCompleteReason.Adapter = _adapter;
                    autoCompleteReason.ItemSelected += ObservationTypeSpinner_ItemSelected;
                    autoCompleteReason.ItemClick += ObservationTypeSpinner_ItemSelected;
                    // Preselects the first reason. Passing false skips autocomplete filtering, so
                    // the dropdown still lists every type. An empty type list makes this index
                    // throw, which lands in the catch and shows the error toast.
                    autoCompleteReason.SetText(_absenceTypes[0].Caption, false);
                    _selectedItem = _adapter.GetItem(0);
                    buttonSave.Enabled = true;
                }
                else
                {
                    autoCompleteReasonLayout.Visibility = ViewStates.Gone;
                    autoCompleteReason.Visibility = ViewStates.Gone;

                    // No absence exists, but saving was refused, so only the entry details text is
                    // shown.
                    if (_absences.Count == 0)
                    {
                        _entryDetails.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        labelReason.Visibility = ViewStates.Visible;

                        // Haetaan poissaolon selite tekstinä

                        int reasonId = _absences.FirstOrDefault()?.ReasonId ?? 0;

                        // Maps the stored reason id to a caption. An id with no matching type, for
                        // example 5 when the types are 1 to 3, falls back to the localized "other"
                        // text.
                        var triesReason =
                            _absenceTypes.FirstOrDefault(x => x.Id == reasonId)?.Caption ??
                            LocalizationHelper.GetLocalizedText("other");

                        labelReason.Text =
                            LocalizationHelper.GetLocalizedText("ObservationReportReason")
                            +
                            " " +
                            triesReason;
                    }
                }


            }
            catch (Exception e)
            {
                // A load failure is logged and reported with a short toast. The finally block
                // still hides the progress bar.
                Crashes.TrackError(e);
                Toast.MakeText(this, Resource.String.something_went_wrong, ToastLength.Short)?.Show();
            }
            finally
            {
                _progressBar.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Two overloads are needed because ItemClick and ItemSelected supply different event
        /// argument types; both feed the same position into CheckIfCanSave.
        /// </summary>
        private void ObservationTypeSpinner_ItemSelected(object sender, AdapterView.ItemClickEventArgs e)
        {
            CheckIfCanSave(e.Position);
        }

        private void ObservationTypeSpinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            CheckIfCanSave(e.Position);
        }

        private void CheckIfCanSave(int position)
        {
            //update selected reason for categorization
            if (_adapter == null)
            {
                return;
            }
            _selectedItem = _adapter.GetItem(position);
            // Save is enabled only for an item whose ItemID is nonzero, so an entry with id 0
            // keeps the button disabled.
            buttonSave.Enabled = _selectedItem?.ItemID != 0;
        }

        private async void ButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                _progressBar.Visibility = Android.Views.ViewStates.Visible;

                // Disabled before the await so a second tap cannot send a duplicate report while
                // the request runs.
                buttonSave.Enabled = false;

                // These early returns leave the method after the finally block runs, so the
                // refresh at the end is skipped and Save stays disabled.
                if (_absences.Count != 0)
                {
                    return;
                }
                if (_selectedItem == null)
                {
                    return;
                }

                var model = new AbsenceDataModel()
                {
                    Date = DateTime.Now,
                    ReasonId = _selectedItem.ItemID
                };
                await ViewModel.SaveDaycareAbsenceAsync(model);

                Toast.MakeText(this, Resource.String.AbsenceReported, ToastLength.Long)?.Show();
            }
            catch (Exception ex)
            {
                var handlerResponse = ExceptionHelper.TryHandleException(ex);
                Crashes.TrackError(ex);
                // An exception the helper recognises shows its own message; any other error shows
                // the generic localized text.
                string message = handlerResponse.IsHandled ? handlerResponse.MessageDescription : LocalizationHelper.GetLocalizedText("something_went_wrong");
                Toast.MakeText(this, message, ToastLength.Long)?.Show();
            }
            finally
            {
                _progressBar.Visibility = ViewStates.Gone;
            }

            // Reached after both success and a caught failure. After a successful save, today's
            // absence list is no longer empty, so the page switches to the reason label.
            await RefreshPage();
        }
    }
}
