/*
 * Shows a schedule for one day in portrait or one week in landscape, with the layout chosen by the
 * orientation read when the view is created. OnCreateView inflates that orientation's layout and
 * stores its views in fields; OnResume hooks up the click handlers and builds the page, and
 * OnPause unhooks them and cancels the current load. The shared mScheduleDate is moved by the
 * arrows, the date picker or the Today menu item, and each move replaces _cancellationTokenSource
 * before rebuilding. A build checks its token after fetching, so a load that has been superseded
 * draws nothing. The date survives recreation through the saved instance bundle.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Orientation = Android.Content.Res.Orientation;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using AndroidX.Core.View;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Wilma.Core.Helpers;
using Wilma.Core.Model;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Adapters;
using Wilma.Droid.Helpers;
using Wilma.Droid.Helpers.FeatureDiscovery;
using Wilma.Droid.Widgets.ScheduleView;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Utils.Crashlytics.Crashes;
using WilmaToolkit.Droid.V2;
using static Android.Widget.AdapterView;
using static WilmaToolkit.Droid.V2.WilmaDatePickerDialog;

namespace Wilma.Droid.Fragments
{
	public class ScheduleFragment : WilmaFragment<IScheduleViewModel>, IMenuProvider
	{
		/// <summary>
		/// Display states of the page; SetPageState turns each one into view visibility.
		/// </summary>
		private enum PageState
		{
			InProgress,
			Empty,
			WithContent,
		}

		private ScheduleListAdapter? mAdapter;

		private ListView? _listView;
		/// <summary>
		/// Day shown in portrait; in landscape BuildLandscapePage moves it to the start of its
		/// week. Every navigation handler reads and changes this one field.
		/// </summary>
		private DateTime mScheduleDate;

		private LinearLayout? mVerticalContainer;
		private ScrollView? mHorizontalContainer;
		private View mVerticalLayout;
		private Orientation mOrientation;
		private ProgressBar mProgressBar;
		private TextView? mEmptyLabel;

		/// <summary>
		/// Token source for the current page load. It is replaced before each new build, so an
		/// older build sees cancellation once its fetch returns.
		/// </summary>
		private CancellationTokenSource? _cancellationTokenSource;
		private TextView? _dateTextView;
		private ImageView? _dateArrowLeft;
		private ImageView? _dateArrowRight;
		private IMenuHost _menuHost;
		/// <summary>
		/// SystemClock.ElapsedRealtime value, in milliseconds, of the last accepted date-text
		/// click. The date picker uses it for a 500 ms debounce.
		/// </summary>
		private long dateClicked;

		public override void OnCreate(Bundle? savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			if (savedInstanceState != null)
			{
				// ToBinary and FromBinary round-trip the value that OnSaveInstanceState stored,
				// including its DateTimeKind.
				var dateLong = savedInstanceState.GetLong("basedate");
				mScheduleDate = DateTime.FromBinary(dateLong);
				// A date picker restored with the screen gets the handler again, because the old
				// one belonged to the destroyed fragment.
				if (Activity?.SupportFragmentManager.FindFragmentByTag("DATE_PICKER") is WilmaDatePickerDialog datePicker)
					datePicker.DateSelected += DateSelectedHandler;
			}

			// Still default when there is no bundle and newInstance did not set a date, so the
			// page opens on the current date.
			if (mScheduleDate == default(DateTime))
			{
				mScheduleDate = DateTime.Now;
			}

			LogScreen(nameof(ScheduleFragment));
		}

		public override void OnViewCreated(View view, Bundle? savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			// Only the view that exists for the current orientation is non-null, so only that one
			// gets the activity's insets listener.
			if (Activity is IOnApplyWindowInsetsListener insetsListener)
			{
				if (_listView != null)
				{
					ViewCompat.SetOnApplyWindowInsetsListener(_listView, insetsListener);
				}

				if (mHorizontalContainer != null)
				{
					ViewCompat.SetOnApplyWindowInsetsListener(mHorizontalContainer, insetsListener);
				}
			}

			_menuHost = RequireActivity();
			// Tying the provider to ViewLifecycleOwner with State.Resumed means the menu items
			// show only while the view is resumed, and the provider is removed when the view is
			// destroyed.
			_menuHost.AddMenuProvider(this, ViewLifecycleOwner, Lifecycle.State.Resumed);
			_menuHost.InvalidateMenu();

		}

		public override View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
		{
			// Read once here. All later branching uses this stored value rather than reading the
			// configuration again.
			mOrientation = Activity.Resources.Configuration.Orientation;

			View? layout;
			if (mOrientation == Orientation.Landscape)
			{
				layout = inflater.Inflate(Resource.Layout.schedule_header_layout, container, false);
				mHorizontalContainer = layout.FindViewById<ScrollView>(Resource.Id.scheduleHorizontalContainer);

				var schedule = new ScheduleView(Activity);
				schedule.Attach(mHorizontalContainer);
			}
			else
			{
				layout = inflater.Inflate(Resource.Layout.schedule_header_pager_layout, container, false);
				_listView = layout.FindViewById<ListView>(Resource.Id.scheduleListView);

				mEmptyLabel = layout.FindViewById<TextView>(Resource.Id.emptyLabel);
				mEmptyLabel?.SetText(Resource.String.no_schedule);
				mEmptyLabel.ContentDescription = LocalizationHelper.GetLocalizedText("no_schedule");
			}

			_dateTextView = layout.FindViewById<TextView>(Resource.Id.dateText);

			// A polite live region lets screen readers announce the new date text after the user
			// moves to another day or week.
			if (_dateTextView != null)
				_dateTextView.AccessibilityLiveRegion = global::Android.Views.AccessibilityLiveRegion.Polite;
			_dateArrowLeft = layout.FindViewById<ImageView>(Resource.Id.dateArrowLeft);
			_dateArrowRight = layout.FindViewById<ImageView>(Resource.Id.dateArrowRight);
			mProgressBar = layout.FindViewById<ProgressBar>(Resource.Id.scheduleProgressBar);

			return layout;
		}

		/// <summary>
		/// The new fragment keeps only the date; OnCreate keeps it unless a saved bundle overrides
		/// it.
		/// </summary>
		internal static global::AndroidX.Fragment.App.Fragment newInstance(DateTime date, int dateOffset)
		{
			return new ScheduleFragment
			{
				mScheduleDate = date
			};
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
			outState.PutLong("basedate", mScheduleDate.ToBinary());
			base.OnSaveInstanceState(outState);
		}

		/// <summary>
		/// Portrait adds offset days, for example offset 2 gives the date two days later in "ddd
		/// dd.MM" format. Landscape adds offset weeks, then prints the range from that week's start
		/// to start plus six days.
		/// </summary>
		internal static string? PagerHeader(DateTime mBaseDate, int offset, Orientation orientation)
		{
			if (orientation == Orientation.Portrait)
			{
				return mBaseDate.AddDays(offset).GetLocalizedDate("ddd dd.MM");
			}
			var start = ScheduleBuilder.GetFirstDayOfWeek(mBaseDate.AddDays(7 * offset));
			return start.GetLocalizedDate("dd.MM") + " - " + (start.AddDays(6)).GetLocalizedDate("dd.MM");
		}

		/// <summary>
		/// In landscape only the progress bar is toggled; BuildLandscapePage shows the grid by
		/// adding it to the container. In portrait exactly one of the progress bar, list and empty
		/// label is visible, and the empty label is hidden from accessibility unless it is shown.
		/// </summary>
		private void SetPageState(PageState state, Orientation orientation)
		{
			if (orientation == Orientation.Landscape)
			{
				mProgressBar.Visibility = state == PageState.InProgress ? ViewStates.Visible : ViewStates.Gone;
			}
			else
			{
				mProgressBar.Visibility = state == PageState.InProgress ? ViewStates.Visible : ViewStates.Gone;

				_listView.Visibility = state == PageState.WithContent ? ViewStates.Visible : ViewStates.Gone;
				mEmptyLabel.ImportantForAccessibility = state == PageState.Empty ? ImportantForAccessibility.Yes : ImportantForAccessibility.No;
				mEmptyLabel.Visibility = state == PageState.Empty ? ViewStates.Visible : ViewStates.Gone;
			}
		}

		public override async void OnResume()
		{
			base.OnResume();
			if (!IsFragmentActive()) { return; }
			try
			{
				SetPageState(PageState.InProgress, mOrientation);

				// Check if the profile list is loaded.
				if (ViewModel.SessionService.SelectedUserRole == null && ViewModel.SessionService.HasExistingUserAccounts)
				{
					await ViewModel.SessionService.TrySetInitialRoleAsync();

				}
				// The fragment may have paused during the await. Continuing would attach handlers
				// that OnPause has already removed, leaving them attached.
				if (!IsResumed) { return; }
				_cancellationTokenSource = new CancellationTokenSource();
				var cancellationToken = _cancellationTokenSource.Token;

				// Added on every resume and removed in OnPause, so each handler has at most one
				// subscription at a time.
				_dateTextView.Click += DateTextView_Click;
				_dateArrowLeft.Click += DateArrowLeft_Click;
				_dateArrowRight.Click += DateArrowRight_Click;

				if (mOrientation == Orientation.Landscape)
				{
					await BuildLandscapePage(cancellationToken);
					await SkipFeatureDiscoveryAsync();
				}
				else
				{

					// A new, empty adapter is created on each resume. BuildPortraitPage fills it
					// through Update once data arrives.
					mAdapter = new ScheduleListAdapter(Activity, new List<ScheduleModel?>());
					_listView.Adapter = mAdapter;
					_listView.ItemClick += ScheduleItemClick;
					await BuildPortraitPage(cancellationToken);
				}
			}
			catch (BaseException)
			{
				// Library errors show the empty page without being reported. Other exceptions
				// below are reported with lifecycle context first.
				SetPageState(PageState.Empty, mOrientation);
			}
			catch (Exception ex)
			{
				Crashes.TrackError(ex, new Dictionary<string, string>() {
							{ "IsInitialized", WilmaApp.IsInitialized ? "true" : "false" },
							{ "Orientation", mOrientation == Orientation.Landscape ? "Landscape" : "Portrait" },
							{ "Activity_null", Activity == null ? "true" : "false" },
							{ "Activity_IsDestroyed", Activity?.IsDestroyed ?? false ? "true" : "false" },
							{ "Activity_IsFinishing", Activity?.IsFinishing ?? false ? "true" : "false" },
							{ "mAdapter", mAdapter == null ? "IS NULL" : "NOT NULL" }
						});
				SetPageState(PageState.Empty, mOrientation);
			}
		}

		private async Task BuildLandscapePage(CancellationToken token)
		{
			SetPageState(PageState.InProgress, mOrientation);

			if (ViewModel.SessionService.SelectedUserRole == null)
			{
				Toast.MakeText(RequireActivity(), Resource.String.failure_string, ToastLength.Long)?.Show();
				return;
			}

			// Keeps landscape dates on the week start, so the arrows, which step seven days,
			// always land on a week start.
			if (mScheduleDate.DayOfWeek != DayOfWeek.Monday)
			{
				mScheduleDate = ScheduleBuilder.GetFirstDayOfWeek(mScheduleDate);
			}

			// Label runs from the week start to the sixth day after it, in "dd.MM - dd.MM" form.
			string weekString = mScheduleDate.GetLocalizedDate("dd.MM") + " - " + (mScheduleDate.AddDays(6)).GetLocalizedDate("dd.MM");
			_dateTextView.Text = weekString;


			var toolbar = LocalizationHelper.GetLocalizedText("Schedule") + " " + weekString;

			ToolbarText = toolbar;
			var nextText = LocalizationHelper.GetLocalizedText("next") + " " + LocalizationHelper.GetLocalizedText("week");
			var previousText = LocalizationHelper.GetLocalizedText("previous") + " " + LocalizationHelper.GetLocalizedText("week");

			_dateArrowRight.ContentDescription = nextText;
			_dateArrowLeft.ContentDescription = previousText;


			// Get the cached data (if any) and show it immediately
			var cachedData = await ViewModel.GetWeekScheduleCacheAsync(mScheduleDate);

			// Get the actual data
			var model = await FetchDataWithErrorHandling(() => ViewModel.GetWeekScheduleAsync(mScheduleDate), cachedData, token, nameof(BuildLandscapePage));


			// If the user has navigated away from the page while the data was being fetched, return.
			if (token.IsCancellationRequested) { return; }

			// The old grid is cleared before the new one is drawn, so a stale page is never left
			// on screen.
			if (mHorizontalContainer.ChildCount > 0)
			{
				mHorizontalContainer.RemoveAllViews();
			}


			// An empty result shows the empty state instead of an empty grid.
			if (model.Any())
			{
				// A new grid is built for each load, using the orientation from the current
				// configuration.
				var scheduleView = new ScheduleView(mHorizontalContainer.Context);
				scheduleView.Orientation = Activity.Resources.Configuration.Orientation;
				scheduleView.Build(model, mScheduleDate);
				mHorizontalContainer.AddView(scheduleView);
				mHorizontalContainer.RequestLayout();
				mHorizontalContainer.Invalidate();
				scheduleView.RequestLayout();
				scheduleView.Invalidate();

				SetPageState(PageState.WithContent, mOrientation);
			}
			else
			{
				SetPageState(PageState.Empty, mOrientation);
			}

			// Set after the grid is built, so screen readers read the week of the page now shown.
			_dateTextView.ContentDescription = LocalizationHelper.GetLocalizedText("week") + " " + weekString;
		}

		private async Task BuildPortraitPage(CancellationToken token)
		{
			SetPageState(PageState.InProgress, mOrientation);

			if (ViewModel.SessionService.SelectedUserRole == null)
			{
				Toast.MakeText(RequireActivity(), Resource.String.failure_string, ToastLength.Long)?.Show();
				return;
			}

			// Visible text uses the short weekday name; the content description uses the full name
			// for screen readers.
			_dateTextView.Text = mScheduleDate.GetLocalizedDate("ddd dd.MM");
			_dateTextView.ContentDescription = LocalizationHelper.GetLocalizedText("Date") + " " + mScheduleDate.GetLocalizedDate("dddd dd.MM");
			var toolbar = LocalizationHelper.GetLocalizedText("Schedule") + " " + mScheduleDate.GetLocalizedDate("dddd dd.MM");

			ToolbarText = toolbar;
			_dateArrowRight.ContentDescription = LocalizationHelper.GetLocalizedText("next") + " " + LocalizationHelper.GetLocalizedText("Date");
			_dateArrowLeft.ContentDescription = LocalizationHelper.GetLocalizedText("previous") + " " + LocalizationHelper.GetLocalizedText("Date");


			// Get the cached data (if any) and show it immediately
			var cachedData = await ViewModel.GetSingleDayScheduleCacheAsync(mScheduleDate);

			var dailyModel = await FetchDataWithErrorHandling(() => ViewModel.GetSingleDayScheduleAsync(mScheduleDate), cachedData, token, nameof(BuildPortraitPage));

			// If the user has navigated away from the page while the data was being fetched, return.
			if (token.IsCancellationRequested) { return; }


			// An empty day shows the empty label; the adapter keeps its previous rows but the list
			// is hidden.
			if (dailyModel.Any())
			{
				mAdapter.Update(dailyModel);
				SetPageState(PageState.WithContent, mOrientation);
			}
			else
			{
				SetPageState(PageState.Empty, mOrientation);
			}

			// Runs only after a portrait build that was not cancelled during its fetch.
			await HandleFeatureDiscoveryAsync();
		}

		/// <summary>
		/// Landscape marks the week-view hint as seen. After the user has opened the week view
		/// once, portrait never shows this hint.
		/// </summary>
		private async Task SkipFeatureDiscoveryAsync()
		{
			if (_cancellationTokenSource == null || _cancellationTokenSource.IsCancellationRequested)
				return;

			if (!await FeatureDiscovery.Instance.IsDiscoveryMessageSeen("feature_discovery_schedule_week"))
			{
				await FeatureDiscovery.Instance.SetDiscoveryMessageSeen("feature_discovery_schedule_week", true);
			}
		}

		/// <summary>
		/// Makes sure a live token exists so the message can be dismissed by OnPause's Cancel.
		/// Nothing is shown while mVerticalContainer is null, and the hint appears only while its
		/// seen flag is unset.
		/// </summary>
		private async Task HandleFeatureDiscoveryAsync()
		{
			if (_cancellationTokenSource == null || _cancellationTokenSource.IsCancellationRequested)
			{
				_cancellationTokenSource = new CancellationTokenSource();
			}

			if (mVerticalContainer == null)
			{
				return;
			}

			if (!await FeatureDiscovery.Instance.IsDiscoveryMessageSeen("feature_discovery_schedule_week"))
			{
				var targetSingle = FeatureDiscovery.CreateTarget(
					mVerticalContainer,
					string.Empty,
					LocalizationHelper.GetLocalizedText("feature_discovery_schedule_week"),
					"feature_discovery_schedule_week",
					Activity,
					Resource.Drawable.ic_arrow_drop_up);

				var messageSingle = FeatureDiscovery.Instance.CreateMessage(Activity, targetSingle);
				messageSingle?.Show(_cancellationTokenSource.Token);
			}
		}

		/// <summary>
		/// Cancelling here stops any in-flight build from drawing once its fetch finishes.
		/// </summary>
		public override void OnPause()
		{
			if (_listView != null)
			{
				_listView.ItemClick -= ScheduleItemClick;
			}

			_dateTextView.Click -= DateTextView_Click;
			_dateArrowLeft.Click -= DateArrowLeft_Click;
			_dateArrowRight.Click -= DateArrowRight_Click;
			_cancellationTokenSource?.Cancel();
			base.OnPause();
		}

		/// <summary>
		/// Cancels the previous load, then steps forward: one day in portrait, seven days in
		/// landscape, and rebuilds.
		/// </summary>
		private async void DateArrowRight_Click(object? sender, EventArgs e)
		{
			_cancellationTokenSource?.CancelAsync();
			_cancellationTokenSource = new CancellationTokenSource();

			if (mOrientation == Orientation.Portrait)
			{
				Swipe(1, Orientation.Portrait);
				await BuildPortraitPage(_cancellationTokenSource.Token);
			}
			else
			{
				Swipe(1, Orientation.Landscape);
				await BuildLandscapePage(_cancellationTokenSource.Token);
			}
		}

		/// <summary>
		/// Mirror of the right arrow, stepping back one day or seven days.
		/// </summary>
		private async void DateArrowLeft_Click(object? sender, EventArgs e)
		{
			_cancellationTokenSource?.CancelAsync();
			_cancellationTokenSource = new CancellationTokenSource();

			if (mOrientation == Orientation.Portrait)
			{
				Swipe(-1, Orientation.Portrait);
				await BuildPortraitPage(_cancellationTokenSource.Token);
			}
			else
			{
				Swipe(-1, Orientation.Landscape);
				await BuildLandscapePage(_cancellationTokenSource.Token);
			}
		}

		private void DateTextView_Click(object? sender, EventArgs e)
		{
			long now = SystemClock.ElapsedRealtime();
			// Two taps within 500 ms would open two pickers; the second tap is ignored.
			if (now - dateClicked < 500)
			{
				return;
			}

			dateClicked = now;

			DateSelectedHandler eventHandler = DateSelectedHandler;
			// The "DATE_PICKER" tag is what OnCreate looks up to reattach this handler after
			// recreation.
			NewInstance(mScheduleDate, eventHandler).Show(Activity.SupportFragmentManager, "DATE_PICKER");
		}

		/// <summary>
		/// The picked date replaces mScheduleDate as is; a landscape build then moves it to its
		/// week start.
		/// </summary>
		private async void DateSelectedHandler(object? sender, WilmaDateSelectedArgs e)
		{
			_cancellationTokenSource?.CancelAsync();
			_cancellationTokenSource = new CancellationTokenSource();

			mScheduleDate = e.SelectedDate;

			if (mOrientation == Orientation.Portrait)
			{
				await BuildPortraitPage(_cancellationTokenSource.Token);
			}
			else
			{
				await BuildLandscapePage(_cancellationTokenSource.Token);
			}
		}


		private async void ScheduleItemClick(object? sender, ItemClickEventArgs e)
		{
			bool navigatingAway = false;
			try
			{

				// Remove event listener to prevent multiple navigateToGroup calls due to repeated clicks
				// The event will be re-added in the finally block unless navigating away
				if (mAdapter == null) { return; }
				// The handler is unsubscribed while the group is fetched, so repeated taps cannot
				// start a second navigation.
				_listView.ItemClick -= ScheduleItemClick;
				var scheduleEvent = mAdapter.GetItem(e.Position);

				// Entries without a group, or with CourseId 0, are ignored. The return still runs
				// the finally block, which resubscribes the handler.
				if (scheduleEvent?.Group == null || scheduleEvent?.Group?.CourseId == 0) { return; }

				var cachedGroupDetail = await ViewModel.GetGroupDetailCacheAsync(scheduleEvent.Group.Id);

				// Uses the default token, so OnPause does not cancel this fetch.
				var groupDetail = await FetchDataWithErrorHandling(
					() => ViewModel.GetGroupDetailAsync(scheduleEvent.Group.Id),
					cachedGroupDetail,
					default,
					nameof(ScheduleItemClick)
				);

				// The activity may have closed while the fetch ran, so navigation is skipped in
				// that case.
				if (groupDetail == null || Activity.IsDestroyed || Activity.IsFinishing)
				{
					return;
				}

				// Set before navigating, so the finally block leaves the handler unsubscribed for
				// the page being left.
				navigatingAway = true;
				NavigationHelper.NavigateToGroupActivity(Activity, ViewModel.SessionService.SelectedUserRole, groupDetail);
			}
			catch (Exception ex)
			{
				Crashes.TrackError(ex, new Dictionary<string, string>() {
							{ "IsInitialized", WilmaApp.IsInitialized ? "true" : "false" },
							{ "Orientation", mOrientation == Orientation.Landscape ? "Landscape" : "Portrait" },
							{ "Activity_null", Activity == null ? "true" : "false" },
							{ "SelectedUserRole null", ViewModel.SessionService.SelectedUserRole == null ? "true" : "false" },
							{ "Activity_IsDestroyed", Activity?.IsDestroyed ?? false ? "true" : "false" },
							{ "Activity_IsFinishing", Activity?.IsFinishing ?? false ? "true" : "false" },
							{ "mAdapter", mAdapter == null ? "IS NULL" : "NOT NULL" }
						});
			}
			finally
			{
				// Re-add the event listener if the user is still on the schedule page.
				if (!navigatingAway)
				{
					_listView.ItemClick += ScheduleItemClick;
				}
			}
		}

		public override void OnCreateMenu(IMenu menu, MenuInflater inflater)
		{
			// Needed or a new menu is drawn right over the existing one.
			if (menu != null)
			{
				menu.Clear();
			}
			inflater.Inflate(Resource.Menu.home, menu);

		}

		public override bool OnMenuItemSelected(IMenuItem item)
		{
			// Returns true whether or not a reload happens, marking the Today item as handled.
			if (item.ItemId == Resource.Id.menu_today)
			{
				if (!mScheduleDate.IsToday())
				{
					mScheduleDate = DateTime.Now;

					// Not awaited. ReloadLayoutAsync catches and logs its own exceptions.
					ReloadLayoutAsync();
					return true;
				}
				else
				{
					return true;
				}
			}
			return base.OnMenuItemSelected(item);
		}

		private async Task ReloadLayoutAsync()
		{
			try
			{
				// Replaces the DateTime.Now set by the caller with today's date at midnight.
				mScheduleDate = DateTime.Today;

				_cancellationTokenSource?.CancelAsync();
				_cancellationTokenSource = new CancellationTokenSource();

				if (mOrientation == Orientation.Portrait)
				{
					// The lambda reads _cancellationTokenSource when it runs on the UI thread, not
					// when it is queued.
					Activity?.RunOnUiThread(async () => await BuildPortraitPage(_cancellationTokenSource.Token));
				}
				else
				{
					Activity?.RunOnUiThread(async () => await BuildLandscapePage(_cancellationTokenSource.Token));
				}

			}
			catch (Exception ex)
			{
				Log.Warn("SchedulePagerFragment", "Unable to reload the layout: " + ex);
			}
		}

		/// <summary>
		/// In landscape, offset is counted in weeks: -1 moves back seven days. In portrait it is
		/// counted in days.
		/// </summary>
		private void Swipe(int dateoffset, Orientation orientation)
		{
			if (orientation == Orientation.Landscape)
			{
				mScheduleDate = mScheduleDate.AddDays(7 * dateoffset);
			}
			else { mScheduleDate = mScheduleDate.AddDays(dateoffset); }
		}
	}
}
