/*
 * Lists course groups for one tab, past, current or future, in a ListView and opens a group's
 * activity on tap. The tab comes from Arguments or saved state and is stored by Args under
 * PARAM_TAB. Each start loads the tab's groups from cache, passes that result and a network call
 * to FetchDataWithErrorHandling, and installs a new adapter with the outcome. GroupClick reads its
 * items from that adapter.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Content;
using Wilma.Droid.Adapters;
using Wilma.Droid.Activities;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Models;
using Wilma.Utils.Crashlytics.Crashes;
using Java.Lang;

namespace Wilma.Droid.Fragments
{
    public class GroupListFragment : WilmaFragment<IGroupViewModel>
    {
        /// <summary>
        /// Stored in bundles as ints (Past = 0, Current = 1, Future = 2); a missing key reads as 0,
        /// which is Past.
        /// </summary>
        public enum Tab
        {
            Past,
            Current,
            Future
        }

        private Tab mTab;
        private ListView mListView;
        private TextView emptyListIndicatorText;
        private GroupListAdapter mAdapter;

        public override void OnCreate(Bundle savedInstanceState)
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

            LogScreen("GroupListFragment");
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            // The tab is saved on every call, whether or not the view exists.
            outState.PutAll(Args(mTab));
            base.OnSaveInstanceState(outState);
        }

        public override async void OnStart()
        {
            base.OnStart();

            try {
                List<CourseGroupModel> list = new List<CourseGroupModel>();

                // Only Future and Past are matched explicitly; every other value, including
                // Current, loads the current groups.
                if(mTab == Tab.Future)
                {
                    // The boolean argument picks the source: true for cache, false for network.
                    var initialData = await ViewModel.GetFutureGroups(true); // Cache first
                    list = await FetchDataWithErrorHandling(
                        () => ViewModel.GetFutureGroups(false), // Network second
                        initialData
                    );
                }
                else if(mTab == Tab.Past)
                {
                    var initialData = await ViewModel.GetPastGroups(true);
                    list = await FetchDataWithErrorHandling(
                        () => ViewModel.GetPastGroups(false),
                        initialData
                    );
                }
                else
                {
                    var initialData = await ViewModel.GetCurrentGroups(true);
                    list = await FetchDataWithErrorHandling(
                        () => ViewModel.GetCurrentGroups(false),
                        initialData
                    );
                }

                // A null result becomes an empty list, so the counts below cannot throw and the
                // empty text is shown.
                if (list == null)
                {
                    list = new List<CourseGroupModel>();
                }

                mListView.Visibility = list.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
                emptyListIndicatorText.Visibility = list.Count > 0 ? ViewStates.Gone : ViewStates.Visible;
                // A new adapter is built on each start, replacing the one GroupClick used before.
                mAdapter = new GroupListAdapter(Activity, list);
                mListView.Adapter = mAdapter;
            } catch (BaseException) { } catch (Java.Lang.Exception ex) {
                // BaseException is ignored silently; only Java.Lang.Exception is reported here,
                // and other .NET exceptions are not caught by these handlers.
                Crashes.TrackError(ex, new Dictionary<string, string>{
                            { "Activity.IsDestroyed", Activity?.IsDestroyed.ToString() },
                            { "Activity.IsFinishing", Activity?.IsFinishing.ToString() },
                });
            }
        }

        internal static Bundle Args(Tab tab)
        {
            Bundle b = new Bundle();
            b.PutInt(PARAM_TAB, (int)tab);
            return b;
        }

        private void FromArgs(Bundle args)
        {
            mTab = (Tab)args.GetInt(PARAM_TAB);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View rootView = inflater.Inflate(Resource.Layout.fragment_groups, container, false);

            emptyListIndicatorText = rootView.FindViewById<TextView>(Resource.Id.widget_groups_empty);
            emptyListIndicatorText.SetText(Resource.String.no_groups_for_person);

            mListView = rootView.FindViewById<ListView>(Resource.Id.widget_groups);
            // The click handler is subscribed each time the view is created, on the new ListView.
            mListView.ItemClick += GroupClick;

            return rootView;
        }

        private void GroupClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Taps are ignored when no user role is selected.
            if (ViewModel.SessionService?.SelectedUserRole == null)
                return;

            // The ListView position maps directly to an adapter index.
            var item = mAdapter.GetItem(e.Position);

            Bundle b = new Bundle();
            // The group id travels to GroupActivity under the "itemid" extra.
            b.PutInt("itemid", item.Id);

            Intent courseIntent = NavigatorHelper.NewIntent(WilmaActivity, ViewModel.SessionService.SelectedUserRole, typeof(GroupActivity));
            courseIntent.PutExtras(b);
            StartActivity(courseIntent);
        }
    }
}
