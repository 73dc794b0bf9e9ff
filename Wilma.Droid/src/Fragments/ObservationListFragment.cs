/*
 * Lists lesson notes (observations), either for one student when StudentID is positive or for the
 * current role, where UnclearedOnly keeps only notes still needing clearance. OnCreate restores
 * state and registers one activity-result launcher, OnCreateView builds the list through
 * SetUpPage, and OnResume loads cached-then-server data, re-applies any pre-selection and wires
 * item selection. OnPause undoes that wiring and cancels the token that the resume steps check. In
 * uncleared mode with AllowSaveExcuse, the toolbar switches between single selection, where a tap
 * opens ObservationActivity, and multiple selection, where accept opens
 * ObservationClearanceActivity. OnActivityResult returns to single selection, or after a canceled
 * clearance keeps the returned IDs for the next resume.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Activity.Result;
using AndroidX.Activity.Result.Contract;
using static AndroidX.Activity.Result.Contract.ActivityResultContracts;
using AndroidX.Core.View;
using AndroidX.Lifecycle;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.FloatingActionButton;
using Microsoft.Maui.Devices;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Activities;
using Wilma.Droid.Adapters.Observation;
using Wilma.Droid.Helpers.FeatureDiscovery;
using Wilma.Droid.LayoutManagers;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Fragments
{
    /// <summary>
    /// Results from both launched activities arrive through
    /// IActivityResultCallback.OnActivityResult, and IMenuProvider ties the toolbar menu to the
    /// view lifecycle.
    /// </summary>
    public class ObservationListFragment : WilmaFragment<ILessonNoteDetailsViewModel>, View.IOnClickListener, IActivityResultCallback, IMenuProvider
    {
        private RecyclerView? mListView;
        /// <summary>
        /// Starts as an empty list so the AllowSaveExcuse checks in OnCreateMenu and OnResume have
        /// an object before the first load; each UpdateData replaces it with the fetched result.
        /// </summary>
        private LessonNoteList _lessonNotes = new LessonNoteList();
        private TextView? emptyListIndicatorText;
        private LessonNoteRecyclerAdapter? mAdapter;
        private FloatingActionButton? mReportFab;
        private IMenuItem? _menuItemSelect;
        private IMenuItem? _menuItemCancel;
        private IMenuItem? _menuItemAccept;
        private IMenuHost? _menuHost;
        private ActivityResultLauncher? _activityResultLauncher;
        /// <summary>
        /// Records whether accept and cancel are shown instead of select; OnCreateMenu reads it so
        /// a rebuilt menu keeps the current mode.
        /// </summary>
        private bool _multiselectionEnabled;
        /// <summary>
        /// Item IDs returned by a canceled clearance activity; OnResume re-selects them after
        /// reloading data, and each activity result or cancel action resets them.
        /// </summary>
        private int[] _preSelected;
        /// <summary>
        /// A new source is created in each OnResume and canceled in OnPause, so loading and hint
        /// steps still pending after a pause skip their UI work.
        /// </summary>
        private CancellationTokenSource? _cancellationTokenSource;

        public int StudentID { get; set; }
        public int ClassId { get; set; }
        public string StudentName { get; set; }

        public const string TAG = "ObservationListFragment";

        /// <inheritdoc />
        public override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ToolbarTextResource = "ToolbarTitleObservations";

            // A fragment recreated by the framework does not get the property values set in
            // NewInstance, so they are read back under the keys written in OnSaveInstanceState.
            if (savedInstanceState != null)
            {
                UnclearedOnly = savedInstanceState.GetBoolean("UnclearedOnly");
                StudentID = savedInstanceState.GetInt("StudentID");
                ClassId = savedInstanceState.GetInt("ClassId");
                StudentName = savedInstanceState.GetString("StudentName", string.Empty);
            }


            // AndroidX requires launchers to be registered before the fragment is started, so
            // registration happens here; this one launcher serves both the observation and the
            // clearance activities.
            _activityResultLauncher = RegisterForActivityResult(new StartActivityForResult(), this);

            LogScreen(TAG);
        }

        /// <inheritdoc />
        public override View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
        {
            // The layout includes a report FAB, which this list hides.
            View? fragmentView = inflater.Inflate(Resource.Layout.wilma_merits_fragment, container, attachToRoot: false);

            emptyListIndicatorText = fragmentView?.FindViewById<TextView>(Resource.Id.empty_list_indicator_text);
            emptyListIndicatorText?.SetText(Resource.String.no_observations);
            mListView = fragmentView?.FindViewById<RecyclerView?>(Resource.Id.upload_recyclerview);
            mReportFab = fragmentView?.FindViewById<FloatingActionButton>(Resource.Id.file_report_fab);
            mReportFab.Visibility = ViewStates.Gone;

            // SetUpPage needs mListView from the lookup above, because it attaches the layout
            // manager and adapter to it.
            SetUpPage();

            return fragmentView;
        }

        /// <inheritdoc />
        public override void OnViewCreated(View view, Bundle? savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            _menuHost = RequireActivity();
            // Tied to the view lifecycle at Resumed, so the menu is shown only while resumed and
            // removed with the view; InvalidateMenu makes OnCreateMenu run again with the current
            // state.
            _menuHost.AddMenuProvider(this, ViewLifecycleOwner, Lifecycle.State.Resumed);
            _menuHost.InvalidateMenu();
            if (Activity is IOnApplyWindowInsetsListener insetsListener)
            {
                // Window insets are routed to the list only when the hosting activity handles
                // them.
                ViewCompat.SetOnApplyWindowInsetsListener(mListView, insetsListener);
            }
        }

        /// <inheritdoc />
        public override void OnPause()
        {
            base.OnPause();
            ProcessLeavingView();
        }

        /// <summary>
        /// Reverses ProcessEnteringView: canceling stops the later steps of an OnResume still in
        /// progress, and unsubscribing keeps the next resume's += from adding a second handler.
        /// </summary>
        private void ProcessLeavingView()
        {
            _cancellationTokenSource?.Cancel();
            if (mAdapter != null)
            {
                mAdapter.OnItemSelected -= OnItemSelected;
            }

            if (mListView != null)
            {
                mListView.SetOnClickListener(null);
            }
        }

        /// <summary>
        /// Paired with ProcessLeavingView, so exactly one OnItemSelected handler is attached while
        /// resumed.
        /// </summary>
        private void ProcessEnteringView()
        {

            mAdapter.OnItemSelected += OnItemSelected;
            if (mListView != null)
            {
                mListView.SetOnClickListener(this);
            }
        }
        /// <summary>
        /// A positive studentId switches UpdateData to that student's notes and SetUpPage to
        /// StudentName as title.
        /// </summary>
        public static IWilmaFragment NewInstance(int studentId, int classId, string studentName)
        {
            return new ObservationListFragment { ClassId = classId, StudentID = studentId, StudentName = studentName };
        }

        /// <summary>
        /// Role-wide list; true narrows it to notes that require clearance and have no clearance
        /// date.
        /// </summary>
        public static IWilmaFragment NewInstance(bool unclearedOnly)
        {
            return new ObservationListFragment { UnclearedOnly = unclearedOnly };
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show all lesson notes or only the uncleared.
        /// </summary>
        public bool UnclearedOnly { get; set; }

        /// <inheritdoc />
        public override async void OnResume()
        {
            base.OnResume();
            if (Context == null || Activity.IsFinishing || Activity.IsDestroyed)
            {
                //We are about to die -- nothing to see here
                return;
            }

            try
            {
                // Created anew each time because OnPause canceled the previous source.
                _cancellationTokenSource = new CancellationTokenSource();
                var ctx = _cancellationTokenSource.Token;
                await UpdateData(ctx);
                // IDs returned by a canceled clearance put the list straight back into multiple
                // selection with those notes selected; otherwise single selection.
                if (_preSelected?.Any() == true)
                {
                    ToggleActions(true);
                    mAdapter.SetSelectedItems(_preSelected);
                }
                else
                {
                    ToggleActions(false);
                }

                // Chosen after loading: with 0 items only the empty-list text is visible, with any
                // items only the list.
                mListView.Visibility = mAdapter.ItemCount > 0 ? ViewStates.Visible : ViewStates.Gone;
                emptyListIndicatorText.Visibility = mAdapter.ItemCount > 0 ? ViewStates.Gone : ViewStates.Visible;

                ProcessEnteringView();
                // The hint appears only when the select action can exist, which OnCreateMenu also
                // limits to uncleared mode with AllowSaveExcuse, and only until FeatureDiscovery
                // marks the key as seen.
                if (UnclearedOnly && _lessonNotes?.AllowSaveExcuse == true)
                {
                    var seenFeatureDiscoveryMultiselection = await FeatureDiscovery.Instance.IsDiscoveryMessageSeen("feature_discovery_lessonnote_multiselection_key");
                    if (!seenFeatureDiscoveryMultiselection && !ctx.IsCancellationRequested)
                    {
                        var width = DeviceDisplay.MainDisplayInfo.Width;
                        // buttonPositionStart works out to the toolbar's right edge: with width
                        // 1080 and Right 1000, buttonWidth is 80, the start is 1000, and the
                        // target spans x 960 to 995, y 80 to 120.
                        var buttonWidth = width - ActivityToolbar.Right;

                        var buttonPositionStart = (int)(width - buttonWidth);

                        var setSelectionTarget = FeatureDiscovery.CreateTarget(new Rect(buttonPositionStart - 40, 80, buttonPositionStart - 5, 120), LocalizationHelper.GetLocalizedText("clear_multiple_lessonnote_text"), string.Empty, "feature_discovery_lessonnote_multiselection_key");
                        FeatureDiscovery.Instance.CreateMessage(Activity, new FeatureDiscoveryTarget[] { setSelectionTarget })?.Show(ctx);
                    }
                }
            }
            catch (BaseException)
            {
                //We have been logged out or some other oddity. Next time we should be in the proper mode.
            }
            catch (Exception ex)
            {
                // Other failures are reported with the activity and note-list state, and the
                // fragment stays as it was.
                Crashes.TrackError(ex, new Dictionary<string, string>()
                {
                    {"Activity_null", Activity == null ? "true":"false" },
                    {"Activity_IsDestroyed", Activity?.IsDestroyed == true ? "true":"false" },
                    {"Activity_IsFinishing", Activity?.IsFinishing == true ? "true":"false" },
                   {"_lessonNotes_null", _lessonNotes == null ? "true":"false" },
                });
            }
        }

        /// <summary>
        /// The adapter starts empty and is filled by UpdateData during OnResume; a student list
        /// uses StudentName, or the localized default title when it is empty.
        /// </summary>
        private void SetUpPage()
        {
            if (StudentID > 0)
            {
                ToolbarText = string.IsNullOrEmpty(StudentName) ? LocalizationHelper.GetLocalizedText("ToolbarTitleObservations") : StudentName;
            }
            else
            {
                ToolbarText = ViewModel.GetLessonNotesListTitleForCurrentRole();
            }


            mAdapter = new LessonNoteRecyclerAdapter(Context, new List<LessonNote>());
            RecyclerView.LayoutManager? mLayoutManager = new NoPredictiveAnimationLinearLayoutManager(RequireContext());
            mListView.SetLayoutManager(mLayoutManager);
            mListView.SetAdapter(mAdapter);
        }

        private async Task UpdateData(CancellationToken ctx)
        {
            LessonNoteList? data;
            if (StudentID > 0)
            {
                // The cached value is passed as the fallback for a failed server fetch.
                // Awaiting on the captured context keeps the following lines on the UI thread.
                var cache = await ViewModel.GetStudentLessonNotesFromCache(StudentID);
                data = await this.FetchDataWithErrorHandling<LessonNoteList>(() => ViewModel.GetStudentLessonNotesFromServer(StudentID), cache, ctx, nameof(this.UpdateData));
                _lessonNotes = data;
                // The student list shows all observations, with no uncleared filter and no
                // cancellation check before setting them.
                mAdapter.SetNotes(_lessonNotes?.Observations);
            }
            else
            {
                var cache = await ViewModel.GetLessonNotesFromCache();
                // Same cache-as-fallback fetch as above, for the current role's notes.
                data = await this.FetchDataWithErrorHandling<LessonNoteList>(ViewModel.GetLessonNotesFromServer, cache, ctx, nameof(this.UpdateData));
                _lessonNotes = data;

                if (UnclearedOnly)
                {
                    UpdateAdapterWithUnclearedOnly(ctx);
                }
                else
                {
                    UpdateAdapterWithAll(ctx);
                }
            }
        }

        private void UpdateAdapterWithAll(CancellationToken cancellationToken)
        {
            // When canceled, the adapter keeps whatever it showed before.
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            try
            {
                // A null note list becomes an empty list, so the adapter shows no rows.
                mAdapter.SetNotes(_lessonNotes?.Observations ?? new List<LessonNote>());
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex, new Dictionary<string, string>()
                {
                    {"where", nameof(UpdateAdapterWithAll)},
                    {"Activity_null", Activity == null ? "true":"false" },
                    {"Context_IsDestroyed", Activity?.IsDestroyed == true ? "true":"false" },
                    {"Context_IsFinishing", Activity?.IsFinishing == true ? "true":"false" },
                });

            }
        }

        private void UpdateAdapterWithUnclearedOnly(CancellationToken cancellationToken)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            try
            {
                // Keeps notes that require clearance and whose ClearanceDate is still
                // DateTime.MinValue, newest first; a null _lessonNotes falls through to an empty
                // list.
                mAdapter.SetNotes(_lessonNotes?.Observations
                    .Where(e => e.RequiresClearance && e.ClearanceDate == DateTime.MinValue)
                    .OrderByDescending(x => x.TimeStamp)
                    .ToList() ?? new List<LessonNote>());
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex, new Dictionary<string, string>()
                {
                    {"where", nameof(UpdateAdapterWithUnclearedOnly)},
                    {"Activity_null", Activity == null ? "true":"false" },
                    {"Context_IsDestroyed", Activity?.IsDestroyed == true ? "true":"false" },
                    {"Context_IsFinishing", Activity?.IsFinishing == true ? "true":"false" },
                });

            }
            finally
            {
                // Update icons
                Activity?.InvalidateOptionsMenu();
            }
        }

        /// <inheritdoc />
        public override void OnSaveInstanceState(Bundle outState)
        {
            // These keys must match the ones read in OnCreate.
            base.OnSaveInstanceState(outState);
            outState.PutBoolean("UnclearedOnly", UnclearedOnly);
            outState.PutInt("StudentID", StudentID);
            outState.PutInt("ClassId", ClassId);
            outState.PutString("StudentName", StudentName);
        }

        /// <summary>
        /// In multiple selection a tap does not open anything here.
        /// </summary>
        private void OnItemSelected(object sender, LessonNoteSelectedEventArgs e)
        {
            if (mAdapter?.SelectionState == SelectionModeEnum.Single)
            {
                StartObservationActivity();
            }
        }
        /// <summary>
        /// Sends the IDs of the adapter's selected notes plus user, student and class IDs through
        /// the OpenClearObservationsArgs bundle.
        /// </summary>
        private void StartObservationActivity()
        {
            var args = new OpenClearObservationsArgs();
            var selectedUserRole = ViewModel.SessionService.SelectedUserRole;
            args.userid = selectedUserRole.Id;
            var selected = mAdapter.GetSelectedLessonNotes();

            if (selected != null && !selected.Any())
            {
                return;
            }
            args.idx = selected.Select(x => x.ItemID).ToList();
            args.studentid = StudentID;

            // When ClassId is zero the args field keeps its default 0.
            if (ClassId != 0)
            {
                args.classId = ClassId;
            }

            var intent = NavigatorHelper.NewIntent(WilmaActivity!, selectedUserRole, typeof(ObservationActivity));
            intent.PutExtras(args.Args);
            // The outcome comes back through OnActivityResult.
            _activityResultLauncher.Launch(intent);
        }

        /// <inheritdoc />
        public override void OnCreateMenu(IMenu menu, MenuInflater inflater)
        {
            // Clearing first keeps repeated invalidations from stacking duplicate items.
            menu?.Clear();
#pragma warning disable CA1416

            // The menu stays empty outside uncleared mode; once data has loaded,
            // UpdateAdapterWithUnclearedOnly invalidates the menu so this check sees the fetched
            // AllowSaveExcuse.
            if (!UnclearedOnly)
            {
                return;
            }

            if (!(_lessonNotes?.AllowSaveExcuse ?? false))
            {
                return;
            }
            inflater.Inflate(Resource.Menu.lesson_note_uncleared_menu, menu);

            // Visibility follows _multiselectionEnabled, so a rebuilt menu keeps the mode that
            // ToggleActions set.
            _menuItemSelect = menu.FindItem(Resource.Id.action_select)
                .SetVisible(!_multiselectionEnabled);

            _menuItemCancel = menu.FindItem(Resource.Id.action_cancel)
                .SetVisible(_multiselectionEnabled);

            _menuItemAccept = menu.FindItem(Resource.Id.action_accept)
                .SetVisible(_multiselectionEnabled);

            // Spoken descriptions for accessibility services.
            MenuItemCompat.SetContentDescription(_menuItemSelect, Context.GetString(Resource.String.action_select_detailed));
            MenuItemCompat.SetContentDescription(_menuItemCancel, Context.GetString(Resource.String.action_cancel_detailed));
            MenuItemCompat.SetContentDescription(_menuItemAccept, Context.GetString(Resource.String.action_accept_detailed));
#pragma warning restore CA1416
        }

        /// <inheritdoc />
        public override bool OnMenuItemSelected(IMenuItem item)
        {
            // Select switches to multiple selection; the result still passes on to base below.
            if (item == _menuItemSelect)
            {
                ToggleActions(true);
            }
            
            if (item == _menuItemAccept)
            {
                // No launch while the activity is finishing or destroyed, and false reports the
                // item as unhandled.
                if (Activity?.IsFinishing == true || Activity?.IsDestroyed == true)
                {
                    return false;
                }
                var selected = mAdapter.GetSelectedLessonNotes();
                if (selected != null && !selected.Any())
                {
                    return true;
                }
                var user = ViewModel.SessionService.SelectedUserRole;
                // The selected IDs go out under ItemIdIntentExtraName, the same key
                // OnActivityResult reads back from a canceled result.
                var intent = NavigatorHelper.NewIntent(Activity, user.Id, typeof(ObservationClearanceActivity));
                intent.PutExtra(ObservationClearanceActivity.ItemIdIntentExtraName, selected.Select(x => x.ItemID).ToArray());

                _activityResultLauncher.Launch(intent);


                // Leaves multiple selection at once; a canceled clearance restores it from the
                // returned IDs.
                ToggleActions(false);


            }
            else if (item == _menuItemCancel)
            {
                // Cancel clears the mode, the pending pre-selection and the adapter's selection,
                // so a later resume does not select them again.
                ToggleActions(false);
                _preSelected = Array.Empty<int>();
                mAdapter.ClearSelection();

            }
            // Every item, handled here or not, is also passed to the base handler.
            return base.OnMenuItemSelected(item);
        }


        /// <summary>
        /// Toggles the multiselection options in the action bar
        /// </summary>
        /// <param name="toggle">True for show accept and cancel, false for show select</param>
        private void ToggleActions(bool toggle)
        {
            // Before the menu exists the items are null, so only the flag and adapter mode change;
            // OnCreateMenu applies the flag later.
            _multiselectionEnabled = toggle;
            _menuItemSelect?.SetVisible(!toggle);
            _menuItemAccept?.SetVisible(toggle);
            _menuItemCancel?.SetVisible(toggle);
            mAdapter?.SetSelectionMode(toggle ? SelectionModeEnum.Multiple : SelectionModeEnum.Single);
        }

        /// <inheritdoc />
        public void OnActivityResult(Java.Lang.Object p0)
        {
            // Any earlier pre-selection is dropped on every result.
            if (_preSelected != null)
            {
                _preSelected = Array.Empty<int>();
            }

            if (p0 is not ActivityResult ar)
            {
                return;
            }

            // A result other than Canceled returns to single selection; a canceled one returning,
            // say, IDs 12 and 15 sets them as _preSelected and turns multiple selection on, and
            // OnResume then selects them after reloading.
            if (ar.ResultCode != (int)Android.App.Result.Canceled)
            {
                mAdapter.SetSelectionMode(SelectionModeEnum.Single);

            }
            else
            {

                _preSelected = ar.Data?.Extras?.GetIntArray(ObservationClearanceActivity.ItemIdIntentExtraName);
                _multiselectionEnabled = _preSelected?.Any() == true;
                if (_preSelected?.Any() == true)
                {
                    ToggleActions(true);
                }
            }
        }

        /// <summary>
        /// Set as the list view's click listener while resumed; taps on notes reach the fragment
        /// through the adapter's OnItemSelected.
        /// </summary>
        public void OnClick(View v)
        {
        }
    }
}
