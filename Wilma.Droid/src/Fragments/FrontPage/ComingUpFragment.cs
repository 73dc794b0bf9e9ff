/*
 * Shows the selected user's upcoming items on a front page, in up to seven horizontal lists:
 * observations, schedule, homework, messages, reservations, exams and announcements. Each list is
 * gated by a feature check on the view model. OnResume creates a cancellation source, wires the
 * two floating buttons and runs Refresh. Refresh loads the view model's data first from cache and
 * then fresh, and rebuilds the lists with BuildPage after each pass. Only after that are
 * item-click handlers attached to the adapters the last build created. OnPause and OnDestroyView
 * cancel the shared token and detach handlers, so the loading steps and item-click handlers
 * re-check IsFragmentActive before touching views.
 */
namespace Wilma.Droid.Fragments.FrontPage
{
    using Adapters.FrontPage;
    using AndroidX.RecyclerView.Widget;
    using Activities;
    using Activities.Message.V1;
    using Activities.Message.V2;
    using Utils.Crashlytics.Crashes;
    using Core;
    using Core.Helpers;
    using Core.ViewModels.Contracts;
    using Core.ViewModels.Filters;
    using Helpers.FeatureDiscovery;
    using Google.Android.Material.FloatingActionButton;
    using Microsoft.Maui.ApplicationModel;
    using Helpers;
    using System;
    using Android.Content;
    using Android.Graphics;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
    using Android.Views.Animations;
    using Android.Widget;
    using Core.Model;
    using Lib.V2.Exceptions;
    using Google.Android.Material.AppBar;
    using Google.Android.Material.Snackbar;
    using JetBrains.Annotations;
    using static Lib.V2.Constants.Enumerators;
    using Lib.V2.Helpers;
    using Lib.V2.Models;
    using Lib.V2.Models.EarlyEdu;
    using Lib.V2.Models.Exams;
    using Lib.V2.Models.Messaging.V1;
    using Microsoft.Maui.Devices;
    using System.Collections.Generic;
    using AndroidX.Activity;
    using AndroidX.AppCompat.App;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Views found in OnCreateView are kept in fields and set back to null in OnDestroyView, so
    /// code that resumes after an await cannot assume they still exist.
    /// </summary>
    public class ComingUpFragment : WilmaFragment<IFrontPageViewModel>
    {
        /// <summary>
        /// Placeholder view that BuildPage makes visible when no section has anything to show and
        /// hides otherwise.
        /// </summary>
        private View? _emptyView;
        private RecyclerView mRecyclerViewObservations;
        private RecyclerView mRecyclerViewSchedule;
        private RecyclerView mRecyclerViewHomework;
        private RecyclerView mRecyclerViewMessages;
        private RecyclerView mRecyclerViewReservations;
        private RecyclerView mRecyclerViewExams;
        private RecyclerView mRecyclerViewAnnouncements;

        private ImageView? mRoleImage;
        private FloatingActionButton? mReportAbsenceFab;
        private FloatingActionButton? mMessageFab;
        private ProgressBar? mProgressBar;
        private LinearLayout? _accountHeaderLayout;
        /// <summary>
        /// Both are loaded in OnCreateView. fabOpen plays on whichever floating button TryRefresh
        /// reveals, and headerShow plays on the account header in OnViewCreated.
        /// </summary>
        private Animation? fabOpen, headerShow;

        /// <summary>
        /// Created in each OnResume, then cancelled, disposed and nulled in OnPause and
        /// OnDestroyView. Its token is what the async refresh chain checks to stop once the
        /// fragment leaves the screen. ShowFormsDiscovery creates a new one if it finds none.
        /// </summary>
        private CancellationTokenSource? _cancellationTokenSource;

        private TextView? _observationsLabel;
        private TextView? _scheduleLabel;
        private TextView? _homeworkLabel;
        private TextView? _messagesLabel;
        private TextView? _reservationLabel;
        private TextView? _examsLabel;
        private TextView? _announcementLabel;
        private TextView? _schoolLabel;

        private ISurveyViewModel? _surveyViewModel;
        /// <summary>
        /// Set by OnResume from the survey view model and read by ShowFormsDiscovery; true skips
        /// the survey discovery hint.
        /// </summary>
        private bool _isSurveyHidden;

        /// <summary>
        /// This is async void, so an exception that escapes Refresh cannot be observed by any
        /// caller. The token is copied to a local before the first await, so this run can still see
        /// the cancellation after OnPause nulls the field.
        /// </summary>
        public override async void OnResume()
        {
            base.OnResume();

            _cancellationTokenSource = new CancellationTokenSource();
            var cancellationToken = _cancellationTokenSource.Token;

            // Button handlers are added here and removed in OnPause, so each resume and pause pair
            // leaves one subscription per button.
            if (mReportAbsenceFab != null)
            {
                mReportAbsenceFab.Click += ReportAbsenceFab_Click;
            }

            if (mMessageFab != null)
            {
                mMessageFab.Click += MessageFab_Click;
            }

            // Resolved on the first resume and reused afterwards. The await below is the first
            // point where OnPause can cancel this run, which is why the token check follows it.
            _surveyViewModel ??= IoC.Resolve<ISurveyViewModel>();
            if (_surveyViewModel != null)
            {
                _isSurveyHidden = await _surveyViewModel.IsSurveyHidden();
            }

            // Stops here if the fragment was paused while the survey flag was being read.
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            Activity.InvalidateMenu();

            // With no selected role nothing is loaded and no adapter click handlers are attached.
            var selectedUser = ViewModel.SessionService.SelectedUserRole;
            if (selectedUser != null)
            {
                ToolbarText = selectedUser.Name;
                _accountHeaderLayout.ContentDescription = $"{LocalizationHelper.GetLocalizedText("selected_user_text")}\r\n                    {selectedUser?.Name}";
                // BuildPage creates the adapters inside Refresh, so SubscribeAdapterEvents must
                // run after it. Subscribing earlier would attach to adapters that the rebuild
                // replaces.
                await Refresh(cancellationToken);
                SetOnlineRequiredActionsOnConnectivityState(ConnectivityHelper.Instance.IsConnected);
                SubscribeAdapterEvents();
            }
        }

        /// <summary>
        /// Each RecyclerView gets its own GridLayoutManager, because a layout manager can be
        /// attached to only one RecyclerView at a time; sharing one instance across lists would
        /// throw.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var rootView = inflater.Inflate(Resource.Layout.fragment_coming_up, container, false);

            fabOpen = AnimationUtils.LoadAnimation(Context, Resource.Animation.fab_open);
            headerShow = AnimationUtils.LoadAnimation(Context, Resource.Animation.slide_down_enter);

            mRecyclerViewObservations = rootView.FindViewById<RecyclerView>(Resource.Id.recyclerViewObservations);
            // A span count of 1 with horizontal orientation lays the items out in a single row
            // that scrolls sideways.
            var layoutManager = new GridLayoutManager(Activity, 1, GridLayoutManager.Horizontal, false);

            _accountHeaderLayout = rootView.FindViewById<LinearLayout>(Resource.Id.informationLayout);
            _schoolLabel = rootView.FindViewById<TextView>(Resource.Id.names);

            _observationsLabel = rootView.FindViewById<TextView>(Resource.Id.observationsLabel);
            _scheduleLabel = rootView.FindViewById<TextView>(Resource.Id.scheduleLabel);
            _homeworkLabel = rootView.FindViewById<TextView>(Resource.Id.homeworkLabel);
            _messagesLabel = rootView.FindViewById<TextView>(Resource.Id.messagesLabel);
            _reservationLabel = rootView.FindViewById<TextView>(Resource.Id.reservationsLabel);
            _examsLabel = rootView.FindViewById<TextView>(Resource.Id.examsLabel);
            _announcementLabel = rootView.FindViewById<TextView>(Resource.Id.announcementsLabel);

            mRecyclerViewObservations.SetLayoutManager(layoutManager);

            mRecyclerViewSchedule = rootView.FindViewById<RecyclerView>(Resource.Id.recyclerViewSchedule);
            layoutManager = new GridLayoutManager(Activity, 1, GridLayoutManager.Horizontal, false);
            mRecyclerViewSchedule.SetLayoutManager(layoutManager);

            mRecyclerViewHomework = rootView.FindViewById<RecyclerView>(Resource.Id.recyclerViewHomework);
            layoutManager = new GridLayoutManager(Activity, 1, GridLayoutManager.Horizontal, false);
            mRecyclerViewHomework.SetLayoutManager(layoutManager);

            layoutManager = new GridLayoutManager(Activity, 1, GridLayoutManager.Horizontal, false);
            mRecyclerViewMessages = rootView.FindViewById<RecyclerView>(Resource.Id.recyclerViewMessages);
            mRecyclerViewMessages.SetLayoutManager(layoutManager);

            layoutManager = new GridLayoutManager(Activity, 1, GridLayoutManager.Horizontal, false);
            mRecyclerViewReservations = rootView.FindViewById<RecyclerView>(Resource.Id.recyclerViewReservations);
            mRecyclerViewReservations.SetLayoutManager(layoutManager);

            layoutManager = new GridLayoutManager(Activity, 1, GridLayoutManager.Horizontal, false);
            mRecyclerViewExams = rootView.FindViewById<RecyclerView>(Resource.Id.recyclerViewExams);
            mRecyclerViewExams.SetLayoutManager(layoutManager);

            layoutManager = new GridLayoutManager(Activity, 1, GridLayoutManager.Horizontal, false);
            mRecyclerViewAnnouncements = rootView.FindViewById<RecyclerView>(Resource.Id.recyclerViewAnnouncements);
            mRecyclerViewAnnouncements.SetLayoutManager(layoutManager);

            mRoleImage = rootView.FindViewById<ImageView>(Resource.Id.imageView);

            mReportAbsenceFab = rootView.FindViewById<FloatingActionButton>(Resource.Id.myFab);
            AddViewAsConnectivityDependent(mMessageFab);
            AddViewAsConnectivityDependent(mReportAbsenceFab);
            mMessageFab = rootView.FindViewById<FloatingActionButton>(Resource.Id.sendMessage);

            mProgressBar = rootView.FindViewById<ProgressBar>(Resource.Id.progressBar1);

            _emptyView = rootView.FindViewById<View>(Resource.Id.empty);

            return rootView;
        }

        /// <summary>
        /// Plays the header slide-in once the view exists. headerShow was loaded in OnCreateView,
        /// which runs before this.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            _accountHeaderLayout.StartAnimation(headerShow);
        }

        /// <summary>
        /// Switches MainActivity to the message list fragment that matches the selected role's
        /// messaging version. Does nothing when the fragment is hosted by another activity.
        /// </summary>
        void MessageFab_Click(object sender, EventArgs e)
        {
            if (Activity is not MainActivity mainActivity)
            {
                return;
            }

            mainActivity.SelectMainFragment(
                FeatureVisibilityHelper.IsFeatureVisible(ViewModel.SessionService.SelectedUserRole, Features.MessageV2)
                    ? "MessageViewPagerFragmentV2"
                    : "MessageViewPagerFragment",
                false);
        }

        /// <summary>
        /// Opens the daycare absence screen when DaycareDiary is visible and the general absence
        /// screen otherwise, both for the selected role.
        /// </summary>
        void ReportAbsenceFab_Click(object sender, EventArgs e)
        {
            Intent intent;
            if (IsFeatureVisible(Features.DaycareDiary))
            {
                intent = NavigatorHelper.NewIntent(WilmaActivity, ViewModel.SessionService.SelectedUserRole, typeof(ReportDaycareAbsenceActivity));
            }
            else
            {
                intent = NavigatorHelper.NewIntent(WilmaActivity, ViewModel.SessionService.SelectedUserRole, typeof(ReportAbsenceActivity));
            }
            StartActivity(intent);
        }

        /// <summary>
        /// Creates a new adapter for each section whose data is non-empty and whose feature is
        /// visible, and hides the label of every other section. The else branches hide only the
        /// label, so the list keeps whatever adapter it had before. This runs twice per refresh,
        /// after the cached and after the fresh pass, so the second call replaces the adapters from
        /// the first. Example: if only Exams has items and UpcomingExams is visible, the exam label
        /// shows, empty becomes false and the empty view is hidden.
        /// </summary>
        void BuildPage()
        {
            if (!IsFragmentActive())
            {
                return;
            }

            // Cleared by any section that gets an adapter; if it is still true at the end, the
            // empty view is shown.
            var empty = true;

            if (ViewModel?.LessonNotes?.Observations?.Any() == true && IsFeatureVisible(Features.EditObservations))
            {
                _observationsLabel.Visibility = ViewStates.Visible;
                var observationAdapter = new FrontPageObservationAdapter(Activity, ViewModel.LessonNotes.Observations);
                mRecyclerViewObservations.SetAdapter(observationAdapter);
                empty = false;
            }
            else
            {
                _observationsLabel.Visibility = ViewStates.Gone;
            }

            if (ViewModel?.Schedule?.Any() == true && IsFeatureVisible(Features.Schedule))
            {
                _scheduleLabel.Visibility = ViewStates.Visible;
                var scheduleAdapter = new FrontPageScheduleAdapter(Activity, ViewModel.Schedule);
                mRecyclerViewSchedule.SetAdapter(scheduleAdapter);
                empty = false;
            }
            else
            {
                _scheduleLabel.Visibility = ViewStates.Gone;
            }

            if (ViewModel?.Homework?.Any() == true && IsFeatureVisible(Features.Courses))
            {
                _homeworkLabel.Visibility = ViewStates.Visible;
                // The check above reads ViewModel.Homework, while the adapter is fed the result of
                // ViewModel.GetHomework().
                var homeworkAdapter = new FrontPageHomeworkAdapter(Activity, ViewModel.GetHomework());
                mRecyclerViewHomework.SetAdapter(homeworkAdapter);
                empty = false;
            }
            else
            {
                _homeworkLabel.Visibility = ViewStates.Gone;
            }

            if (ViewModel?.MessageStatus?.Messages?.Any() == true &&
                (IsFeatureVisible(Features.Messages) || IsFeatureVisible(Features.MessageV2)))
            {
                _messagesLabel.Visibility = ViewStates.Visible;
                var messagesAdapter = new FrontPageMessagesAdapter(Activity, ViewModel.MessageStatus.Messages);
                mRecyclerViewMessages.SetAdapter(messagesAdapter);
                empty = false;
            }
            else
            {
                _messagesLabel.Visibility = ViewStates.Gone;
            }

            if (ViewModel?.EarlyEduReservationDays?.Any() == true && IsFeatureVisible(Features.DaycareDiary))
            {
                _reservationLabel.Visibility = ViewStates.Visible;
                var reservationAdapter = new FrontPageReservationsAdapter(Activity, ViewModel.EarlyEduReservationDays);
                mRecyclerViewReservations.SetAdapter(reservationAdapter);
                empty = false;
            }
            else
            {
                _reservationLabel.Visibility = ViewStates.Gone;
            }

            if (ViewModel?.Exams?.Any() == true && IsFeatureVisible(Features.UpcomingExams))
            {
                _examsLabel.Visibility = ViewStates.Visible;
                var examAdapter = new FrontPageExamsAdapter(Activity, ViewModel.Exams);
                mRecyclerViewExams.SetAdapter(examAdapter);
                empty = false;
            }
            else
            {
                _examsLabel.Visibility = ViewStates.Gone;
            }

            if (ViewModel?.Announcements?.Any() == true && IsFeatureVisible(Features.Announcements))
            {
                _announcementLabel.Visibility = ViewStates.Visible;
                var announcementAdapter = new FrontPageAnnouncementsAdapter(Activity, ViewModel.Announcements);
                mRecyclerViewAnnouncements.SetAdapter(announcementAdapter);
                empty = false;
            }
            else
            {
                _announcementLabel.Visibility = ViewStates.Gone;
            }

            if (_emptyView != null)
            {
                _emptyView.Visibility = empty ? ViewStates.Visible : ViewStates.Gone;
            }
        }        

        /// <summary>
        /// Feature checks here go through the view model. The message button and the message more
        /// item use FeatureVisibilityHelper with the selected role instead.
        /// </summary>
        private bool IsFeatureVisible(Features feature)
        {
            return ViewModel.IsFeatureVisible(feature);
        }

        /// <summary>
        /// Follows the pattern shared by the item-click handlers. It stops if the fragment is
        /// inactive and confirms the sender is the expected adapter type. It then routes the more
        /// item to the full list fragment and any other position to that item's detail screen.
        /// </summary>
        private void ExamClick(object sender, int pos)
        {
            if (!IsFragmentActive())
            {
                return;
            }

            if (sender is not FrontPageExamsAdapter examAdapter)
            {
                return;
            }

            // GetItem runs before the more-item test, so it is also called for the more position;
            // its result is used only after that test.
            var exam = examAdapter.GetItem(pos);

            if (examAdapter.IsMoreItem(pos))
            {
                (Activity as MainActivity)?.SelectMainFragment("ExamPagerFragment", false);
                return;
            }

            if (exam == null)
            {
                return;
            }

            NavigationHelper.NavigateToExam(Activity, ViewModel.SessionService.SelectedUserRole, exam);
        }

        private void AnnouncementClick(object sender, int pos)
        {
            if (!IsFragmentActive())
            {
                return;
            }

            if (sender is not FrontPageAnnouncementsAdapter announcementsAdapter)
            {
                return;
            }

            var announcement = announcementsAdapter.GetItem(pos);

            if (announcementsAdapter.IsMoreItem(pos))
            {
                (Activity as MainActivity)?.SelectMainFragment("NewsListFragment", false);
                return;
            }

            var arguments = new Bundle();
            // The announcement's ItemID is passed to NewsActivity as the itemid extra.
            arguments.PutInt("itemid", announcement.ItemID);

            var user = ViewModel.SessionService.SelectedUserRole;
            var intent = NavigatorHelper.NewIntent(this.WilmaActivity, user, typeof(NewsActivity));
            intent.PutExtras(arguments);
            StartActivity(intent);
        }

        private void MessageClick(object sender, int pos)
        {
            if (!IsFragmentActive())
            {
                return;
            }

            var adapter = (FrontPageMessagesAdapter)sender;
            MessageThreadModelV2? message = (sender as FrontPageMessagesAdapter)?.GetItem(pos);

            if (adapter.IsMoreItem(pos))
            {
                (Activity as MainActivity)?.SelectMainFragment(
                    FeatureVisibilityHelper.IsFeatureVisible(ViewModel.SessionService.SelectedUserRole, Features.MessageV2)
                        ? "MessageViewPagerFragmentV2"
                        : "MessageViewPagerFragment",
                    false);
                return;
            }

            if (message == null)
            {
                return;
            }

            // This property pattern matches when message is null or its Id is 0, so a thread
            // without an id is not opened.
            if (message is not { Id: not 0 })
            {
                return;
            }

            // With MessageV2 the thread screen receives the id as a long threadid; otherwise the
            // older screen receives it as an int itemid.
            var hasMessaging2Feature = IsFeatureVisible(Features.MessageV2);
            if (hasMessaging2Feature)
            {
                NavigateToMessageActivityV2(message);
            }
            else
            {
                NavigateToMessageActivityV1(message);
            }
        }

        private void NavigateToMessageActivityV2([NotNull] MessageThreadModelV2 msg)
        {
            var arguments = new Bundle();
            arguments.PutLong("threadid", msg.Id);

            var intent = NavigatorHelper.NewIntent(this.WilmaActivity, typeof(MessageActivityV2));
            intent.PutExtras(arguments);
            StartActivity(intent);
        }

        private void NavigateToMessageActivityV1([NotNull] MessageThreadModelV2 msg)
        {
            var arguments = new Bundle();
            // Narrows the long id to int for the itemid extra. In C#'s default unchecked context,
            // values outside the int range wrap.
            arguments.PutInt("itemid", (int)msg.Id);

            var intent = NavigatorHelper.NewIntent(this.WilmaActivity, typeof(MessageActivity));
            intent.PutExtras(arguments);
            StartActivity(intent);
        }

        private void HomeworkClick(object sender, int pos)
        {
            if (!IsFragmentActive())
            {
                return;
            }

            if (sender is not FrontPageHomeworkAdapter homeworkAdapter)
            {
                return;
            }

            var homework = homeworkAdapter.GetItem(pos);

            if (homeworkAdapter.IsMoreItem(pos))
            {
                (Activity as MainActivity)?.SelectMainFragment("GroupPagerFragment", false);
                return;
            }

            if (homework == null)
            {
                return;
            }

            // The dialog is posted to the main thread without being awaited, so this handler
            // returns before the dialog appears. The dialog is located by CourseId and RowNumber.
            MainThread.InvokeOnMainThreadAsync(() =>
                NavigationHelper.ShowHomeworkDialog(Activity, ViewModel.SessionService.SelectedUserRole,
                    homework.CourseId, homework.RowNumber));
        }

        private void ScheduleItemClick(object sender, int pos)
        {
            if (!IsFragmentActive())
            {
                return;
            }

            if (sender is not FrontPageScheduleAdapter scheduleAdapter)
            {
                return;
            }

            var scheduleItem = scheduleAdapter.GetItem(pos);

            if (scheduleAdapter.IsMoreItem(pos))
            {
                (Activity as MainActivity)?.SelectMainFragment("ScheduleFragment", false);
                return;
            }

            if (scheduleItem == null)
            {
                return;
            }

            // A group screen opens only for a lesson whose group has both a non-zero Id and a
            // non-zero CourseId; the screen receives the group Id.
            var group = scheduleItem?.Model?.Group;
            if (group == null || group.Id == 0 || group.CourseId == 0)
            {
                return;
            }

            NavigationHelper.NavigateToGroupActivity(Activity, ViewModel.SessionService.SelectedUserRole,
                group.Id);
        }

        private void ObservationClick(object sender, int pos)
        {
            if (!IsFragmentActive())
            {
                return;
            }

            if (sender is not FrontPageObservationAdapter lessonNoteAdapter)
            {
                return;
            }

            // The selected role is required because its Id goes into the observation arguments
            // below.
            if (ViewModel.SessionService?.SelectedUserRole == null)
            {
                return;
            }

            if (lessonNoteAdapter.IsMoreItem(pos))
            {
                (Activity as MainActivity)?.SelectMainFragment("LessonNotePagerFragment", false);
                return;
            }

            // Opens ObservationActivity for one note. idx holds that single item id and userid
            // holds the selected role's id, and Args turns both into intent extras.
            var args = new OpenClearObservationsArgs();
            args.userid = ViewModel.SessionService.SelectedUserRole.Id;

            // Any exception from the item lookup through StartActivity is swallowed, so a failed
            // tap has no effect and nothing is reported.
            try
            {
                var lessonNote = lessonNoteAdapter.GetItem(pos);
                if (lessonNote == null)
                {
                    return;
                }
                var idx = lessonNote.ItemID;
                args.idx = new List<int> { idx };

                var intent = NavigatorHelper.NewIntent(this.WilmaActivity, ViewModel.SessionService.SelectedUserRole,
                    typeof(ObservationActivity));
                intent.PutExtras(args.Args);
                StartActivity(intent);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Catches a NullReferenceException from TryRefresh and reports it instead of letting it
        /// reach the async void OnResume. This includes exceptions raised after TryRefresh's own
        /// try block, by the navigation update, the discovery hint or the button steps. Other
        /// exception types still propagate.
        /// </summary>
        private async Task Refresh(CancellationToken cancellationToken)
        {
            try
            {
                await TryRefresh(cancellationToken);
            }
            catch (NullReferenceException e)
            {
                Crashes.TrackError(e);
            }
        }

        /// <summary>
        /// Shows the progress bar and sets the toolbar text, school name and avatar. It then loads
        /// data twice, cached first and fresh second, rebuilding the page after each pass so cached
        /// content appears before the fresh pass ends. The finally block hides the progress bar on
        /// every exit, including the early returns inside the try. showFab becomes true only if
        /// both passes finish while the fragment stays active, so a failed or cancelled refresh
        /// leaves both floating buttons hidden.
        /// </summary>
        private async Task TryRefresh(CancellationToken cancellationToken)
        {
            var showFab = false;
            try
            {
                if (!IsFragmentActive(cancellationToken))
                {
                    return;
                }
                // StartRefresh changes views, so it is marshalled to the main thread and awaited
                // before anything else runs.
                await MainThread.InvokeOnMainThreadAsync(StartRefresh);
                var user = ViewModel.SessionService.SelectedUserRole;
                ToolbarText = user.Name;
                SetSchoolName(user);

                // A null image leaves the current avatar unchanged.
                var imageArray = await ViewModel.GetUserImage();

                if (imageArray != null)
                {
                    mRoleImage.SetImageDrawable(ImageHelper.RoundDrawableFromByteArray(imageArray,
                        Activity.Resources));
                }

                await RefreshData(true, cancellationToken);
                BuildPage();
                // RefreshData(false, ...) starts as soon as it is evaluated here, and the running
                // task is handed to RunTaskWithErrorHandling. Exceptions from the cached pass
                // above are not wrapped this way and go straight to the catch below.
                await RunTaskWithErrorHandling(RefreshData(false, cancellationToken), cancellationToken);
                BuildPage();

                if (!IsFragmentActive(cancellationToken))
                {
                    return;
                }

                if (mRoleImage != null)
                {
                    mRoleImage.Visibility = ViewStates.Visible;
                }

                showFab = true;
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                // Cancellation exits quietly through the empty catch above. For any other error,
                // nothing is shown once the fragment is inactive, but the finally block still
                // runs.
                if (!IsFragmentActive(cancellationToken))
                {
                    return;
                }

                // Exceptions that derive from BaseException are not sent to crash reporting. Every
                // exception still goes to ExceptionHelper: if it handles it, its message is shown,
                // otherwise a generic localized text.
                if (ex is not BaseException)
                {
                    Crashes.TrackError(ex);
                }

                var result = ExceptionHelper.TryHandleException(ex);

                var text = result.IsHandled
                    ? result.MessageDescription
                    : LocalizationHelper.GetLocalizedText("something_went_wrong");

                var toast = Toast.MakeText(Activity,
                    text, ToastLength.Short);
                toast?.Show();
            }
            finally
            {
                EndRefresh();
            }

            // This point is reached after a successful refresh or a handled error, but not after
            // the early returns, which leave the method entirely.
            if (!IsFragmentActive(cancellationToken))
            {
                return;
            }

            UpdateNavigationFragment();
            await ShowFormsDiscovery();

            if (!showFab)
            {
                return;
            }

            // Only one floating button is revealed: the absence button when ShowAbsenceButton is
            // true, otherwise the message button.
            if (ShowAbsenceButton())
            {
                mReportAbsenceFab.Show();
                await MainThread.InvokeOnMainThreadAsync(() => mReportAbsenceFab.StartAnimation(fabOpen));
            }
            else
            {
                mMessageFab.Show();
                await MainThread.InvokeOnMainThreadAsync(() => mMessageFab.StartAnimation(fabOpen));
            }
        }

        /// <summary>
        /// Shows the first value of person.Schools in enumeration order. A null collection, or a
        /// null or empty name, hides the label.
        /// </summary>
        private void SetSchoolName(UserModel person)
        {
            var schoolName = person.Schools?.Values?.FirstOrDefault();
            if (!string.IsNullOrEmpty(schoolName))
            {
                _schoolLabel.Text = schoolName;
                _schoolLabel.Visibility = ViewStates.Visible;
            }
            else
            {
                _schoolLabel.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// True when DaycareDiary is visible or when the loaded lesson notes allow saving an
        /// excuse. Comparing AllowSaveExcuse with == true treats null as false.
        /// </summary>
        public bool ShowAbsenceButton() => IsFeatureVisible(Features.DaycareDiary) || ViewModel.LessonNotes.AllowSaveExcuse == true;

        /// <summary>
        /// Undoes OnResume. It cancels and drops the token so pending refresh steps stop, then
        /// hides and unhooks both buttons and detaches the adapter click handlers. The next
        /// OnResume can then subscribe again without duplicating handlers.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;

            if (mReportAbsenceFab != null)
            {
                mReportAbsenceFab.ClearAnimation();
                mReportAbsenceFab.Hide();
                mReportAbsenceFab.Click -= ReportAbsenceFab_Click;
            }

            if (mMessageFab != null)
            {
                mMessageFab.ClearAnimation();
                mMessageFab.Hide();
                mMessageFab.Click -= MessageFab_Click;
            }

            UnsubscribeAdapterEvents();
        }

        /// <summary>
        /// Attaches only to the adapters currently set on the lists, so it must run after
        /// BuildPage. A list with no adapter gets no handler, and the reservations list is not
        /// handled here.
        /// </summary>
        private void SubscribeAdapterEvents()
        {
            if (mRecyclerViewObservations?.GetAdapter() is FrontPageObservationAdapter lessonNoteAdapter)
            {
                lessonNoteAdapter.ItemClick += ObservationClick;
            }

            if (mRecyclerViewSchedule?.GetAdapter() is FrontPageScheduleAdapter scheduleAdapter)
            {
                scheduleAdapter.ItemClick += ScheduleItemClick;
            }

            if (mRecyclerViewHomework?.GetAdapter() is FrontPageHomeworkAdapter homeworkAdapter)
            {
                homeworkAdapter.ItemClick += HomeworkClick;
            }

            if (mRecyclerViewMessages?.GetAdapter() is FrontPageMessagesAdapter messageAdapter)
            {
                messageAdapter.ItemClick += MessageClick;
            }

            if (mRecyclerViewExams?.GetAdapter() is FrontPageExamsAdapter examAdapter)
            {
                examAdapter.ItemClick += ExamClick;
            }

            if (mRecyclerViewAnnouncements?.GetAdapter() is FrontPageAnnouncementsAdapter announcementAdapter)
            {
                announcementAdapter.ItemClick += AnnouncementClick;
            }
        }

        /// <summary>
        /// Mirrors SubscribeAdapterEvents and reaches the same adapters only if they have not been
        /// replaced since subscribing.
        /// </summary>
        private void UnsubscribeAdapterEvents()
        {
            if (mRecyclerViewObservations?.GetAdapter() is FrontPageObservationAdapter lessonNoteAdapter)
            {
                lessonNoteAdapter.ItemClick -= ObservationClick;
            }

            if (mRecyclerViewSchedule?.GetAdapter() is FrontPageScheduleAdapter scheduleAdapter)
            {
                scheduleAdapter.ItemClick -= ScheduleItemClick;
            }

            if (mRecyclerViewHomework?.GetAdapter() is FrontPageHomeworkAdapter homeworkAdapter)
            {
                homeworkAdapter.ItemClick -= HomeworkClick;
            }

            if (mRecyclerViewMessages?.GetAdapter() is FrontPageMessagesAdapter messageAdapter)
            {
                messageAdapter.ItemClick -= MessageClick;
            }

            if (mRecyclerViewExams?.GetAdapter() is FrontPageExamsAdapter examAdapter)
            {
                examAdapter.ItemClick -= ExamClick;
            }

            if (mRecyclerViewAnnouncements?.GetAdapter() is FrontPageAnnouncementsAdapter announcementAdapter)
            {
                announcementAdapter.ItemClick -= AnnouncementClick;
            }
        }

        /// <summary>
        /// Loads messages and then announcements one after the other, each wrapped in
        /// RunWithExceptionHandling. It then starts the group load plus the feature-gated loads
        /// together and awaits them as one. useCache is forwarded to every load. The
        /// OperationCanceledException thrown by RunWithExceptionHandling is caught here, so on
        /// cancellation the caller sees a normal return.
        /// </summary>
        private async Task RefreshData(bool useCache, CancellationToken cancellationToken)
        {
            if (!IsFragmentActive(cancellationToken))
            {
                return;
            }

            try
            {
                await RunWithExceptionHandling(() => ViewModel.LoadLatestMessages(useCache), cancellationToken);
                await RunWithExceptionHandling(() => ViewModel.LoadAnnouncements(useCache, new AmountAnnouncementFilter()),
                    cancellationToken);

                if (!IsFragmentActive(cancellationToken))
                {
                    return;
                }

                // Each load starts when it is added to the list. A cancellation seen by
                // RunWithExceptionHandling below therefore stops only the waiting, not loads that
                // are already running.
                var taskList = new List<Task>
                {
                    ViewModel.LoadGroups(useCache)
                };

                if (IsFeatureVisible(Features.Schedule))
                {
                    taskList.Add(ViewModel.LoadSchedule(useCache));
                }

                if (IsFeatureVisible(Features.UpcomingExams))
                {
                    taskList.Add(ViewModel.LoadExams(useCache));
                }

                if (IsFeatureVisible(Features.EditObservations))
                {
                    taskList.Add(ViewModel.LoadLessonNotes(useCache));
                }

                if (IsFeatureVisible(Features.DaycareDiary))
                {
                    taskList.Add(ViewModel.LoadReservationDays(useCache));
                }

                await RunWithExceptionHandling(() => Task.WhenAll(taskList), cancellationToken);

            }
            catch (OperationCanceledException)
            {
            }
        }

        /// <summary>
        /// Throws OperationCanceledException before calling p if the token is already cancelled;
        /// the token is not checked again afterwards. An ApiErrorException with the one Id compared
        /// below is swallowed, and any other ApiErrorException is rethrown to the caller.
        /// </summary>
        private async Task RunWithExceptionHandling(Func<Task> p, CancellationToken ctx)
        {
            ctx.ThrowIfCancellationRequested();

            try
            {
                await p();
            }
            catch (ApiErrorException e)
            {
                if (!e.Id.Equals("common-16"))
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Hides every section label except announcements and shows the progress bar before
        /// loading. A null _examsLabel means the view references were cleared, so nothing is
        /// touched.
        /// </summary>
        private void StartRefresh()
        {
            if (_examsLabel == null)
            {
                return;
            }
            _examsLabel.Visibility = ViewStates.Gone;
            _homeworkLabel.Visibility = ViewStates.Gone;
            _messagesLabel.Visibility = ViewStates.Gone;
            _observationsLabel.Visibility = ViewStates.Gone;
            _reservationLabel.Visibility = ViewStates.Gone;
            _scheduleLabel.Visibility = ViewStates.Gone;

            mProgressBar.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Hides the progress bar unless the fragment is inactive or the progress bar reference has
        /// been cleared.
        /// </summary>
        private void EndRefresh()
        {
            if (!IsFragmentActive())
            {
                return;
            }

            if (mProgressBar == null)
            {
                return;
            }

            mProgressBar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Shows a one-time feature discovery hint near the toolbar's forms action. It is skipped
        /// when the survey is hidden, when the toolbar has no such action, or when the hint has
        /// already been seen under its key. Any error is reported to crash tracking and swallowed.
        /// </summary>
        private async Task ShowFormsDiscovery()
        {
            try
            {
                if (_isSurveyHidden)
                {
                    return;
                }

                var toolbar = ((WilmaActivity)Activity).mToolbar;
                if (toolbar.FindViewById(Resource.Id.menu_forms_action) == null)
                {
                    return;
                }

                if (!IsFragmentActive() && _cancellationTokenSource?.IsCancellationRequested == true)
                {
                    return;
                }

                // Creates a source if none exists, for example after OnPause has cleared it, so
                // Show still receives a token.
                _cancellationTokenSource ??= new CancellationTokenSource();
                var cancellationToken = _cancellationTokenSource.Token;

                if (await FeatureDiscovery.Instance.IsDiscoveryMessageSeen(
                        "feature_discovery_survey_key"))
                {
                    return;
                }

                // The target rectangle is anchored to the toolbar's right edge, because xPos works
                // out to toolbar.Right. For example, a width of 1080 and a Right of 1080 give an
                // xPos of 1080 and a rectangle from x 1040 to 1075, spanning the toolbar's full
                // height.
                var width = DeviceDisplay.MainDisplayInfo.Width;
                var xPosDiff = width - toolbar.Right;
                var xPos = (int)(width - xPosDiff);
                var rect = new Rect(xPos - 40, toolbar.Top, xPos - 5, toolbar.Bottom);

                var target = FeatureDiscovery.CreateTarget(rect,
                    LocalizationHelper.GetLocalizedText("feature_discovery_title"),
                    LocalizationHelper.GetLocalizedText("feature_discovery_text_1"),
                    "feature_discovery_survey_key");

                // Posted to the main thread without being awaited; the captured token is passed to
                // Show.
                MainThread.BeginInvokeOnMainThread(() =>
                    FeatureDiscovery.Instance.CreateMessage(Activity, target)?.Show(
                        cancellationToken));
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Repeats the OnPause cleanup; both methods tolerate running twice because each step
        /// null-checks or removes a handler that may be absent. It then clears every adapter and
        /// view reference, so later callbacks must check for null or IsFragmentActive before using
        /// them.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
            UnsubscribeAdapterEvents();
            if (mReportAbsenceFab != null)
            {
                mReportAbsenceFab.Click -= ReportAbsenceFab_Click;
                mReportAbsenceFab.ClearAnimation();
                mReportAbsenceFab.Hide();
            }
            if (mMessageFab != null)
            {
                mMessageFab.Click -= MessageFab_Click;
                mMessageFab.ClearAnimation();
                mMessageFab.Hide();
            }
            mRecyclerViewObservations?.SetAdapter(null);
            mRecyclerViewSchedule?.SetAdapter(null);
            mRecyclerViewHomework?.SetAdapter(null);
            mRecyclerViewMessages?.SetAdapter(null);
            mRecyclerViewReservations?.SetAdapter(null);
            mRecyclerViewExams?.SetAdapter(null);
            mRecyclerViewAnnouncements?.SetAdapter(null);

            _emptyView = null;
            mRecyclerViewObservations = null;
            mRecyclerViewSchedule = null;
            mRecyclerViewHomework = null;
            mRecyclerViewMessages = null;
            mRecyclerViewReservations = null;
            mRecyclerViewExams = null;
            mRecyclerViewAnnouncements = null;
            mRoleImage = null;
            mReportAbsenceFab = null;
            mMessageFab = null;
            mProgressBar = null;
            _accountHeaderLayout = null;
            fabOpen = null;
            headerShow = null;
            _observationsLabel = null;
            _scheduleLabel = null;
            _homeworkLabel = null;
            _messagesLabel = null;
            _reservationLabel = null;
            _examsLabel = null;
            _announcementLabel = null;
            _schoolLabel = null;
        }
    }
}
