/*
 * Shows the future or past exams of one course for the selected user role. The course id, user id
 * and tab come from a Bundle built by Args, read from saved state when present and otherwise from
 * Arguments, and OnSaveInstanceState writes them back. OnResume initializes the view model with
 * the role and runs UpdatePage. UpdatePage fills the list first from cache and then from the
 * server, then switches between the list and an empty-list message. The item selection handler is
 * added in OnResume and removed in OnPause, so taps navigate to an exam only while the fragment is
 * resumed.
 */
using AndroidX.Core.View;
using AndroidX.RecyclerView.Widget;
using Android.OS;
using Android.Views;
using Android.Widget;
using Microsoft.Maui.ApplicationModel;
using System;
using System.Linq;
using System.Threading.Tasks;
using Wilma.Droid.Adapters.Exam;
using AdaptersItemSelectedEventArgs = Wilma.Droid.Adapters.Exam.ItemSelectedEventArgs;

using Wilma.Droid.Fragments;
using Wilma.Droid.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Exams;

namespace Wilma.Droid.Adapters
{
    public class GroupDetailsExamFragment : WilmaFragment<Wilma.Core.ViewModels.Contracts.IExamViewModel>
    {
        int mCourseID;
        /// <summary>
        /// Read in FromArgs and written back in OnSaveInstanceState; nothing else here uses it.
        /// </summary>
        string mUserID;
        ExamListFragment.Tab mTab;

        ExamRecyclerAdapter mAdapter;
        RecyclerView mListView;

        UserModel _currentUser;
        private Android.Widget.TextView emptyListIndicator;

        public override async void OnResume()
        {
            base.OnResume();
            // A finishing or destroyed activity returns at once, so no loading starts for a screen
            // that is going away.
            if (Activity.IsFinishing || Activity.IsDestroyed)
            {
                return;
            }
            try {
                _currentUser = ViewModel.SessionService.SelectedUserRole;
                // Without a selected role nothing is loaded and the list keeps whatever it showed
                // before.
                if(_currentUser == null)
                {
                    return;
                }
                if (Activity != null)
                {
                    ViewModel.Initialize(_currentUser);
                    await UpdatePage();
                    if (mAdapter != null)
                    {
                        // Pairs with the removal in OnPause, so repeated resume and pause cycles
                        // leave one handler attached.
                        mAdapter.OnItemSelected += OnItemSelected;
                    }
                }
                else
                {
                    emptyListIndicator.Visibility = ViewStates.Visible;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported together with the activity's state instead of being
                // rethrown, because an exception escaping an async void method cannot be caught by
                // any caller.
                Wilma.Utils.Crashlytics.Crashes.Crashes.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>()
                {
                    { "Activity_null",Activity == null?"true":"false" },
                    { "Activity_IsDestroyed",Activity?.IsDestroyed == true?"true":"false" },
                    { "Activity_IsFinishing",Activity?.IsFinishing == true? "true":"false" }
                });
            }




        }

        void OnItemSelected(object sender, AdaptersItemSelectedEventArgs e)
        {
            // Selections that carry no model are ignored.
            if (e.Model != null)
            {
                NavigationHelper.NavigateToExam(Activity, ViewModel.SessionService.SelectedUserRole, e.Model);
            }
        }
        private async Task UpdatePage()
        {
            // The adapter and layout manager are created on the first update only; later updates
            // just replace the rows.
            if (mAdapter == null)
            {

                mAdapter = new ExamRecyclerAdapter(Activity, new System.Collections.Generic.List<ExamModel>());
                // Section headers are used only on the past tab.
                mAdapter.ShowHeaders = mTab == ExamListFragment.Tab.Past;
                var lines = new LinearLayoutManager(RequireContext());
                this.mListView.SetLayoutManager(lines);
                mListView.SetAdapter(mAdapter);
            }

            // Cached exams are read first, so earlier data shows before the server call completes.
            var exams = mTab == ExamListFragment.Tab.Future ?
await ViewModel.GetFutureExamsFromCache(mCourseID) : await ViewModel.GetPastExamsFromCache(mCourseID);
            // A null or empty cache result leaves the current rows untouched.
            if (exams?.Any() == true)
            {
                mAdapter.Clear();
                mAdapter.AddAll(exams);
                mAdapter.NotifyDataSetChanged();
            }
            // The server call goes through FetchDataWithErrorHandling, which also receives the
            // cached list.
            exams = this.mTab == ExamListFragment.Tab.Future
? await this.FetchDataWithErrorHandling(() => ViewModel.GetFutureExamsFromServer(mCourseID), exams, caller: "UpdatePage")
  : await this.FetchDataWithErrorHandling(() => ViewModel.GetPastExamsFromServer(mCourseID), exams, caller: "UpdatePage");
            // Rows are replaced only when the server result has items, so an empty server result
            // keeps the cached rows on screen.
            if (exams?.Any() == true)
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    mAdapter.Clear();
                    mAdapter.AddAll(exams);
                    mAdapter.NotifyDataSetChanged();
                });
            }

            // This is queued after the row update, so it sees the new count. For example, zero
            // rows hides the list and shows the empty message.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                mListView.Visibility = mAdapter.ItemCount == 0 ? ViewStates.Gone : ViewStates.Visible;
                emptyListIndicator.Visibility =
                   mAdapter.ItemCount == 0 ? ViewStates.Visible : ViewStates.Gone;
            });

        }


        /// <summary>
        /// mTab is already set here, because OnCreate runs before OnCreateView, so the empty-list
        /// text matches the tab.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var v = inflater.Inflate(Resource.Layout.fragment_generic_list, container, false);
            mListView = v.FindViewById<RecyclerView>(Resource.Id.fragment_generic_list_recyclerview);
            emptyListIndicator = v.FindViewById<TextView>(Resource.Id.text_noitems);
            emptyListIndicator.SetText(mTab == ExamListFragment.Tab.Future ? Resource.String.NoExamsWithSelectedOptions : Resource.String.NoExams);
            return v;
        }



        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // Window insets are handed to the host activity only when it implements the listener.
            if (this.Activity is IOnApplyWindowInsetsListener listener)
            {
                ViewCompat.SetOnApplyWindowInsetsListener(mListView, listener);
            }
        }

        #region Args
        /// <summary>
        /// Packs the course id, the tab as an int, and the user id into the Bundle that FromArgs
        /// reads.
        /// </summary>
        public static global::Android.OS.Bundle Args(int courseid, ExamListFragment.Tab tab, string userid)
        {
            Bundle bundle = new Bundle();
            bundle.PutInt(PARAM_COURSEID, courseid);
            bundle.PutInt(PARAM_TAB, (int)tab);
            bundle.PutString(PARAM_USERID, userid);
            return bundle;
        }
        #endregion
        public override void OnPause()
        {
            base.OnPause();
            if (mAdapter != null)
            {
                mAdapter.OnItemSelected -= OnItemSelected;
            }
        }
        public override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // When the fragment is recreated, saved state takes precedence over the original
            // Arguments.
            if (savedInstanceState != null)
            {
                FromArgs(savedInstanceState);
            }
            else
            {
                FromArgs(Arguments);
            }

        }



        void FromArgs(Bundle args)
        {
            mCourseID = args.GetInt(PARAM_COURSEID);
            mUserID = args.GetString(PARAM_USERID);
            // Any stored value other than Future's number, including the 0 returned for a missing
            // key, becomes Past.
            mTab = args.GetInt(PARAM_TAB) == (int)ExamListFragment.Tab.Future ? ExamListFragment.Tab.Future : ExamListFragment.Tab.Past;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            // The same three values are written back so that OnCreate can restore them through
            // FromArgs.
            outState.PutAll(Args(mCourseID, mTab, mUserID));
            base.OnSaveInstanceState(outState);
        }
    }
}
