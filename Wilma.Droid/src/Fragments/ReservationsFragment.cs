/*
 * Drives the reservations screen: a paged calendar, a text view with the selected day's
 * reservations, add, delete and mass-reservation buttons, and a bottom bar summarising reservation
 * time. On start it loads the view model from cache and then from the server, subscribes to date
 * selection and fetches the active month's times. Date changes, connectivity changes and page
 * swipes all lead into UpdateMainPage or UpdateReservationTimes, which read cache before network.
 * The selected date lives in the view model while _activeMonth follows the pager, and both survive
 * recreation through the saved-state bundle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AndroidX.Activity.Result;
using AndroidX.Activity.Result.Contract;
using AndroidX.Core.View;
using AndroidX.ViewPager;
using AndroidX.ViewPager2.Widget;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using Google.Android.Material.Dialog;
using Wilma.Droid.Activities;
using Wilma.Droid.Helpers;
using Wilma.Droid.Widgets;
using Wilma.Core.Helpers;
using Wilma.Core.ViewModels;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Models.EarlyEdu;
using Object = Java.Lang.Object;
using Wilma.Lib.V2.Exceptions;
using WilmaToolkit.Droid.V2;

namespace Wilma.Droid.Fragments
{
    public class ReservationsFragment : WilmaFragment<IReservationsViewModel>, IDateClickListener, IMenuProvider
    {
        /// <summary>
        /// Keys for the saved-state bundle; the values are stored as DateTime ticks and read back
        /// in OnCreate.
        /// </summary>
        private static readonly string PARAM_DATE = "PARAM_DATE";
        private static readonly string PARAM_ACTIVE_MONTH = "PARAM_MONTH";

        private ViewPager2 _calendarViewPager;
        private TextView _reservationTextView;
        private TextView _currentDateTextView;
        private ReservationsCalendarPagerAdapter _adapter;
        /// <summary>
        /// Date of the pager page currently shown. Every page change compares the adapter's date
        /// with it to skip refetching the same page, and it is the month passed to
        /// UpdateReservationTimes.
        /// </summary>
        private DateTime _activeMonth;
        private TextView _calendarMonth;
        private ImageButton _calendarLeft;
        private ImageButton _calendarRight;
        private ImageButton _addReservationButton;
        private ImageButton _deleteReservationButton;
        private ImageView _checkImageView;
        private TextView _availableReservationTextView;
        private TextView _remainingTimeLabelTextView;
        private CardView _remainingTimeCardView;
        private LinearLayout _bottomReservationTimeBar;
        private Button _massReservationButton;
        /// <summary>
        /// Last accepted mass-reservation click, in SystemClock.ElapsedRealtime milliseconds;
        /// starting at zero lets the first click through.
        /// </summary>
        private long mLastClickTime = 0;
        private CalendarViewPagerPageChangeCallbackHandler _pagerPageChangeCallbackHandler;
        private ActivityResultLauncher _reservationCreatorLauncher;
        private ActivityResultLauncher _reservationEditLauncher;
        private IMenuHost _menuHost;

        /// <summary>
        /// Explicit interface member so the calendar adapter, which receives this fragment as its
        /// listener, reaches the same view model.
        /// </summary>
        IReservationsViewModel IDateClickListener.ViewModel
        {
            get
            {
                return ViewModel;
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // A restored state rebuilds both dates from ticks and drops the time part. A missing
            // key falls back to zero ticks, which is DateTime.MinValue. A fresh start uses the
            // current time for both, including its time of day.
            if (null != savedInstanceState)
            {
                ViewModel.SelectedDate = new DateTime(savedInstanceState.GetLong(PARAM_DATE, 0)).Date;
                _activeMonth = new DateTime(savedInstanceState.GetLong(PARAM_ACTIVE_MONTH, 0)).Date;
            }
            else
            {
                ViewModel.SelectedDate = DateTime.Now;
                _activeMonth = DateTime.Now;
            }
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // The menu provider is tied to the view lifecycle at Resumed, so the today action is
            // present while the view is resumed and goes away with the view. InvalidateMenu forces
            // the menu to be rebuilt at once.
            _menuHost = RequireActivity();
            _menuHost.AddMenuProvider(this, ViewLifecycleOwner, AndroidX.Lifecycle.Lifecycle.State.Resumed);
            _menuHost.InvalidateMenu();
        }

        /// <summary>
        /// Handler for the view model's OnDateSelected event, which OnStartAsyncFunc subscribes to;
        /// it redraws the main page for the new date.
        /// </summary>
        private async void ViewModel_OnDateSelected(object sender, DateTime newDate)
        {
            await UpdateMainPage();
        }

        public override void OnCreateMenu(IMenu menu, MenuInflater inflater)
        {
            // Clearing first stops items from an earlier inflation from staying next to this
            // fragment's menu.
            menu?.Clear();
            inflater.Inflate(Resource.Menu.reservations_fragment, menu);
        }

        public override bool OnMenuItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_today)
            {
                // Resets the selection to today without a time part and scrolls the pager back to
                // position 6, the same start position that OnCreateView sets.
                ViewModel.SelectedDate = DateTime.Now.Date;
                _calendarViewPager.SetCurrentItem(6, true);
                return true;
            }
            return base.OnMenuItemSelected(item);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_reservations, container, false);

            _reservationTextView = view.FindViewById<TextView>(Resource.Id.reservations_Tekstikentt채);

            // A scrolling movement method lets long reservation text scroll inside the text view
            // itself.
            _reservationTextView.MovementMethod = new Android.Text.Method.ScrollingMovementMethod();

            _currentDateTextView = view.FindViewById<TextView>(Resource.Id.currentDate_TextView);
            _calendarMonth = view.FindViewById<TextView>(Resource.Id.calendarMonth_TextView);
            _calendarViewPager = view.FindViewById<ViewPager2>(Resource.Id.calendarView_Pager);
            _adapter = new ReservationsCalendarPagerAdapter(this);
            _calendarViewPager.Adapter = _adapter;
            // The pager opens at position 6 without animation. The left and right buttons then
            // move one page from whatever position is current.
            _calendarViewPager.SetCurrentItem(6, false);
            _calendarLeft = view.FindViewById<ImageButton>(Resource.Id.calendarLeft_Button);
            _calendarRight = view.FindViewById<ImageButton>(Resource.Id.calendarRight_Button);
            _addReservationButton = view.FindViewById<ImageButton>(Resource.Id.addReservation_Button);
            _addReservationButton.Visibility = ViewStates.Gone;
            _deleteReservationButton = view.FindViewById<ImageButton>(Resource.Id.deleteReservation_Button);
            _deleteReservationButton.Visibility = ViewStates.Gone;
            _checkImageView = view.FindViewById<ImageView>(Resource.Id.remainingTimeImage);
            _availableReservationTextView = view.FindViewById<TextView>(Resource.Id.availableReservationTime);
            _remainingTimeLabelTextView = view.FindViewById<TextView>(Resource.Id.remainingTimeLabel);
            _remainingTimeCardView = view.FindViewById<CardView>(Resource.Id.remainingTimeCardView);
            _bottomReservationTimeBar = view.FindViewById<LinearLayout>(Resource.Id.bottomReservationTimeBar);
            // The bar starts hidden and fully transparent. OnStartAsyncFunc shows it and fades
            // alpha to 1 once the reservation times are loaded.
            _bottomReservationTimeBar.Visibility = ViewStates.Gone;
            _bottomReservationTimeBar.Alpha = 0f;

            _massReservationButton = view.FindViewById<Button>(Resource.Id.massReservation_Button);

            // Both launchers share MassReservationResultCallback, so a result from either the
            // creator or the edit activity only invalidates the view model cache.
            _reservationCreatorLauncher = RegisterForActivityResult(new ActivityResultContracts.StartActivityForResult(), new ActivityResultHelper(MassReservationResultCallback));
            _reservationEditLauncher = RegisterForActivityResult(new ActivityResultContracts.StartActivityForResult(), new ActivityResultHelper(MassReservationResultCallback));

            // Handlers are attached only after every view field above is assigned, because
            // RegisterEvents dereferences each of them.
            RegisterEvents();

            return view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            // Detaching here mirrors RegisterEvents in OnCreateView, so the connectivity singleton
            // does not keep handlers that would touch this fragment's old views.
            UnregisterEvents();
        }

        private void RegisterEvents()
        {
            // Unsubscribing first means that calling this twice never doubles a handler; removing
            // a C# event handler that is not attached does nothing.
            UnregisterEvents();

            ConnectivityHelper.Instance.ConnectivityChanged += InstanceOnConnectivityChanged;
            // A new callback object is created each time, and the field keeps its reference so
            // UnregisterEvents can remove that exact instance.
            _pagerPageChangeCallbackHandler = new CalendarViewPagerPageChangeCallbackHandler(CalendarViewPager_PageChangeCallback);
            _calendarViewPager.RegisterOnPageChangeCallback(_pagerPageChangeCallbackHandler);
            _calendarLeft.Click += CalendarLeft_Click;
            _calendarRight.Click += CalendarRight_Click;
            _addReservationButton.Click += AddReservationFab_Click;
            _deleteReservationButton.Click += DeleteReservation_Click;
            _bottomReservationTimeBar.Click += _bottomReservationTimeBar_Click;
            _massReservationButton.Click += MassReservationButton_Click;
        }

        private void UnregisterEvents()
        {
            ConnectivityHelper.Instance.ConnectivityChanged -= InstanceOnConnectivityChanged;
            _calendarViewPager.UnregisterOnPageChangeCallback(_pagerPageChangeCallbackHandler);
            _calendarLeft.Click -= CalendarLeft_Click;
            _calendarRight.Click -= CalendarRight_Click;
            _addReservationButton.Click -= AddReservationFab_Click;
            _deleteReservationButton.Click -= DeleteReservation_Click;
            _bottomReservationTimeBar.Click -= _bottomReservationTimeBar_Click;
            _massReservationButton.Click -= MassReservationButton_Click;
        }

        /// <summary>
        /// Any connectivity change redraws the main page, which also enables or disables the
        /// buttons through UpdateButtons.
        /// </summary>
        private async void InstanceOnConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            await UpdateMainPage();
        }

        /// <summary>
        /// Kaksoisklikkauksen esto
        /// </summary>
        private void MassReservationButton_Click(object sender, EventArgs e)
        {
            // Clicks within 1000 ms of the last accepted one are ignored. For example, clicks at
            // 5000 and 5600 ms leave the second without effect, and a third at 6100 ms opens the
            // creator again.
            if (SystemClock.ElapsedRealtime() - mLastClickTime < 1000)
            {
                return;
            }
            mLastClickTime = SystemClock.ElapsedRealtime();

            // The creator opens at the view model's first editable day, not at the selected date.
            Intent reservationCreatorIntent = ReservationCreatorActivity.NewIntent(WilmaActivity, ViewModel.FirstEditableDay);
            _reservationCreatorLauncher.Launch(reservationCreatorIntent);
        }


        private void MassReservationResultCallback(object sender, ActivityResult activityResult)
        {
            // The result code and data are not read; any return clears the cache so that the next
            // load fetches fresh data.
            ViewModel.InvalidateCache();
        }

        private void _bottomReservationTimeBar_Click(object sender, EventArgs e)
        {
            // The dialog is shown through the child fragment manager, so it belongs to this
            // fragment. Its values are taken from the view model at the moment of the click.
            AndroidX.Fragment.App.FragmentManager manager = ChildFragmentManager;
            AndroidX.Fragment.App.FragmentTransaction ft = manager.BeginTransaction();

            ReservationTimesDialogFragment fragment = new ReservationTimesDialogFragment();
            string available = ViewModel.ReservationAvailableTime();
            string reserved = ViewModel.ReservationReservedTime();
            string used = ViewModel.ReservationUsedTime();
            bool isUnderMinus = ViewModel.isReservationTimeUnderMinus();
            fragment.Arguments = ReservationTimesDialogFragment.Args(available, reserved, used, isUnderMinus);
            fragment.Show(ft, "dialog_fragment");

        }

        private async void DeleteReservation_Click(object sender, EventArgs eventArgs)
        {
            // Loads the selected month and filters it to the selected day. The positive button
            // deletes this captured list, even if the data changes while the dialog is open.
            var dataFetch = await FetchDataWithErrorHandling(() => ViewModel.ReservationsForMonth(ViewModel.SelectedDate), null, default, nameof(DeleteReservation_Click));
            var reservations = ReservationsViewModel.FilterReservationsForDay(dataFetch, ViewModel.SelectedDate).ToList();

            MaterialAlertDialogBuilder builder = new MaterialAlertDialogBuilder(Activity);
            builder.SetMessage(ReservationsViewModel.ReservationTextForDate(reservations, ViewModel.SelectedDate));
            // More than one reservation picks the list-deletion title; otherwise the
            // single-deletion title is used, including when the list is empty.
            if (reservations.Count > 1)
            {
                builder.SetTitle(Resource.String.listDeletion);
            }
            else
            {
                builder.SetTitle(Resource.String.singleDeletion);
            }

            // After deleting, times for the pager's active month are refreshed and TriggerUpdate
            // is called. An ApiErrorException shows its formatted text, and any other exception
            // shows the generic delete error.
            builder.SetPositiveButton(Resource.String.presentYes, async (eventSender, eventargs) =>
            {
                try
                {
                    await DeleteReservations(reservations);
                    await UpdateReservationTimes(_activeMonth);
                    ViewModel.TriggerUpdate();
                }
                catch (ApiErrorException apiException)
                {
                    Toast.MakeText(Activity, ExceptionHelper.MakeErrorText(apiException), ToastLength.Long).Show();
                }
                catch
                {
                    Toast.MakeText(Activity, Resource.String.deleteReservationError, ToastLength.Long).Show();
                }
            });
            builder.SetNegativeButton(Resource.String.presentNo, (eventSender, eventargs) =>
            {
            });

            builder.Create().Show();
        }

        private async Task DeleteReservations(List<ReservationModel> reservations)
        {
            // Deletes one reservation at a time in list order. The first failure stops the loop
            // and reaches the dialog handler, so later reservations stay in place.
            foreach (ReservationModel reservation in reservations)
            {
                await ViewModel.DeleteReservation(reservation);
            }
        }

        private async void AddReservationFab_Click(object sender, EventArgs eventArgs)
        {
            // Opens the edit activity for the selected date; its result comes back through the
            // shared callback that invalidates the cache.
            Intent reservationEdit = ReservationEditActivity.NewIntent(WilmaActivity, ViewModel.SelectedDate);

            _reservationEditLauncher.Launch(reservationEdit);
        }

        private void CalendarRight_Click(object sender, EventArgs e)
        {
            // Moves one page from the pager's current item; CalendarViewPager_PageChangeCallback
            // handles the resulting page change.
            _calendarViewPager.SetCurrentItem(_calendarViewPager.CurrentItem + 1, true);
        }

        private void CalendarLeft_Click(object sender, EventArgs e)
        {
            _calendarViewPager.SetCurrentItem(_calendarViewPager.CurrentItem - 1, true);
        }

        private async void CalendarViewPager_PageChangeCallback(object sender, global::AndroidX.ViewPager.Widget.ViewPager.PageSelectedEventArgs e)
        {
            // Maps the page to its date through the adapter. If that date matches the active
            // month's date, the page is already loaded and nothing is fetched. Otherwise the month
            // label changes before the fetch, so the label updates even when the fetch throws.
            DateTime props = _adapter.WhatDateHasPosition(e.Position);
            if (_activeMonth.Date.Equals(props.Date))
            {
                return;
            }

            _activeMonth = props;
            _calendarMonth.Text = ReservationsViewModel.MonthName(_activeMonth);

            try
            {
                await UpdateReservationTimes(_activeMonth);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Startup order is base start, cache, server initialisation, title, date subscription, an
        /// update trigger, then the active month's times. Only after all of them succeed is the
        /// bottom bar shown and faded in over 250 ms. The handler is removed before it is added, so
        /// repeated starts keep a single subscription.
        /// </summary>
        protected override async Task OnStartAsyncFunc()
        {
            await base.OnStartAsyncFunc();
            try
            {
                await ViewModel.InitializeFromCache();
                await RunTaskWithErrorHandling(ViewModel.Initialize(), default, nameof(OnStartAsyncFunc));
                ToolbarText = await ViewModel.Title();
                ViewModel.OnDateSelected -= ViewModel_OnDateSelected;
                ViewModel.OnDateSelected += ViewModel_OnDateSelected;
                ViewModel.TriggerUpdate();
                await UpdateReservationTimes(_activeMonth);
                _bottomReservationTimeBar.Visibility = ViewStates.Visible;
                _bottomReservationTimeBar.Animate().Alpha(1f).SetDuration(250).Start();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Cached times are applied first, and the server is asked only when connected, so offline
        /// the labels show cached values. Under the limit, a warning icon and the text take the
        /// under-limit colour on a normal background with a flat card. Otherwise, a check icon sits
        /// on the over-limit colour, the text matches it, and the card is rounded and raised.
        /// </summary>
        private async Task UpdateReservationTimes(DateTime dateTime)
        {
            try
            {
                await ViewModel.FetchReservationTimesFromCache(dateTime);
                if (ConnectivityHelper.Instance.IsConnected)
                {
                    await RunTaskWithErrorHandling(ViewModel.FetchReservationTimes(dateTime), default, nameof(UpdateReservationTimes));
                }
                _availableReservationTextView.Text = ViewModel.ReservationAvailableTime();
                var normalColor = new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.normalButtonTextColor));
                if (ViewModel.isReservationTimeUnderMinus())
                {
                    var underlimitColor = new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.underLimitCalendarDay));
                    _checkImageView.SetImageResource(Resource.Drawable.ic_baseline_warning_24px);
                    _checkImageView.SetColorFilter(underlimitColor);
                    _availableReservationTextView.SetTextColor(underlimitColor);
                    _checkImageView.SetBackgroundColor(normalColor);
                    _remainingTimeCardView.Radius = 0;
                    _remainingTimeCardView.Elevation = 0;
                }
                else
                {
                    var overlimitColor = new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.overLimitCalendarDay));
                    _checkImageView.SetImageResource(Resource.Drawable.ic_check_circle_24px);
                    _checkImageView.SetBackgroundColor(overlimitColor);
                    _availableReservationTextView.SetTextColor(overlimitColor);
                    _remainingTimeCardView.Radius = 25;
                    _remainingTimeCardView.Elevation = 1;
                }
            }
            catch (ApiErrorException apiException)
            {
                // Only API errors raised in this method are caught and shown with their
                // server-supplied message; other exceptions go to the caller.
                Android.Widget.Toast.MakeText(Context, apiException.WilmaError.Message, ToastLength.Long)?.Show();
            }
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            // Saved as ticks so that OnCreate can rebuild both dates with new DateTime(long).
            outState.PutLong(PARAM_DATE, ViewModel.SelectedDate.Ticks);
            outState.PutLong(PARAM_ACTIVE_MONTH, _activeMonth.Ticks);
            base.OnSaveInstanceState(outState);
        }

        public void DateClicked(DateTime date)
        {
            // Only stores the date in the view model; this method does no redrawing itself.
            ViewModel.SelectedDate = date;
        }

        private async Task UpdateMainPage()
        {
            DateTime selDate;
            try
            {
                // Attempt to fetch cached data first
                await RunTaskWithErrorHandling(ViewModel.InitializeFromCache(), default, nameof(UpdateMainPage));

                // Synchronize with the server
                if (ConnectivityHelper.Instance.IsConnected)
                {
                   await RunTaskWithErrorHandling(ViewModel.Initialize(), default, nameof(UpdateMainPage));
                }

                // Update UI with data
                selDate = ViewModel.SelectedDate;
                // The date label follows the selected date while the month label follows
                // _activeMonth, which the pager controls, so the two can show different months.
                _currentDateTextView.Text = ReservationsViewModel.DayAndDate(selDate);
                _calendarMonth.Text = ReservationsViewModel.MonthName(_activeMonth);

                // The cached month is loaded first and passed to FetchDataWithErrorHandling along
                // with the live request; DeleteReservation_Click passes null in that position.
                var cachedReservations = await ViewModel.ReservationsForCachedMonth(selDate);

                var dataFetch = await FetchDataWithErrorHandling(() => ViewModel.ReservationsForMonth(selDate), cachedReservations, default, nameof(UpdateMainPage));
                _reservationTextView.Text = ReservationsViewModel.ReservationTextForDate(dataFetch, selDate);
                // The buttons are driven by the same fetched list, filtered to the selected day.
                UpdateButtons(ReservationsViewModel.FilterReservationsForDay(dataFetch, selDate).ToList());
            }
            catch (Exception)
            {
                // Catch any other unexpected exceptions
                Toast.MakeText(Activity, Resource.String.deleteReservationError, ToastLength.Long).Show();
            }
        }


        /// <summary>
        /// On an editable day with two reservations while offline, add and delete are shown but
        /// disabled, and the add icon is a pencil. With no reservations, delete is hidden and the
        /// icon is a plus. A non-editable day hides add and delete and leaves the icon unchanged.
        /// The mass button is always shown and is enabled only when connected.
        /// </summary>
        private void UpdateButtons(List<ReservationModel> reservations)
        {
            var isEditable = ViewModel.IsSelectedDateEditable;
            var hasReservations = reservations.Count;

            _addReservationButton.Visibility = isEditable ? ViewStates.Visible : ViewStates.Gone;
            _deleteReservationButton.Visibility = isEditable && hasReservations > 0 ? ViewStates.Visible : ViewStates.Gone;
            _massReservationButton.Visibility = ViewStates.Visible;

            var isConnected = ConnectivityHelper.Instance.IsConnected;

            if (_addReservationButton.Visibility == ViewStates.Visible)
            {
                _addReservationButton.Enabled = isConnected;
            }

            if (_deleteReservationButton.Visibility == ViewStates.Visible)
            {
                _deleteReservationButton.Enabled = isConnected;
            }

            if (_massReservationButton.Visibility == ViewStates.Visible)
            {
                _massReservationButton.Enabled = isConnected;
            }

            if (!isEditable)
                return;

            if (hasReservations > 0)
            {
                _addReservationButton.SetImageResource(Resource.Drawable.ic_pencil_outline_24px);
            }
            else
            {
                _addReservationButton.SetImageResource(Resource.Drawable.ic_plus_circle_outline_24px);
            }
        }

        /// <summary>
        /// Adapts ViewPager2's overridable OnPageSelected into a delegate call, wrapping the
        /// position in the ViewPager event-args type that the fragment's handler takes.
        /// </summary>
        private class CalendarViewPagerPageChangeCallbackHandler : ViewPager2.OnPageChangeCallback
        {
            public delegate void PageChangeCallback(object sender, global::AndroidX.ViewPager.Widget.ViewPager.PageSelectedEventArgs e);

            private event PageChangeCallback Callback;

            public CalendarViewPagerPageChangeCallbackHandler(PageChangeCallback callback)
            {
                Callback = callback;
            }

            public override void OnPageSelected(int position)
            {
                base.OnPageSelected(position);

                Callback?.Invoke(this, new global::AndroidX.ViewPager.Widget.ViewPager.PageSelectedEventArgs(position));
            }
        }

    }
}
