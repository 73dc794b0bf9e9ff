/*
 * Supplies the pages of a group's detail view to a ViewPager2. The constructor builds a list of
 * tab descriptors once, and each page position maps to one descriptor that yields that page's
 * fragment and title. The students page exists only for a student user, so every other page sits
 * one position later for students than for other users. Each tab hands the group id, and the user
 * id where needed, to its fragment through an arguments Bundle. The two nested fragments read that
 * Bundle in OnCreate, load the group details through their view model in OnResume, and write the
 * same keys back when state is saved.
 */
using System;
using System.Collections.Generic;
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Adapter;
using Microsoft.Maui.ApplicationModel;
using Wilma.Core.Model;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Fragments;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Contracts;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Adapters;

public class GroupDetailsPagerAdapter  : FragmentStateAdapter 
{
    /// <summary>
    /// The order of this list is the page order. ItemCount and both position lookups index into it,
    /// so a position outside 0..Count-1 throws.
    /// </summary>
    private List<GroupDetailsTab> mTabs = new List<GroupDetailsTab>();

    public GroupDetailsPagerAdapter(FragmentActivity activity, CourseDetailModel course, UserModel userModel) : base(activity)
    {
        // A student gets four tabs: students, homework, upcoming exams and past exams. Any other
        // user type gets three, with homework at position 0.
        if (userModel.UserType == Lib.V2.Constants.Enumerators.UserLevel.Student)
        {
            //Opettajan näkymässä ei näytetä omaa nimilistaa itselle, koska itsellä ei ole muita tietoja kuin nimi.
            mTabs.Add(new GroupDetailsStudentsTab(LocalizationHelper.GetLocalizedText("GroupDetailTitleStudents"), course, userModel));
        }
        mTabs.Add(new GroupDetailsHomeworkTab(LocalizationHelper.GetLocalizedText("GroupDetailTitleHomework"), course));
        mTabs.Add(new GroupDetailsUpcomingExamsTab(LocalizationHelper.GetLocalizedText("GroupDetailTitleUpcomingExams"), course, userModel));
        mTabs.Add(new GroupDetailsPastExamsTab(LocalizationHelper.GetLocalizedText("GroupDetailTitlePastExams"), course, userModel));
    }

    public override int ItemCount => mTabs.Count;

    /// <summary>
    /// ViewPager2 calls this when it needs a page. The students tab returns a new fragment on every
    /// call, while the homework and exam tabs hand back the instance they created on the first
    /// call.
    /// </summary>
    public override Fragment CreateFragment(int position)
    {
        return mTabs[position].Fragment;
    }

    /// <summary>
    /// This is not part of FragmentStateAdapter. Each call wraps the localized title of the tab at
    /// this position in a new Java string.
    /// </summary>
    public Java.Lang.ICharSequence GetPageTitleFormatted(int position)
    {
        return mTabs[position].PageTitle;
    }

    /// <summary>
    /// Base class for one page. It stores the localized title and the course the adapter was
    /// created with, and each subclass decides how its fragment is produced.
    /// </summary>
    private abstract class GroupDetailsTab
    {
        private string mTitle;
        /// <summary>
        /// Only GroupId is read from it, to build each fragment's arguments.
        /// </summary>
        protected CourseDetailModel mCourse;

        public abstract Fragment Fragment { get; }

        public GroupDetailsTab(string title, CourseDetailModel course)
        {
            mTitle = title;
            mCourse = course;
        }

        public Java.Lang.ICharSequence PageTitle => new Java.Lang.String(mTitle);

    }

    /// <summary>
    /// Students page. It keeps the user model so it can pass the user id on to the fragment.
    /// </summary>
    private class GroupDetailsStudentsTab : GroupDetailsTab 
    {
        private readonly UserModel _userModel;

        public GroupDetailsStudentsTab(string title, CourseDetailModel course, UserModel userModel) : base(title, course)
        {
            _userModel = userModel;
        }
        
        public override Fragment Fragment
        {
            get
            {
                // A fresh fragment is created on each access, so nothing is carried between pager
                // requests. The group id is stored under the course id key.
                return new GroupDetailStudentsFragment() { Arguments = GroupDetailStudentsFragment.Args(mCourse.GroupId, _userModel.Id) };
            }
        }
    }
    
    /// <summary>
    /// Shows the group's students as a list and opens a student's screen when a row is tapped.
    /// </summary>
    private class GroupDetailStudentsFragment : WilmaFragment<IGroupDetailViewModel>
    {
        /// <summary>
        /// The group id read from the Bundle. It is the key for both the cached lookup and the API
        /// lookup.
        /// </summary>
        private int mCourseID;
        private string mUserID;
        private StudentListAdapter mAdapter;
        private global::Android.Widget.TextView emptyListIndicator;
        private global::Android.Widget.ListView mListView;
        /// <summary>
        /// Saved state takes precedence over Arguments. After recreation, the values written by
        /// OnSaveInstanceState are read; on first creation, the Bundle built by Args is used.
        /// </summary>
        public override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (savedInstanceState != null)
            {
                FromArgs(savedInstanceState);
            }
            else
            {
                FromArgs(Arguments);
            }
        }

        /// <summary>
        /// OnCreateView has already set mListView by this point. If the hosting activity implements
        /// the insets listener, it receives the list's window insets.
        /// </summary>
        public override void OnViewCreated(global::Android.Views.View view, global::Android.OS.Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            if (Activity is AndroidX.Core.View.IOnApplyWindowInsetsListener listener)
            {
                global::AndroidX.Core.View.ViewCompat.SetOnApplyWindowInsetsListener(mListView, listener);
            }
        }

        /// <summary>
        /// Reads the two keys that Args writes. A missing key yields the Bundle defaults, 0 or
        /// null.
        /// </summary>
        private void FromArgs(global::Android.OS.Bundle args)
        {
            mCourseID = args.GetInt(PARAM_COURSEID);
            mUserID = args.GetString(PARAM_USERID);
        }

        /// <summary>
        /// Runs on every resume and builds a new adapter each time, so the list reflects the latest
        /// fetch after returning from another screen.
        /// </summary>
        public override async void OnResume()
        {
            base.OnResume();

            try
            {
                //Haetaan almalta välimuisti, että student näytetään jo ennen api kutsua.
                var courseCache = await ViewModel.GetGroupDetailsCache(mCourseID);
                // This stays null when the API call fails. A BaseException is dropped silently;
                // any other exception is reported with the group id, and the cache is used
                // instead.
                CourseDetailModel? courseApi = null;
                try
                {
                    courseApi = await ViewModel.GetGroupDetailsAsync(mCourseID);
                }
                catch (Lib.V2.Exceptions.BaseException)
                {
                    // ignored
                }
                catch (Exception e)
                {
                    Crashes.TrackError(e, new Dictionary<string, string> { { "CourseId", mCourseID.ToString() } });
                }


                // API data takes precedence over the cache. If the API fails and the cache holds
                // the group, the cached students are shown; if both are null, nothing below runs
                // and the list is left as it was.
                var course = courseApi ?? courseCache;

                    
                // Activity is checked after the awaits because the fragment may have been detached
                // while they ran.
                if (Activity != null && course != null)
                {
                    mAdapter = new StudentListAdapter(Activity, StudentListAdapter.UIElements(course.Students));
                    mListView.Adapter = mAdapter;
                    // Exactly one of the list and the empty text ends up visible. A count of 0
                    // hides the list and shows the empty message.
                    mListView.Visibility = mListView.Adapter?.Count > 0
                        ? global::Android.Views.ViewStates.Visible
                        : global::Android.Views.ViewStates.Gone;
                    emptyListIndicator.Visibility = mListView.Adapter?.Count > 0
                        ? global::Android.Views.ViewStates.Gone
                        : global::Android.Views.ViewStates.Visible;
                }
            }
            catch (Lib.V2.Exceptions.BaseException)
            {
                // ignored
            }
            catch (Exception e)
            {
                Crashes.TrackError(e, new Dictionary<string, string> { { "CourseId", mCourseID.ToString() } });
            }
        }
        

        /// <summary>
        /// Inflates the layout, finds the list and its empty text, and attaches the click handler
        /// once per view creation. OnResume fills the list later.
        /// </summary>
        public override global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container,
            global::Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.FragmentGroupDetailsStudents, container, false);

            mListView = view.FindViewById<global::Android.Widget.ListView>(Resource.Id.fragment_listview);
            emptyListIndicator = view.FindViewById<global::Android.Widget.TextView>(Resource.Id.fragment_listview_empty);
            emptyListIndicator.SetText(Resource.String.GroupDetailStudentsEmpty);
            
            mListView.ItemClick += StudentClick!;
            
            return view;
        }

        /// <summary>
        /// Opens the student screen for the tapped row, using the session's selected role. The
        /// row's ItemID and Title travel as "studentid" and "studentName". mAdapter is set in
        /// OnResume before any row exists to tap.
        /// </summary>
        private void StudentClick(object? sender, global::Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            var newIntent = global::Wilma.Droid.Activities.NavigatorHelper.NewIntent(Activity, ViewModel.SessionService.SelectedUserRole, typeof(global::Wilma.Droid.Activities.StudentActivity));

            var args = new global::Android.OS.Bundle();
            var student = mAdapter.GetItem(e.Position);
            args.PutInt("studentid", student.Data.ItemID);
            args.PutString("studentName", student.Data.Title);
            newIntent.PutExtras(args);
            StartActivity(newIntent);
        }

        /// <summary>
        /// The single place that writes the argument keys. OnSaveInstanceState reuses it, so saved
        /// state and initial arguments share one format.
        /// </summary>
        public static global::Android.OS.Bundle Args(int courseid, string userid)
        {
            var args = new global::Android.OS.Bundle();
            args.PutInt(PARAM_COURSEID, courseid);
            args.PutString(PARAM_USERID, userid);
            return args;
        }

        public override void OnSaveInstanceState(global::Android.OS.Bundle outState)
        {
            outState.PutAll(Args(mCourseID, mUserID));
            base.OnSaveInstanceState(outState);
        }
    }


    /// <summary>
    /// Homework page. It caches its fragment and refreshes that fragment's Arguments with the group
    /// id on every access.
    /// </summary>
    private class GroupDetailsHomeworkTab : GroupDetailsTab
    {
        private Fragment _fragment;

        public GroupDetailsHomeworkTab(string title, CourseDetailModel course) : base(title, course)
        {
            
        }
        
        public override Fragment Fragment
        {
            get
            {
                // Created once per tab descriptor. Later calls return the same instance with a new
                // arguments Bundle.
                if (_fragment == null)
                {
                    _fragment = new GroupDetailsHomeworkFragment();
                }
                _fragment.Arguments = GroupDetailsHomeworkFragment.Args(mCourse.GroupId);
                return _fragment;
            }
        }
    }

    /// <summary>
    /// Shows the group's homework and diary rows; tapping a row opens the diary dialog for it.
    /// </summary>
    private class GroupDetailsHomeworkFragment : WilmaFragment<IGroupDetailViewModel>
    {
        private int mCourseID;
        private HomeworkListAdapter mAdapter;
        private Android.Widget.ListView mListView;
        private Android.Widget.TextView emptyListIndicator;
        /// <summary>
        /// Kept for the click handler, which needs the GroupId of the loaded details.
        /// </summary>
        private CourseDetailModel? _currentGroupDetails;

        /// <summary>
        /// Uses the same restore order as the students fragment: saved state first, then Arguments.
        /// </summary>
        public override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (savedInstanceState != null)
            {
                FromArgs(savedInstanceState);
            }
            else
            {
                FromArgs(Arguments);
            }
        }

        public override void OnViewCreated(global::Android.Views.View view, global::Android.OS.Bundle? savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            if (Activity is AndroidX.Core.View.IOnApplyWindowInsetsListener listener)
            {
                global::AndroidX.Core.View.ViewCompat.SetOnApplyWindowInsetsListener(mListView, listener);
            }
        }

        private void FromArgs(global::Android.OS.Bundle args)
        {
            mCourseID = args.GetInt(PARAM_COURSEID);
        }

        /// <summary>
        /// Data is loaded only while mAdapter is null. After one successful load, later resumes
        /// reattach the existing adapter without fetching again.
        /// </summary>
        public override async void OnResume()
        {
            base.OnResume();
            
            // Skips all work for an activity that is already going away.
            if (Activity.IsFinishing || Activity.IsDestroyed)
            {
                return;
            }

            if (mAdapter == null)
            {
                try
                {
                    var groupDetailsCached =
                        await ViewModel.GetGroupDetailsCache(mCourseID);
                    // The API fetch goes through the base helper together with the cached details,
                    // and whatever it returns becomes the current details.
                    var currentGroupDetails = await FetchDataWithErrorHandling<CourseDetailModel>(
                        () => ViewModel.GetGroupDetailsAsync(mCourseID), 
                        groupDetailsCached);
                    _currentGroupDetails = currentGroupDetails;

                    // Rechecked after the awaits, because the activity may have started finishing
                    // while they ran. In that case no adapter is built, and the next resume tries
                    // again.
                    if (Activity == null || Activity.IsFinishing || Activity.IsDestroyed)
                    {
                        return;
                    }

                    // Null details or a null row list yield an empty adapter, which leads to the
                    // empty-list text being shown.
                    mAdapter = new HomeworkListAdapter(Activity,
                        _currentGroupDetails?.CourseDataModel ?? new List<CourseDataModel>());
                }
                catch (Exception e)
                {
                    // Any load error leaves mAdapter null. The method then returns early below,
                    // and the next resume retries the load.
                    Crashes.TrackError(e);
                }
            }

            try
            {
                if (mAdapter == null)
                {
                    return;
                }

                // The divider is removed so homework rows are drawn without separators.
                mListView.Adapter = mAdapter;
                mListView.Divider = null;

                mListView.Visibility = mListView.Adapter?.Count > 0
                    ? global::Android.Views.ViewStates.Visible
                    : global::Android.Views.ViewStates.Gone;
                emptyListIndicator.Visibility = mListView.Adapter?.Count > 0
                    ? global::Android.Views.ViewStates.Gone
                    : global::Android.Views.ViewStates.Visible;

                // Removing before adding keeps exactly one subscription across repeated resumes.
                // OnPause removes it again, so taps are handled only while the fragment is
                // resumed.
                mListView.ItemClick -= HomeworkItemClick;
                mListView.ItemClick += HomeworkItemClick;
            }
            catch
            {
                // ignored
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            if (mListView != null)
            {
                mListView.ItemClick -= HomeworkItemClick;
            }
        }

        public override global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState)
        {
            // Reuses the students layout, which has the same list and empty-view ids, and only
            // swaps in the homework empty text.
            var view = inflater.Inflate(Resource.Layout.FragmentGroupDetailsStudents, container, false);

            mListView = view.FindViewById<global::Android.Widget.ListView>(Resource.Id.fragment_listview);
            emptyListIndicator = view.FindViewById<global::Android.Widget.TextView>(Resource.Id.fragment_listview_empty);
            emptyListIndicator.SetText(Resource.String.GroupDetailHomeworkEmpty);
            
            return view;
        }

        private void HomeworkItemClick(object? sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            // Ignores taps that arrive while the activity is closing or before data has loaded.
            if (Activity is null || Activity.IsDestroyed || Activity.IsFinishing || mAdapter is null) return;

            var homeworkEvent = mAdapter.GetItem(e.Position);
            if(homeworkEvent is null || _currentGroupDetails is null) return;

            // The dialog is shown on the main thread. The returned task is not awaited.
            _ = MainThread.InvokeOnMainThreadAsync(() =>
            {
                global::Wilma.Droid.Helpers.NavigationHelper.ShowDiaryDialog(Activity, ViewModel.SessionService.SelectedUserRole, _currentGroupDetails.GroupId,
                    homeworkEvent.RowNumber);
            });
        }
        

        
        /// <summary>
        /// The group id is stored under the course id key, which is the key FromArgs reads.
        /// </summary>
        public static global::Android.OS.Bundle Args(int groupid)
        {
            var args = new global::Android.OS.Bundle();
            args.PutInt(PARAM_COURSEID, groupid);
            return args;
        }

        public override void OnSaveInstanceState(global::Android.OS.Bundle outState)
        {
            outState.PutAll(Args(mCourseID));
            base.OnSaveInstanceState(outState);
        }
    }

    /// <summary>
    /// Upcoming exams page. Its fragment receives the group id, the Future tab and the user id.
    /// </summary>
    private class GroupDetailsUpcomingExamsTab : GroupDetailsTab
    {
        /// <summary>
        /// Internal so the past-exams subclass can read the user id.
        /// </summary>
        internal readonly UserModel _userModel;
        private Fragment _fragment;
        

        public GroupDetailsUpcomingExamsTab(string title, CourseDetailModel course, UserModel userModel) : base(title, course)
        {
            _userModel = userModel;
        }
        
        public override Fragment Fragment
        {
            get
            {
                if (_fragment == null)
                {
                    _fragment = new GroupDetailsExamFragment();
                }
                _fragment.Arguments = GroupDetailsExamFragment.Args(mCourse.GroupId, ExamListFragment.Tab.Future ,_userModel.Id);
                return _fragment;
            }
        }
    }
    
    /// <summary>
    /// Past exams page. It inherits the user model from the upcoming tab but keeps its own cached
    /// fragment, because the base field is private. It passes the Past tab instead of Future.
    /// </summary>
    private class GroupDetailsPastExamsTab : GroupDetailsUpcomingExamsTab 
    {
        private Fragment _fragment;

        public GroupDetailsPastExamsTab(string title, CourseDetailModel course, UserModel userModel) : base(title, course, userModel)
        { }

        public override Fragment Fragment
        {
            get
            {
                if (_fragment == null)
                {
                    _fragment = new GroupDetailsExamFragment();
                }
                _fragment.Arguments = GroupDetailsExamFragment.Args(mCourse.GroupId, ExamListFragment.Tab.Past, _userModel.Id);
                return _fragment;
            }
        }
    }
}
