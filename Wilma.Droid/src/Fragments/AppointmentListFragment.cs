/*
 * Shows the appointments attached to one message in a list and reports taps on them. OnCreate
 * reads the message id from the fragment arguments under "itemid", falling back to 0. OnStart
 * passes that id to the view model, loads the message, moves the participating appointment for
 * that id to the top, and binds the visible appointments to the list that OnCreateView inflated. A
 * tap raises AppointmentClicked with the appointment id and the loaded message's id.
 * AppointmentClickedArgs packs those ids into a Bundle and reads them back with the same keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Wilma.Droid.Adapters;
using Wilma.Droid.Helpers;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Models.Messaging.V1;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Fragments
{
    public class AppointmentListFragment : WilmaFragment<IAppointmentViewModel>
    {
        private int _messageID;
        private ListView? _appointmentList;
        private AppointmentAdapter? _adapter;
        private MessageContentModel? _messageContent;

        public event AppointmentClickedHandler AppointmentClicked;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _messageID = Arguments?.GetInt("itemid") ?? 0;
            LogScreen($"{nameof(AppointmentListFragment)}");
        }

        public override async void OnStart()
        {
            base.OnStart();
            try
            {
                // The id is set on the view model first because GetMessageFromServer is called
                // without an id.
                ViewModel.SelectedMessageId = _messageID;
                var result = await FetchDataWithErrorHandling(() => ViewModel.GetMessageFromServer(), null, default, nameof(OnStart));
                _messageContent = result;

                // This is true only when Events exists and is empty; if any link is null the
                // comparison is null, so the code goes on and binds an empty list.
                if (_messageContent?.EventData?.Events?.Any() == false)
                {
                    return;
                }

                var appointments = _messageContent?.EventData?.Events?.ToList() ?? new List<AppointmentModel>();
                // Example: [A, B, C] where B matches the message id and is participating becomes
                // [B, A, C].
                var selected = appointments.FirstOrDefault(x => x.MessageID == _messageID && x.IsParticipating);

                if (selected != null)
                {
                    appointments.Remove(selected);
                    appointments.Insert(0, selected);
                }

                // Filtering after the reorder keeps the selected appointment first if it is
                // visible.
                _adapter = new AppointmentAdapter(Activity, appointments.Where(x => x.IsVisible).ToList());
                _appointmentList!.Adapter = _adapter;
            }
            catch (BaseException)
            {
                // Library errors are dropped here and leave the list unbound; only other
                // exceptions reach crash tracking below.
                return;
            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception, new Dictionary<string, string>
                    { { nameof(AppointmentListFragment), nameof(OnStart) } });
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_appointments, container, false);
            _appointmentList = view.FindViewById<ListView>(Resource.Id.appoinmentsList)!;
            _appointmentList.ItemClick += AppointmentList_ItemClick;

            return view;
        }

        private void AppointmentList_ItemClick(object? sender, AdapterView.ItemClickEventArgs e)
        {
            var appointment = _adapter?.GetItem(e.Position);
            var args = new AppointmentClickedArgs();

            // A tap that comes before loading finishes raises no event.
            if((_adapter == null) || (appointment == null) || (_messageContent == null)) {
                return;
            }

            args.AppointmentID = appointment.ApptID;
            // The message id comes from the loaded content, not from the argument read in
            // OnCreate.
            args.MessageID = _messageContent.Id;

            AppointmentClicked?.Invoke(sender, args);
        }

        /// <summary>
        /// Callers should put the message id under "itemid" in args, because that is the key
        /// OnCreate reads.
        /// </summary>
        public static Fragment newInstance(Bundle args)
        {
            var fragment = new AppointmentListFragment();
            fragment.Arguments = args;

            return fragment;
        }
    }

    public class AppointmentClickedArgs : EventArgs
    {
        public int MessageID = 0;
        public int AppointmentID = 0;
        public string? UserID = null;

        private const string ARG_NAME_MSG = "itemid";
        private const string ARG_NAME_APP = "appointmentid";
        private const string ARG_NAME_USERID = "userid";

        /// <summary>
        /// Each get builds a new Bundle whose keys match Parse, so Parse(x.Args) gives back the
        /// same three values.
        /// </summary>
        public Bundle Args
        {
            get { 
                Bundle args = new Bundle();
                args.PutInt(ARG_NAME_MSG, MessageID);
                args.PutInt(ARG_NAME_APP, AppointmentID);
                args.PutString(ARG_NAME_USERID, UserID);

                return args;
            }
        }

        /// <summary>
        /// Missing keys come back as 0 for the ids and null for UserID.
        /// </summary>
        public static AppointmentClickedArgs Parse(Bundle args)
        {
            AppointmentClickedArgs myArgs = new AppointmentClickedArgs();

            myArgs.MessageID = args.GetInt(ARG_NAME_MSG);
            myArgs.AppointmentID = args.GetInt(ARG_NAME_APP);
            myArgs.UserID = args.GetString(ARG_NAME_USERID);

            return myArgs;
        }
    }
}
