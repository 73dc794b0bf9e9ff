/*
 * Collects a mass reservation as a date range, start and end times and a set of weekdays, all held
 * in the view model. It is launched through NewIntent with the earliest bookable day as ticks.
 * Every picker callback and day button writes to the view model and then calls UpdateUI, which
 * redraws all fields from it. Next serializes the view model and opens the summary screen. When
 * the summary returns OK, this screen finishes as well. Across recreation, OnSaveInstanceState
 * stores the day ticks and the serialized view model, and OnCreate reads them back before the
 * views and events are set up.
 */
using System;
using System.Globalization;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using global::Android.App;
using global::Android.Content;
using global::Android.Graphics;
using global::Android.OS;
using global::Android.Runtime;
using global::Android.Util;
using global::Android.Views;
using global::Android.Widget;
using Wilma.Core.ViewModels;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Helpers;
using Wilma.Lib.V2.Helpers;
using WilmaToolkit.Droid.V2;

namespace Wilma.Droid.Activities
{
    [Activity(Label = "@string/book_reservations")]
    public class ReservationCreatorActivity : WilmaActivity<IReservationCreatorViewModel>
    {
        /// <summary>
        /// Bundle keys, dialog fragment tags and a request code. The tags let a recreated instance
        /// find open pickers in the fragment manager, and INTENT_SUMMARY is matched in
        /// OnActivityResult.
        /// </summary>
        private const string PARAM_UNLOCKDATE = "PARAM_UNLOCKDATE";
        private const string PARAM_VMSTATE = "PARAM_VMSTATE";
        private const string TAG_STARTDATE = "TAG_STARTDATE";
        private const string TAG_ENDDATE = "TAG_ENDDATE";
        private const string TAG_STARTTIME = "TAG_STARTTIME";
        private const string TAG_ENDTIME = "TAG_ENDTIME";
        private const int INTENT_SUMMARY = 1;

        /// <summary>
        /// The earliest bookable day. It seeds the default dates and is passed to every date picker
        /// as the limit.
        /// </summary>
        DateTime _firstAvailableReservationDay;
        View _startDateView;
        TextView _startDateTextView;
        View _endDateView;
        TextView _endDateTextView;
        View _startTimeView;
        TextView _startTimeTextView;
        View _endTimeView;
        TextView _endTimeTextView;
        Button _nextButton;
        Button _buttonMon;
        Button _buttonTue;
        Button _buttonWed;
        Button _buttonThu;
        Button _buttonFri;
        Button _buttonSat;
        Button _buttonSun;
        /// <summary>
        /// Time of the last accepted Next click, in SystemClock.ElapsedRealtime milliseconds, used
        /// by the debounce check.
        /// </summary>
        private long _lastClickTime = 0;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_reservation_creator);

            InitToolbar(Resource.Id.toolbar, true, true);
            ToolbarText = LocalizationHelper.GetLocalizedText("mass_reservation_button_text");

            // A fresh launch reads the intent extras, while recreation reads the saved bundle
            // under the same key. A missing key yields 0 ticks, which is DateTime.MinValue.
            Bundle bundle = savedInstanceState ?? Intent.Extras;
            _firstAvailableReservationDay = new DateTime(bundle.GetLong(PARAM_UNLOCKDATE));

            // On recreation the view model state is restored rather than reset, and date and time dialogs
            // that survived in the fragment manager get their callbacks attached again, because
            // the old handlers belonged to the destroyed instance.
            if (savedInstanceState != null)
            {
                //Restore viewmodelstate
                ViewModel.Deserialize(savedInstanceState.GetString(PARAM_VMSTATE));

                //Restore dialoginstances
                var startDatePicker = SupportFragmentManager.FindFragmentByTag(TAG_STARTDATE) as WilmaDatePickerDialog;
                // The end date picker is looked up only when no start date picker is found.
                if (startDatePicker != null)
                {
                    startDatePicker.DateSelected += StartDateSelected;
                }
                else
                {
                    var endDatePicker = SupportFragmentManager.FindFragmentByTag(TAG_ENDDATE) as WilmaDatePickerDialog;
                    if (endDatePicker != null)
                    {
                        endDatePicker.DateSelected += EndDateSelected;
                    }
                }

                var startTimePicker = SupportFragmentManager.FindFragmentByTag(TAG_STARTTIME) as WilmaTimePickerDialog;
                if (startTimePicker != null)
                {
                    startTimePicker.TimeSelected += StartTimeSelected;
                }
                var endTimePicker = SupportFragmentManager.FindFragmentByTag(TAG_ENDTIME) as WilmaTimePickerDialog;
                if (endTimePicker != null)
                {
                    endTimePicker.TimeSelected += EndTimeSelected;
                }
            }
            else
            {
                //Init viewmodel with default values with first available reservation day
                SetViewModelDefaults();
            }

            _startDateView = FindViewById<View>(Resource.Id.startdate_view);
            _startDateTextView = FindViewById<TextView>(Resource.Id.startdate_textview);
            _endDateView = FindViewById<View>(Resource.Id.enddate_view);
            _endDateTextView = FindViewById<TextView>(Resource.Id.enddate_textview);
            _startTimeView = FindViewById<View>(Resource.Id.starttime_view);
            _startTimeTextView = FindViewById<TextView>(Resource.Id.starttime_textview);
            _endTimeView = FindViewById<View>(Resource.Id.endtime_view);
            _endTimeTextView = FindViewById<TextView>(Resource.Id.endtime_textview);
            _nextButton = FindViewById<Button>(Resource.Id.next_button);
            _buttonMon = FindViewById<Button>(Resource.Id.button_monday);
            _buttonTue = FindViewById<Button>(Resource.Id.button_tuesday);
            _buttonWed = FindViewById<Button>(Resource.Id.button_wednesday);
            _buttonThu = FindViewById<Button>(Resource.Id.button_thursday);
            _buttonFri = FindViewById<Button>(Resource.Id.button_friday);
            _buttonSat = FindViewById<Button>(Resource.Id.button_saturday);
            _buttonSun = FindViewById<Button>(Resource.Id.button_sunday);

            // Must run after the FindViewById calls, because it subscribes to those views.
            RegisterEvents();
        }

        /// <summary>
        /// One handler serves all seven day buttons and tells the day by comparing the sender
        /// reference with each field; UpdateUI then recolors the buttons.
        /// </summary>
        void DayButtonMon_Click(object sender, EventArgs e)
        {
            if (sender == _buttonMon)
            {
                ButtonClicked(DayOfWeek.Monday);
            }
            else if (sender == _buttonTue)
            {
                ButtonClicked(DayOfWeek.Tuesday);
            }
            else if (sender == _buttonWed)
            {
                ButtonClicked(DayOfWeek.Wednesday);
            }
            else if (sender == _buttonThu)
            {
                ButtonClicked(DayOfWeek.Thursday);
            }
            else if (sender == _buttonFri)
            {
                ButtonClicked(DayOfWeek.Friday);
            }
            else if (sender == _buttonSat)
            {
                ButtonClicked(DayOfWeek.Saturday);
            }
            else if (sender == _buttonSun)
            {
                ButtonClicked(DayOfWeek.Sunday);
            }

            UpdateUI();

        }

        void ButtonClicked(DayOfWeek clickedDay)
        {
            // Toggles the day: a selected day becomes unselected and the reverse.
            var newState = !ViewModel.IsDaySelected(clickedDay);
            ViewModel.SetDaySelected(clickedDay, newState);
        }

        void SetViewModelDefaults()
        {
            ViewModel.SetStartDate(_firstAvailableReservationDay);
            ViewModel.SetEndDate(_firstAvailableReservationDay);
            // A fresh screen starts as one day, the first bookable one, from 08:00 to 16:00.
            ViewModel.SetStartTime(8, 0);
            ViewModel.SetEndTime(16, 0);
        }

        void RegisterEvents()
        {
            // Removing the handlers first means a repeated call cannot attach them twice; removing
            // a handler that is not attached has no effect.
            UnregisterEvents();

            ViewModel.CanSaveChanged += ViewModel_CanSaveChanged;
            _startDateView.Click += StartDateView_Click;
            _endDateView.Click += EndDateView_Click;
            _startTimeView.Click += StartTimeView_Click;
            _endTimeView.Click += EndTimeView_Click;
            _nextButton.Click += NextButton_Click;
            _buttonMon.Click += DayButtonMon_Click;
            _buttonTue.Click += DayButtonMon_Click;
            _buttonWed.Click += DayButtonMon_Click;
            _buttonThu.Click += DayButtonMon_Click;
            _buttonFri.Click += DayButtonMon_Click;
            _buttonSat.Click += DayButtonMon_Click;
            _buttonSun.Click += DayButtonMon_Click;
        }

        void UnregisterEvents()
        {
            ViewModel.CanSaveChanged -= ViewModel_CanSaveChanged;
            _startDateView.Click -= StartDateView_Click;
            _endDateView.Click -= EndDateView_Click;
            _startTimeView.Click -= StartTimeView_Click;
            _endTimeView.Click -= EndTimeView_Click;
            _nextButton.Click -= NextButton_Click;
            _buttonMon.Click -= DayButtonMon_Click;
            _buttonTue.Click -= DayButtonMon_Click;
            _buttonWed.Click -= DayButtonMon_Click;
            _buttonThu.Click -= DayButtonMon_Click;
            _buttonFri.Click -= DayButtonMon_Click;
            _buttonSat.Click -= DayButtonMon_Click;
            _buttonSun.Click -= DayButtonMon_Click;
        }

        async void NextButton_Click(object sender, EventArgs e)
        {
            //Implement debounce guard
            if (SystemClock.ElapsedRealtime() - _lastClickTime < 1000)
            {
                return;
            }
            _lastClickTime = SystemClock.ElapsedRealtime();

            if (!ViewModel.CanSave())
            {
                return;
            }
            try
            {
                // The summary screen receives the view model state as a serialized string, not a
                // shared object.
                Intent intent = ReservationSummaryActivity.NewIntent(this, ViewModel.Serialize());
                StartActivityForResult(intent, INTENT_SUMMARY);
            }
            catch
            { }
        }

        void EndTimeView_Click(object sender, EventArgs e)
        {
            AskEndTime();
        }

        void StartTimeView_Click(object sender, EventArgs e)
        {
            AskStartTime();
        }

        void EndDateView_Click(object sender, EventArgs e)
        {
            AskEndDate();
        }

        void StartDateView_Click(object sender, EventArgs e)
        {
            AskStartDate();
        }

        void ViewModel_CanSaveChanged(object sender, Core.ViewModels.CanSaveChangedEventArgs e)
        {
            // The view model's notification controls whether Next is enabled; UpdateUI separately
            // sets only the button's background.
            _nextButton.Enabled = e.CanSave;
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Saves the ticks and serialized view model that OnCreate reads back on recreation.
            outState.PutLong(PARAM_UNLOCKDATE, _firstAvailableReservationDay.Ticks);
            outState.PutString(PARAM_VMSTATE, ViewModel.Serialize());
            base.OnSaveInstanceState(outState);
        }

        protected override void OnDestroy()
        {
            // Drops every subscription, including the view model's CanSaveChanged, so nothing
            // calls back into this destroyed activity.
            UnregisterEvents();
            base.OnDestroy();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // A confirmed summary closes this creator as well; any other request or result goes to
            // the base class.
            if (requestCode == INTENT_SUMMARY && resultCode == Result.Ok)
            {
                Finish();
            }
            else
            {
                base.OnActivityResult(requestCode, resultCode, data);
            }
        }

        internal static Intent NewIntent(WilmaActivity wilmaActivity, DateTime reservationAvailableDate)
        {
            Intent intent = NavigatorHelper.NewIntent(wilmaActivity, typeof(ReservationCreatorActivity));
            // The date travels as ticks, which OnCreate turns back into a DateTime with new
            // DateTime(ticks).
            intent.PutExtra(PARAM_UNLOCKDATE, reservationAvailableDate.Ticks);
            return intent;
        }

        protected async override void OnStart()
        {
            base.OnStart();

            try
            {
                // Redraws from the view model each time the screen becomes visible, which also
                // covers state restored in OnCreate.
                UpdateUI();
            }
            catch
            { }


        }

        void AskStartDate()
        {
            // The picker opens on the current start date and receives the first bookable day as
            // its limit. The tag lets a recreated activity reattach StartDateSelected.
            var dialog = WilmaDatePickerDialog.NewMassReservationCalenderInstance(ViewModel.StartDate, _firstAvailableReservationDay, StartDateSelected);
            dialog.Show(SupportFragmentManager, TAG_STARTDATE);
        }

        void StartDateSelected(object sender, WilmaDateSelectedArgs e)
        {
            DateTime dt = e.SelectedDate;
            ViewModel.SetStartDate(dt);
            // Keeps the end no earlier than the start by comparing full ticks. For example,
            // picking the 10th while the end is the 8th moves the end to the 10th, but a start of
            // the 5th leaves an end of the 8th.
            ViewModel.SetEndDate(new DateTime(Math.Max(dt.Ticks, ViewModel.EndDate.Ticks)));
            UpdateUI();
        }

        void AskEndDate()
        {
            var dialog = WilmaDatePickerDialog.NewMassReservationCalenderInstance(ViewModel.EndDate, _firstAvailableReservationDay, EndDateSelected);
            dialog.Show(SupportFragmentManager, TAG_ENDDATE);
        }

        void AskStartTime()
        {
            // The time picker starts from the hour and minute of StartDate, so the view model
            // keeps the date and time in one DateTime.
            var dialog = WilmaTimePickerDialog.NewInstance(ViewModel.StartDate.Hour, ViewModel.StartDate.Minute, StartTimeSelected);
            dialog.Show(SupportFragmentManager, TAG_STARTTIME);
        }

        void StartTimeSelected(object sender, WilmaTimeSelectedArgs e)
        {
            ViewModel.SetStartTime(e.Hour, e.Minute);
            UpdateUI();
        }

        void AskEndTime()
        {
            var dialog = WilmaTimePickerDialog.NewInstance(ViewModel.EndDate.Hour, ViewModel.EndDate.Minute, EndTimeSelected);
            dialog.Show(SupportFragmentManager, TAG_ENDTIME);
        }

        void EndTimeSelected(object sender, WilmaTimeSelectedArgs e)
        {
            ViewModel.SetEndTime(e.Hour, e.Minute);
            UpdateUI();
        }

        void EndDateSelected(object sender, WilmaDateSelectedArgs e)
        {
            DateTime dt = e.SelectedDate;
            ViewModel.SetEndDate(dt);
            // Mirrors StartDateSelected: picking an end before the current start pulls the start
            // back to the picked end.
            ViewModel.SetStartDate(new DateTime(Math.Min(dt.Ticks, ViewModel.StartDate.Ticks)));
            UpdateUI();
        }

        /// <summary>
        /// Selected days get the filled drawable and stGray7 text; unselected days get the plain
        /// drawable and black text.
        /// </summary>
        void UpdateButtonColor(Button button, bool selected)
        {
            Color color;
            if (selected)
            {
                button.SetBackgroundResource(Resource.Drawable.rounded_day_selected);
                color = new Color(ContextCompat.GetColor(this, Resource.Color.stGray7));
                button.SetTextColor(color);
            }
            else
            {
                button.SetBackgroundResource(Resource.Drawable.rounded_day_notselected);
                color = new Color(ContextCompat.GetColor(this, Resource.Color.blackText));
                button.SetTextColor(color);
            }
        }

        void UpdateUI()
        {
            _startDateTextView.Text = ViewModel.StartDate.ToString("dd.MM.yyyy");
            _endDateTextView.Text = ViewModel.EndDate.ToString("dd.MM.yyyy");
            // Times use the invariant culture, so they always show as 24-hour HH:mm.
            _startTimeTextView.Text = ViewModel.StartDate.ToString("HH:mm", CultureInfo.InvariantCulture);
            // An overnight range prefixes the end time with the localized overnight label in
            // parentheses.
            if (ViewModel.IsOverNight())
            {
                _endTimeTextView.Text = "(" + LocalizationHelper.GetLocalizedText("reservation_overnight") + ") " + ViewModel.EndDate.ToString("HH:mm", CultureInfo.InvariantCulture);
            }
            else
            {
                _endTimeTextView.Text = ViewModel.EndDate.ToString("HH:mm", CultureInfo.InvariantCulture);
            }

            UpdateButtonColor(_buttonMon, ViewModel.IsDaySelected(DayOfWeek.Monday));
            UpdateButtonColor(_buttonTue, ViewModel.IsDaySelected(DayOfWeek.Tuesday));
            UpdateButtonColor(_buttonWed, ViewModel.IsDaySelected(DayOfWeek.Wednesday));
            UpdateButtonColor(_buttonThu, ViewModel.IsDaySelected(DayOfWeek.Thursday));
            UpdateButtonColor(_buttonFri, ViewModel.IsDaySelected(DayOfWeek.Friday));
            UpdateButtonColor(_buttonSat, ViewModel.IsDaySelected(DayOfWeek.Saturday));
            UpdateButtonColor(_buttonSun, ViewModel.IsDaySelected(DayOfWeek.Sunday));

            // Only the background follows CanSave here; the enabled state comes from the
            // CanSaveChanged event.
            if (ViewModel.CanSave())
            {
                _nextButton.SetBackgroundResource(Resource.Drawable.btn_noborder);
            }
            else
            {
                _nextButton.SetBackgroundResource(Resource.Drawable.btn_border_gray);
            }
        }
    }
}
