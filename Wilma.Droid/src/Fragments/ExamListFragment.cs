/*
 * Shows one tab of exams, past or future, in a RecyclerView with an empty-state text. The tab is
 * read from Arguments, or from saved state after recreation, and Args writes it back under
 * PARAM_TAB. On every resume the fragment resolves the session's user role and initializes the
 * view model with it. It then fills the list first from cache and then from the server, replacing
 * the adapter contents only when a non-empty list arrives. Item taps are subscribed while the
 * fragment is resumed, unsubscribed on pause, and open the tapped exam's details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.View;
using AndroidX.RecyclerView.Widget;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Adapters.Exam;
using Wilma.Droid.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Exams;
using Wilma.Lib.V2.Exceptions;
using Wilma.Utils.Crashlytics.Crashes;
using ItemSelectedEventArgs = Wilma.Droid.Adapters.Exam.ItemSelectedEventArgs;

namespace Wilma.Droid.Fragments
{
    public class ExamListFragment : WilmaFragment<IExamViewModel>
    {
        /// <summary>
        /// The values travel through bundles as ints (Past = 0, Future = 1), so reordering them
        /// would change what stored arguments mean.
        /// </summary>
        public enum Tab
        {
            Past,
            Future
        }

        private Tab mTab;
        private RecyclerView mListView;
        private TextView emptyListIndicatorText;
        private ExamRecyclerAdapter mAdapter;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (savedInstanceState != null)
            {
                // Saved state wins over Arguments because OnSaveInstanceState writes the same
                // PARAM_TAB key.
                FromArgs(savedInstanceState);
            }
            else
            {
                FromArgs(Arguments);
            }

            LogScreen("ExamListFragment");
        }

        private void FromArgs(Bundle args)
        {
            // Bundle.GetInt returns 0 for a missing key, which casts to Tab.Past.
            mTab = (Tab)args.GetInt(PARAM_TAB);
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            // The tab is written only once the view exists; otherwise nothing is saved and the
            // next OnCreate falls back to Arguments.
            if (mListView != null)
            {
                outState.PutAll(Args(mTab));
            }
            base.OnSaveInstanceState(outState);
        }

        /// <summary>
        /// Builds the bundle that callers use as Arguments and that OnSaveInstanceState merges into
        /// the outgoing state.
        /// </summary>
        public static Bundle Args(Tab mTab)
        {
            Bundle b = new Bundle();
            b.PutInt(PARAM_TAB, (int)mTab);
            return b;
        }

        public override async void OnResume()
        {
            base.OnResume();

            if (!IsFragmentActive())
                return;

            UserModel person = ViewModel.SessionService.SelectedUserRole;

            try {
                // An initial role is attempted only when none is selected and saved accounts
                // exist; in any other case person may stay null and is passed to Initialize
                // unchanged.
                if (person == null && ViewModel.SessionService.HasExistingUserAccounts)
                    person = await ViewModel.SessionService.TrySetInitialRoleAsync();

                ViewModel.Initialize(person);

                // UpdatePage awaits both the cache and the server loads, so the subscription below
                // happens only after the list is filled.
                await UpdatePage();

                // The fragment may have paused during the awaits, so the handler is attached only
                // if it is still resumed; removing before adding keeps at most one subscription.
                if (mAdapter != null && IsResumed)
                {
                    mAdapter.OnItemSelected -= OnItemSelected;
                    mAdapter.OnItemSelected += OnItemSelected;
                }
            } catch (BaseException) { } catch (Exception ex) {
                // BaseException is swallowed silently; any other exception is reported with flags
                // describing app and activity state, and the page keeps whatever it already
                // showed.
                Crashes.TrackError(ex, new Dictionary<string, string>{
                    { "IsInitialized", WilmaApp.IsInitialized ? "true" : "false" },
                    { "Activity_null", Activity == null ? "true" : "false" },
                    { "Activity_IsDestroyed", ((global::Android.App.Activity)Activity)?.IsDestroyed == true ? "true" : "false" },
                    { "Activity_IsFinishing", ((global::Android.App.Activity)Activity)?.IsFinishing == true ? "true" : "false" },
                    { "person_null", person == null ? "true" : "false" },
                });
            }
        }

        async Task UpdatePage()
        {
            List<ExamModel> exams;

            // The adapter is created on the first update only and reused on later resumes;
            // mListView must already be set by OnCreateView. Section headers are shown only on the
            // past tab.
            if (mAdapter == null)
            {
                mAdapter = new ExamRecyclerAdapter(Activity, new List<ExamModel>());
                mAdapter.ShowHeaders = mTab == Tab.Past;

                var layoutManager = new LinearLayoutManager(RequireContext());
                mListView.SetLayoutManager(layoutManager);
                mListView.SetAdapter(mAdapter);
            }

            if (mTab == Tab.Future) {
                exams = await ViewModel.GetAllFutureExamsFromCache();
            } else {
                exams = await ViewModel.GetAllPastExamsFromCache();
            }

            // A null or empty cache result leaves the current adapter contents untouched instead
            // of clearing them.
            if (exams != null && exams.Any())
            {
                mAdapter.Clear();
                mAdapter.AddAll(exams);
                mAdapter.NotifyDataSetChanged();
            }

            // The cached list is passed as the second argument, alongside the server call, and the
            // result replaces exams.
            if (mTab == Tab.Future) {
                exams = await FetchDataWithErrorHandling(
                    () => ViewModel.GetAllFutureExamsFromServer(),
                    exams
                );
            } else {
                exams = await FetchDataWithErrorHandling(
                    () => ViewModel.GetAllPastExamsFromServer(),
                    exams
                );
            }

            // The same rule applies to the server result: if the cache gave 3 exams and the server
            // returns an empty list, the 3 cached exams stay visible.
            if (exams != null && exams.Any())
            {
                mAdapter.Clear();
                mAdapter.AddAll(exams);
                mAdapter.NotifyDataSetChanged();
            }

            // Visibility follows the adapter's item count, not the latest fetch, so the list is
            // hidden only when nothing was ever loaded.
            mListView.Visibility = mAdapter.ItemCount == 0 ? ViewStates.Gone : ViewStates.Visible;
            emptyListIndicatorText.Visibility = mAdapter.ItemCount == 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View rootView = inflater.Inflate(Resource.Layout.fragment_exams, container, false);

            mListView = rootView.FindViewById<RecyclerView>(Resource.Id.exam_list);
            emptyListIndicatorText = rootView.FindViewById<TextView>(Resource.Id.widget_exams_empty);
            // mTab is already set because OnCreate runs before OnCreateView.
            emptyListIndicatorText.SetText(mTab == Tab.Future ? Resource.String.exam_empty_text_future : Resource.String.exam_empty_text_past);

            return rootView;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // When the hosting activity implements the insets listener, the list receives window
            // insets through it.
            if (Activity is AndroidX.Core.View.IOnApplyWindowInsetsListener listener)
            {
                AndroidX.Core.View.ViewCompat.SetOnApplyWindowInsetsListener(mListView, listener);
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            // Detached so taps while paused do not navigate; OnResume reattaches it.
            if (mAdapter != null)
                mAdapter.OnItemSelected -= OnItemSelected;
        }

        /// <summary>
        /// Handle an exam being selected by navigating to its details.
        /// </summary>
        private void OnItemSelected(object sender, ItemSelectedEventArgs e)
        {
            // Navigation uses the role selected at tap time, which may differ from the one used to
            // load the list.
            if (e.Model != null)
                NavigationHelper.NavigateToExam(Activity, ViewModel.SessionService.SelectedUserRole, e.Model);
        }
    }
}
