/*
 * Lets the user add, time and delete reservations for one date, passed as ticks in the intent or
 * in saved state. Rows whose Id is negative are not yet stored on the server; they and the rows
 * whose last save failed are written to the instance state as JSON and restored in OnCreate.
 * OnStart loads the date's reservations through the view model, and each change rebuilds the list
 * adapter. A save starts once a row has both times: choosing an end time always saves, while
 * choosing a start time saves only when an end time already exists. The cancellation source is
 * renewed in OnResume and cancelled when state is saved, so a save that finishes afterwards has no
 * visible effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Wilma.Droid.Adapters;
using Wilma.Core.ViewModels;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.EarlyEdu;
using Newtonsoft.Json;
using Microsoft.Maui.ApplicationModel;
using WilmaToolkit.Droid.V2;
using ExceptionHelper = WilmaToolkit.Droid.V2.ExceptionHelper;
using Wilma.Utils.Crashlytics.Crashes;
using Google.Android.Material.Dialog;
using AndroidX.AppCompat.App;

namespace Wilma.Droid.Activities
{
    [Activity(Label = "@string/book_reservations")]
    public class ReservationEditActivity : WilmaActivity<IReservationEditViewModel>, IReservationdEditorListener
    {
        /// <summary>
        /// Recreated in OnResume and cancelled in OnSaveInstanceState; SaveChanges checks it after
        /// its await to skip toasts and failure bookkeeping once the activity's state has been
        /// saved.
        /// </summary>
        private CancellationTokenSource _cts = new();

        /// <summary>
        /// Bundle keys shared by NewIntent, OnCreate and OnSaveInstanceState, so intent extras and
        /// saved state are read with the same code.
        /// </summary>
        private const string RESERVATION_DATE = "RESERVATION_DATE";
        private const string FAILED_SAVES = "FAILED_SAVES";
        private const string UNSAVED_MODELS = "UNSAVED_MODELS";

        private DateTime _reservationEditDate;
        private TextView _reservationEditDateTextView;
        private ListView _reservationList;
        private Button _addRowButton;
        private ProgressBar _progressBar;
        /// <summary>
        /// Rows whose last save attempt did not succeed, reported through SaveHasFailed and kept
        /// across recreation as JSON under FAILED_SAVES.
        /// </summary>
        private List<ReservationModel> _failedSaves = new();

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Saved state wins over the intent extras; both carry the date under the same key, and
            // only saved state carries the JSON lists.
            var args = savedInstanceState ?? Intent.Extras;
            SetContentView (Resource.Layout.ReservationEditLayout);
            InitToolbar(Resource.Id.main_toolbar, true, true);
            ToolbarText = LocalizationHelper.GetLocalizedText("book_reservations");
            _reservationEditDateTextView = FindViewById<TextView> (Resource.Id.reservation_edit_date);
            // Ticks round-trip the full DateTime; a missing key gives 0 ticks, which is
            // DateTime.MinValue.
            _reservationEditDate = new DateTime(args.GetLong(RESERVATION_DATE, 0));
            _reservationEditDateTextView.Text = ReservationEditViewModel.PageHeader(_reservationEditDate);
            _reservationList = FindViewById<ListView>(Resource.Id.reservation_edit_list);
            _addRowButton = FindViewById<Button>(Resource.Id.add_reservation_row);
            _progressBar = FindViewById<ProgressBar>(Resource.Id.reservation_edit_progress);

            // After recreation the fragment manager restores a shown time picker but not its C#
            // event subscription, so the handler is attached again; the tag must match the one
            // used in ShowTimePicker.
            if (savedInstanceState is not null)
            {
                if (SupportFragmentManager.FindFragmentByTag("TAG_TIME_PICKER") is WilmaTimePickerDialog dlg)
                {
                    dlg.TimeSelected += TimeSelected;
                }
            }

            // Both lists are restored before the first adapter is built, so it already sees them;
            // the server data arrives later through Initialize in OnStart.
            LoadFailedSaves(args);
            LoadUnsavedModels(args);
            UpdateReservationList();
        }

        /// <summary>
        /// Puts rows that had negative ids back into the view model; an absent or empty string
        /// leaves the view model untouched.
        /// </summary>
        private void LoadUnsavedModels(Bundle args)
        {
            string? unsavedModels = args.GetString(UNSAVED_MODELS);
            if (string.IsNullOrEmpty(unsavedModels))
            {
                return;
            }
            var reservations = JsonConvert.DeserializeObject<List<ReservationModel>>(unsavedModels);
            ViewModel.SetUnsavedModels(reservations);
        }

        /// <summary>
        /// Replaces the failed list with the restored one; without the key the list stays as
        /// initialized.
        /// </summary>
        private void LoadFailedSaves(Bundle args)
        {
            var failedSaves = args.GetString(FAILED_SAVES);
            if (string.IsNullOrEmpty(failedSaves))
            {
                return;
            }
            _failedSaves = JsonConvert.DeserializeObject<List<ReservationModel>>(failedSaves);
        }

        private void RegisterEvents()
        {
            // Removing before adding keeps a single subscription even when OnStart runs again
            // without OnSaveInstanceState having unregistered it.
            _addRowButton.Click -= AddRowButton_Click;
            _addRowButton.Click += AddRowButton_Click;
        }

        private void UnregisterEvents()
        {
            _addRowButton.Click -= AddRowButton_Click;
        }

        private void AddRowButton_Click(object sender, EventArgs e)
        {
            ViewModel.AddEmptyRow();
            UpdateReservationList();
        }

        /// <summary>
        /// A fresh adapter is created on every change instead of notifying the old one.
        /// </summary>
        private void UpdateReservationList()
        {
            _reservationList.Adapter = new ReservationEditAdapter(this, _reservationEditDate, ViewModel.Reservations);
            // Enabled only when no row has a negative id, so at most one unsaved row exists: after
            // AddEmptyRow adds one, the button stays disabled until no negative-id row remains.
            _addRowButton.Enabled = ViewModel.Reservations.Count(r => r.Id < 0) == 0;
        }

        /// <summary>
        /// Builds the launch intent carrying only the selected date as ticks, read back in OnCreate
        /// through the same key.
        /// </summary>
        internal static Intent NewIntent(WilmaActivity activity, DateTime selectedDate)
        {
            var intent = WilmaActivity.NewIntent(activity, typeof(ReservationEditActivity));
            var bundle = new Bundle();
            bundle.PutLong(RESERVATION_DATE, selectedDate.Ticks);
            intent.PutExtras(bundle);
            return intent;
        }

        /// <summary>
        /// async void lifecycle override: registration happens synchronously, while the list
        /// refresh runs after the view model finishes initializing for the date, which can be after
        /// OnResume.
        /// </summary>
        protected override async void OnStart()
        {
            base.OnStart();
            
            RegisterEvents();

            await FetchDataWithErrorHandling(() => ViewModel.Initialize(_reservationEditDate));

            UpdateReservationList();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // A new source is needed because one cancelled in OnSaveInstanceState cannot be reset.
            _cts = new CancellationTokenSource();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Cancelling first tells any in-flight SaveChanges to drop its result before the state
            // is captured.
            _cts.Cancel();
            UnregisterEvents();
            outState.PutLong(RESERVATION_DATE, _reservationEditDate.Ticks);
            SaveUnsavedEntries(outState);
            SaveFailedModels(outState);
            base.OnSaveInstanceState(outState);
        }

        private void SaveFailedModels(Bundle outState)
        {
            var jsonList = JsonConvert.SerializeObject(_failedSaves);
            outState.PutString(FAILED_SAVES, jsonList);
        }

        /// <summary>
        /// Only negative-id rows are written; rows already on the server are reloaded by Initialize
        /// in OnStart.
        /// </summary>
        private void SaveUnsavedEntries(Bundle outState)
        {
            var jsonList =
                JsonConvert.SerializeObject(
                    ViewModel.Reservations.Where(item => item.Id < 0)
                );
            outState.PutString(UNSAVED_MODELS, jsonList);
        }

        public void StartTimeClicked(ReservationModel model)
        {
            ShowTimePicker(model.Id, model.StartDate, true);
        }

        /// <summary>
        /// The row id and whether the start or end time is picked travel in the dialog's arguments,
        /// so TimeSelected can find the row from the sender, also after recreation.
        /// </summary>
        private void ShowTimePicker(int modelId, DateTime initialDateTime, bool isStartTime)
        {
            var dlg = WilmaTimePickerDialog.NewInstance(initialDateTime.Hour, initialDateTime.Minute, TimeSelected);
            dlg.Arguments.PutInt(ReservationTimePicker.PICKER_ARGS_ID, modelId);
            dlg.Arguments.PutBoolean(ReservationTimePicker.PICKER_ARGS_START, isStartTime);
            dlg.Show(SupportFragmentManager, "TAG_TIME_PICKER");
        }

        /// <summary>
        /// An end time cannot be picked before a start time: a row whose StartDate is still
        /// MinValue ignores the click.
        /// </summary>
        public void EndTimeClicked(ReservationModel model)
        {
            if (model.StartDate.Equals(DateTime.MinValue))
            {
                return;
            }
            ShowTimePicker(model.Id, model.EndDate, false);
        }

        /// <summary>
        /// Handles both pickers. Editing the start of a complete 8:00–12:00 row saves at once,
        /// while a new row with no end time waits; an end time always triggers a save. Exceptions
        /// go to crash tracking so the async void handler does not crash the app.
        /// </summary>
        public async void TimeSelected(object sender, WilmaTimeSelectedArgs args)
        {
            int modelId = (sender as WilmaTimePickerDialog).Arguments.GetInt(ReservationTimePicker.PICKER_ARGS_ID);
            bool isStartTime = (sender as WilmaTimePickerDialog).Arguments.GetBoolean(ReservationTimePicker.PICKER_ARGS_START);
            try
            {
                if (isStartTime)
                {
                    ViewModel.SetStartTime(modelId, args.Hour, args.Minute);
                    var model = ViewModel.Reservations.FirstOrDefault(r => r.Id.Equals(modelId));
                    
                    if (model != null && model.EndDate > DateTime.MinValue)
                    {
                        await SaveChanges(modelId);
                    }
                }
                else
                {
                    ViewModel.SetEndTime(modelId, args.Hour, args.Minute);
                    await SaveChanges(modelId);
                }
                UpdateReservationList();
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }

        /// <summary>
        /// Positive ids are updated, others saved as new. A null or empty message means success: a
        /// short toast shows, the row leaves the failed list under its id or negated id, and the
        /// early return skips the code after finally. A message or exception shows a toast and then
        /// falls through to record the row as failed.
        /// </summary>
        private async Task SaveChanges(int modelId)
        {
            BeginUpdate();
            try
            {
                string? message;

                if (modelId > 0)
                {
                    message = await FetchDataWithErrorHandling(() => ViewModel.UpdateReservation(modelId));
                }
                else
                {
                    message = await FetchDataWithErrorHandling(() => ViewModel.SaveReservation(modelId));
                }

                // Once the activity state is saved the outcome is ignored, including failure
                // recording.
                if (_cts.IsCancellationRequested)
                {
                    return;
                }

                if (string.IsNullOrEmpty(message))
                {
                    Toast.MakeText(this, LocalizationHelper.GetLocalizedText("reservation_saved"), ToastLength.Short)!.Show();
                    _failedSaves.RemoveAll(item => item?.Id == modelId || item?.Id == -modelId);
                    return;
                }
                else
                {
                    Toast.MakeText(this, message, ToastLength.Long)!.Show();
                }
            }
            catch (ApiErrorException apiErrorEx)
            {
                var text = apiErrorEx.WilmaError.Description;
                if (string.IsNullOrEmpty(text))
                {
                    text = LocalizationHelper.GetLocalizedText("occurred_error");
                }
                Toast.MakeText(this, text, ToastLength.Long)!.Show();

            }
#pragma warning disable CA1031
            catch (Exception)
            {
                Toast.MakeText(this, Resource.String.occurred_general_error, ToastLength.Long)!.Show();
            }
#pragma warning restore CA1031
            finally
            {
                EndUpdate();
            }
            // The row is looked up by the id first and by its negation second.
            var failedModel = ViewModel.Reservations.FirstOrDefault(item => item.Id.Equals(modelId)) ??
                              ViewModel.Reservations.FirstOrDefault(item => item.Id.Equals(-modelId));

            _failedSaves.Add(failedModel);
        }

        /// <summary>
        /// Hides the add button while a request is pending so no row can be added mid-save.
        /// </summary>
        private void BeginUpdate()
        {
            _addRowButton.Visibility = ViewStates.Gone;
            _progressBar.Visibility = ViewStates.Visible;
        }

        private void EndUpdate()
        {
            // Only visibility is restored; whether the button is enabled stays with
            // UpdateReservationList.
            _addRowButton.Visibility = ViewStates.Visible;
            _progressBar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// True when a row with the same id is in the failed list.
        /// </summary>
        public bool SaveHasFailed(ReservationModel model)
        {
            return _failedSaves?.FirstOrDefault(item => item.Id.Equals(model.Id)) is not null;
        }

        /// <summary>
        /// Rows without a start time are removed at once; others need confirmation in a dialog
        /// describing the reservation for this date, whose negative button only closes it.
        /// </summary>
        public async void DeleteClicked(ReservationModel clickedItem)
        {
            if (clickedItem.StartDate == DateTime.MinValue)
            {
                await DeleteReservation(clickedItem);
                return;
            }

            var builder = new MaterialAlertDialogBuilder(this);
            builder.SetTitle(Resource.String.cancel_reservation);
            builder.SetMessage(ReservationsViewModel.ReservationTextForDate(clickedItem, _reservationEditDate));
            builder.SetPositiveButton(Resource.String.yes, async (eventSender, eventargs) => await DeleteReservation(clickedItem));
            builder.SetNegativeButton(Resource.String.no, (eventSender, eventargs) => { });
            builder.Create()!.Show();
        }

        /// <summary>
        /// The list refresh and toasts run on the main thread, also when called from the dialog
        /// callback. Success refreshes the list and shows a short toast; API errors show their
        /// formatted text, other exceptions a general error.
        /// </summary>
        private async Task DeleteReservation(ReservationModel item)
        {
            await MainThread.InvokeOnMainThreadAsync(async () =>
           {
               try
               {
                   await FetchDataWithErrorHandling(() => ViewModel.DeleteReservation(item), default, nameof(DeleteReservation));
                   UpdateReservationList();
                   Toast.MakeText(this, Resource.String.reservation_cancelled, ToastLength.Short)?.Show();
               }
               catch (ApiErrorException apiEx)
               {
                   Toast.MakeText(this, ExceptionHelper.MakeErrorText(apiEx), ToastLength.Long)?.Show();
               }
#pragma warning disable CA1031
               catch (Exception)
               {
                   Toast.MakeText(this, Resource.String.occurred_general_error, ToastLength.Long)?.Show();
               }
#pragma warning restore CA1031
           });
        }

    }
}
