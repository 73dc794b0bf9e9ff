/*
 * Shows one appointment from a message in a dialog and lets the user apply, change the participant
 * count, dismiss or cancel through a spinner. OnCreate reads the message and appointment IDs from
 * the arguments, OnCreateView binds the views, OnViewCreated hooks up the spinner handler, and
 * OnStart fetches the message through the view model, picks the appointment and fills the views.
 * The spinner items come from the appointment's flags and MaxPersons. Picking one maps the item to
 * an action and a participant count and sends them through the view model. The initialized flag
 * swallows the first selection event after each new adapter, so preselection sends no request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.Messaging.V1;
using static Wilma.Core.ViewModels.Messaging.Contracts.AppointmentViewModel;
using Convert = System.Convert;

namespace Wilma.Droid.Fragments
{
    public class AppointmentFragment : WilmaDialogFragment<IAppointmentViewModel>
    {
        /// <summary>
        /// Hides the base class TAG with this dialog's own tag value.
        /// </summary>
        public new const string TAG = "APPOINTMENT_DIALOG_FRAGMENT";

        /// <summary>
        /// Appointment shown in the dialog. Its ParticipantCount is overwritten locally after each
        /// successful save, so later selections compare against the last count sent.
        /// </summary>
        private AppointmentModel _appointment;

        private TextView mAppointmentTime;
        private TextView mAppointmentRegistration;
        private TextView mAppointmentCancellation;
        private TextView mAppointmentMsgSubject;
        private TextView mAppointmentMsgSender;
        private TextView mInfo;
        private Spinner mParticipantSpinner;
        /// <summary>
        /// Set to false just before a new adapter is assigned. The first ItemSelected after that
        /// only sets it back to true, so only later picks reach the server.
        /// </summary>
        private bool initialized;

        int mMessageID;
        int mAppointmentID;
        MessageContentModel _messageContent = null;


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var parameters = AppointmentClickedArgs.Parse(Arguments);
            mMessageID = parameters.MessageID;
            mAppointmentID = parameters.AppointmentID;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.PopUp_Appointment, container, false);

            mAppointmentTime = view.FindViewById<TextView>(Resource.Id.appointment_time);
            mAppointmentRegistration = view.FindViewById<TextView>(Resource.Id.appointment_registration);
            mAppointmentCancellation = view.FindViewById<TextView>(Resource.Id.appointment_cancellation);
            mAppointmentMsgSubject = view.FindViewById<TextView>(Resource.Id.appointment_msg_subject);
            mAppointmentMsgSender = view.FindViewById<TextView>(Resource.Id.appointment_msg_sender);
            mParticipantSpinner = view.FindViewById<Spinner>(Resource.Id.appointment_participant_count);
            mInfo = view.FindViewById<TextView>(Resource.Id.appointment_info);
            return view;
        }

        public override async void OnStart()
        {
            base.OnStart();

            try
            {
                // The view model fetches the message by this ID, so it has to be set before
                // GetMessageFromServer is called.
                ViewModel.SelectedMessageId = mMessageID;
                _messageContent = await ViewModel.GetMessageFromServer();

                // Prefers an event with the wanted ID that the user already participates in, and
                // otherwise falls back to the first event with that ID. If no event matches,
                // _appointment stays null, CreateContent throws, and the catch below leaves the
                // dialog unfilled.
                _appointment = _messageContent.EventData.Events.FirstOrDefault(x => x.IsParticipating && x.ApptID.Equals(mAppointmentID));

                _appointment = _appointment ?? _messageContent.EventData.Events.FirstOrDefault(a => a.ApptID.Equals(mAppointmentID));
                CreateContent();
            }
            catch (Exception)
            {
                // Any failure while fetching, looking up or binding ends OnStart without filling
                // the remaining views.
                return;
            }
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // The handler is attached here, before OnStart fills the spinner, so it is in place
            // when the adapter is assigned.
            if (mParticipantSpinner != null)
            {
                mParticipantSpinner.ItemSelected += Spinner_ItemSelected;
            }
        }

        void CreateContent()
        {
            mAppointmentTime.Text = _appointment.TimeSingleRow;
            mAppointmentMsgSubject.Text = _messageContent.Subject;
            mAppointmentMsgSender.Text = _messageContent.Sender;
            mInfo.Text = _appointment.Info;

            // The spinner appears only when the appointment can be enrolled in, modified or
            // cancelled. The registration and cancellation texts are set only for appliable events
            // and are otherwise left unchanged.
            if (_appointment.IsEnrollable || _appointment.IsModifiable || _appointment.IsCancellable)
            {
                mParticipantSpinner.Visibility = ViewStates.Visible;
                PopulateParticipantSpinner(mParticipantSpinner);
                if (_appointment.IsAppliableEvent)
                {
                    mAppointmentRegistration.Text = _appointment.EnrollmentSingleRow;
                    mAppointmentCancellation.Text = _appointment.EnrollmentCancelText;
                }
            }
            else
            {
                mParticipantSpinner.Visibility = ViewStates.Gone;
            }
        }

        private void PopulateParticipantSpinner(Spinner spinner)
        {
            var customSpinnerItems = AppointmentParticipantCountOptions(_appointment.IsParticipating);
            var adapter = new AppointmentEnrollmentSelectionAdapter(Activity, customSpinnerItems);

            adapter.SetDropDownViewResource(Resource.Layout.Item_Spinner);
            // Cleared before the adapter is assigned, so Spinner_ItemSelected swallows the
            // selection event that the spinner raises for this setup.
            initialized = false;
            spinner.Adapter = adapter;
            // A participating appointment preselects the Number item equal to its ParticipantCount
            // (a count of 2 selects caption "2"). A dismissed one preselects the Dismiss item.
            // Otherwise position 0, the Empty item, is shown. If no matching item exists, such as
            // a count above MaxPersons, or no Dismiss item because IsDismissable is false, the
            // spinner stays at its default first position.
            if (_appointment.IsParticipating)
            {
                var participantCount = _appointment.ParticipantCount;
                var selection = customSpinnerItems.FirstOrDefault(i => i.Type == AppointmentEnrollmentItemType.Number && i.NumberValue == participantCount);
                if (selection != null)
                {
                    spinner.SetSelection(customSpinnerItems.IndexOf(selection));
                }
            }
            else if (_appointment.IsDismissed)
            {
                var selection = customSpinnerItems.FirstOrDefault(i => i.Type == AppointmentEnrollmentItemType.DontParticipate);
                if (selection != null)
                {
                    spinner.SetSelection(customSpinnerItems.IndexOf(selection));
                }
            }
            else
            {
                // PREVENT SPINNER FROM EXECUTING A REQUEST
                spinner.SetSelection(0);
            }
        }

        /// <summary>
        /// Builds the items in a fixed order: Cancel when participating or Empty when not (exactly
        /// one of the two), then Dismiss if allowed, then the Number items. For example, a
        /// participating, dismissable appointment with MaxPersons 3 gives Cancel, Dismiss, 1, 2, 3.
        /// A non-participating, non-dismissable one with MaxPersons 0 gives Empty, 1.
        /// </summary>
        List<AppointmentEnrollmentSelectionItem> AppointmentParticipantCountOptions(bool isParticipating)
        {
            List<AppointmentEnrollmentSelectionItem> options = new List<AppointmentEnrollmentSelectionItem>();

            if (isParticipating)
            {
                var item = new AppointmentEnrollmentSelectionItem { Caption = LocalizationHelper.GetLocalizedText(@"appointment_cancel"), NumberValue = 0, Type = AppointmentEnrollmentItemType.Cancel };
                options.Add(item);
            }

            if (!isParticipating)
            {
                var item = new AppointmentEnrollmentSelectionItem
                { Caption = LocalizationHelper.GetLocalizedText(@"appointment_not_handled"), NumberValue = 0, Type = AppointmentEnrollmentItemType.Empty };
                options.Add(item);
            }

            if (_appointment.IsDismissable)
            {
                options.Add(new AppointmentEnrollmentSelectionItem { Caption = LocalizationHelper.GetLocalizedText(@"appointment_dismiss"), Type = AppointmentEnrollmentItemType.DontParticipate, NumberValue = 0 });
            }

            if (_appointment.MaxPersons == 0)
            {
                options.Add(new AppointmentEnrollmentSelectionItem { Caption = "1", Type = AppointmentEnrollmentItemType.Number, NumberValue = 1 }); // One person limit when 0 max participants...
            }
            else
            {
                // A negative MaxPersons adds no Number items.
                for (var i = 1; i <= _appointment.MaxPersons; i++)
                {
                    options.Add(new AppointmentEnrollmentSelectionItem { Caption = i.ToString(), Type = AppointmentEnrollmentItemType.Number, NumberValue = i });
                }
            }
            return options;
        }

        /// <summary>
        /// Runs for each spinner selection after the swallowed initial one. The spinner is disabled
        /// while requests run and re-enabled in finally, which also runs after the early returns.
        /// </summary>
        async void Spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            if (!initialized)
            {
                initialized = true;
                return;
            }
            mParticipantSpinner.Enabled = false;
            try
            {
                AppointmentDataModel response = null;
                var adapter = mParticipantSpinner.Adapter as AppointmentEnrollmentSelectionAdapter;
                var selectedItem = adapter.GetItem(mParticipantSpinner.SelectedItemPosition);

                // The Empty placeholder stands for no choice, so nothing is sent.
                if (selectedItem?.Type == AppointmentEnrollmentItemType.Empty)
                {
                    return;
                }

                // HIER PRÜFEN, OB WIRKLICH EIN TEILNEHMER GEFUNDEN WURDE
                if (selectedItem?.Type == AppointmentEnrollmentItemType.Cancel && _appointment.ParticipantCount == 0)
                {
                    return;
                }

                // Changing an existing enrollment first sends a Dismiss request, which also sets
                // ParticipantCount to 0 locally, and then the chosen action. For example,
                // participating with 2 and picking 3 sends Dismiss with appointment ID 0 and count
                // 0, then Modify with count 3, because the first save does not change
                // IsParticipating. ParticipantCount ends at 3.
                if (_appointment.ParticipantCount > 0 && selectedItem.Type != AppointmentEnrollmentItemType.Cancel)
                {
                    await SaveAppointment(_messageContent.Id, _appointment, new AppointmentEnrollmentSelectionItem { NumberValue = 0, Type = AppointmentEnrollmentItemType.DontParticipate });
                }
                response = await SaveAppointment(_messageContent.Id, _appointment, selectedItem);
                // A toast appears only when the response carries a ResultMessage; a null response
                // or message shows nothing.
                var resultMessage = response?.ResultMessage;
                if (resultMessage != null)
                {
                    Toast.MakeText(Activity, response.ResultMessage?.Message, ToastLength.Long)?.Show();
                }
            }
            catch (BaseException)
            {
                // A BaseException gets the generic save-error toast without being reported to
                // crash tracking.
                Toast t = Toast.MakeText(Activity, Resource.String.error_while_saving, ToastLength.Long);
                t?.Show();
            }
            catch (Exception e1)
            {
                // Any other exception is reported to crash tracking before the same toast is
                // shown.
                Wilma.Utils.Crashlytics.Crashes.Crashes.TrackError(e1);
                Toast t = Toast.MakeText(Activity, Resource.String.error_while_saving, ToastLength.Long);
                t?.Show();
            }
            finally
            {
                mParticipantSpinner.Enabled = true;
            }
        }

        /// <summary>
        /// Maps the selected item to the appointment ID, participant count and action that the view
        /// model expects, sends them, and then stores the sent count on the appointment. If the
        /// view model throws, ParticipantCount is left unchanged.
        /// </summary>
        private async Task<AppointmentDataModel> SaveAppointment(int messageId, AppointmentModel appointment, AppointmentEnrollmentSelectionItem selectedItem)
        {
            var apptId = 0;
            var participantCount = 0;
            var actionType = WilmaApi.AppointmentAction.Undefined;

            switch (selectedItem.Type)
            {
                case AppointmentEnrollmentItemType.Cancel:
                    apptId = appointment.ApptID;
                    participantCount = 0;
                    actionType = WilmaApi.AppointmentAction.Cancel;
                    break;

                case AppointmentEnrollmentItemType.DontParticipate:
                    // Dismiss requests send appointment ID 0 rather than the appointment's own ID.
                    apptId = 0;
                    participantCount = 0;
                    actionType = WilmaApi.AppointmentAction.Dismiss;
                    break;

                // DUMMY ADDED TO DENY PARTICIANTS REQUESTS, HANDLED ABOVE
                case AppointmentEnrollmentItemType.Empty:
                    // When both flags are set, the Dismiss values win because they are assigned
                    // second. When neither is set, the Undefined action is sent with ID 0 and
                    // count 0.
                    if (_appointment.IsParticipating)
                    {
                        apptId = appointment.ApptID;
                        participantCount = 0;
                        actionType = WilmaApi.AppointmentAction.Cancel;
                    }
                    if (_appointment.IsDismissed)
                    {
                        apptId = 0;
                        participantCount = 0;
                        actionType = WilmaApi.AppointmentAction.Dismiss;
                    }
                    break;

                default:
                    // For Number items the count is the item's value. The action is Modify for an
                    // existing participation or Apply for a new one.
                    participantCount = selectedItem.NumberValue;
                    apptId = _appointment.ApptID;
                    actionType = appointment.IsParticipating ? WilmaApi.AppointmentAction.Modify : WilmaApi.AppointmentAction.Apply;
                    break;
            }
            var response = await ViewModel.SaveAppointment(messageId, apptId, participantCount, actionType);
            appointment.ParticipantCount = participantCount;

            return response;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialog = base.OnCreateDialog(savedInstanceState);
            // Removes the dialog's title bar. RequestWindowFeature takes the feature as an int,
            // hence the conversion.
            dialog.RequestWindowFeature(Convert.ToInt32(WindowFeatures.NoTitle));
            return dialog;
        }

        /// <summary>
        /// OnCreate reads the arguments, so they must hold the message and appointment IDs in the
        /// form AppointmentClickedArgs.Parse expects.
        /// </summary>
        public static AndroidX.Fragment.App.Fragment newInstance(Bundle args)
        {
            var fragment = new AppointmentFragment() { Arguments = args };
            return fragment;
        }
    }

    /// <summary>
    /// Renders each spinner item as its Caption. The base is given layout resource 0 because
    /// GetView inflates Item_Spinner itself.
    /// </summary>
    public class AppointmentEnrollmentSelectionAdapter : ArrayAdapter<AppointmentEnrollmentSelectionItem>
    {
        public AppointmentEnrollmentSelectionAdapter(Android.Content.Context context, System.Collections.Generic.IList<AppointmentEnrollmentSelectionItem> list) : base(context, 0, list)
        {
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Reuses convertView when one is given; otherwise it inflates through the context,
            // which must be an Activity for this cast to work.
            var view = convertView ?? (Context as Activity).LayoutInflater.Inflate(Resource.Layout.Item_Spinner, parent, false);
            var textHolder = view.FindViewById<TextView>(Android.Resource.Id.Text1);
            var item = GetItem(position);
            textHolder.Text = item.Caption;
            return view;
        }
    }

    /// <summary>
    /// One spinner entry: Caption is its label, Type decides the action in SaveAppointment, and
    /// NumberValue is the participant count sent for Number items.
    /// </summary>
    public class AppointmentEnrollmentSelectionItem
    {
        public string Caption { get; set; }
        public int NumberValue { get; set; }
        public AppointmentEnrollmentItemType Type { get; set; }

        /// <summary>
        /// Returns Caption so the item's text form matches the label GetView shows.
        /// </summary>
        public override string ToString()
        {
            return Caption;
        }
    }
}
