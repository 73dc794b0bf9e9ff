/*
 * Lists schools, or the classes of a single school, for the selected user role, and opens the next
 * list when a row is tapped. The list view is inflated in OnCreateView only if the role may see
 * the Schedule feature. Otherwise a no-access layout is shown and mListView stays null, so the
 * inset and load steps skip. Each OnResume attaches the click handler, loads data through the view
 * model with the cached list passed alongside the live fetch, and picks the adapter, while OnPause
 * detaches the handler. Which adapter is set decides where a tap navigates.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.Activity;
using AndroidX.Core.View;
using AndroidX.Lifecycle;
using Wilma.Droid.Activities;
using Wilma.Droid.Adapters;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Android.Widget;
using Android.App;
using Wilma.Core.Helpers;
using Wilma.Lib.V2.Constants;
using Wilma.Utils.Crashlytics.Crashes;
using Wilma.Core.ViewModels;
using Wilma.Core.ViewModels.Contracts;

namespace Wilma.Droid.Fragments
{
    public class SchoolListFragment : WilmaFragment<ISchoolListViewModel>
    {
        private ListView mListView;
        private SchoolListAdapter mSchoolAdapter;
        private ClassListAdapter mClassAdapter;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            LogScreen(nameof(SchoolListFragment));
        }

        private bool HasAccess()
        {
            return FeatureVisibilityHelper.IsFeatureVisible(ViewModel.SessionService.SelectedUserRole, Enumerators.Features.Schedule);
        }

        public override View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
        {
            if (!HasAccess())
            {
                return inflater.Inflate(Resource.Layout.fragment_no_access, container, false);
            }

            var view = inflater.Inflate(Resource.Layout.fragment_schoollist, container, false);
            mListView = view.FindViewById<ListView>(Resource.Id.list);

            return view;
        }

        public override void OnViewCreated(View view, Bundle? savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // The hosting activity applies window insets to the list only when the list exists and
            // the activity implements the listener.
            if (mListView != null && Activity is IOnApplyWindowInsetsListener listener)
            {
                ViewCompat.SetOnApplyWindowInsetsListener(mListView, listener);
            }
        }

        /// <summary>
        /// A non-null school adapter means school mode, and the tap opens ClassListActivity with
        /// the school's ItemId. Otherwise the class adapter is read and StudentListActivity gets
        /// the class ItemId under the "classid" key.
        /// </summary>
        private void ListView_ItemClick(object? sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                if (mSchoolAdapter != null)
                {
                    WilmaSchoolModel school = mSchoolAdapter.GetItem(e.Position);
                    Bundle extras = new();
                    extras.PutInt(ClassListActivity.PARAM_SCHOOLID, school.ItemId);
                    Intent intent = NavigatorHelper.NewIntent(WilmaActivity, ViewModel.SessionService.SelectedUserRole, typeof(ClassListActivity));
                    intent.PutExtras(extras);
                    StartActivity(intent);
                }
                else
                {
                    WilmaClassModel wilmaClass = mClassAdapter.GetItem(e.Position);
                    Bundle extras = new();
                    extras.PutInt("classid", wilmaClass.ItemId);
                    Intent intent = NavigatorHelper.NewIntent(WilmaActivity, ViewModel.SessionService.SelectedUserRole, typeof(StudentListActivity));
                    intent.PutExtras(extras);
                    StartActivity(intent);
                }
            }
            catch (System.Exception)
            {
                // Tossa tapahtui joku virhe
                Toast.MakeText(Activity, Resource.String.ErrorBox_Message, ToastLength.Long)?.Show();
                // After the error toast, the top entry of the activity's fragment back stack is
                // popped.
                Activity.SupportFragmentManager.PopBackStack();
            }
        }

        public override void OnStart()
        {
            base.OnStart();
        }

        public override void OnPause()
        {
            base.OnPause();
            // This removal pairs with the += in OnResume, so repeated pause and resume cycles do
            // not stack handlers.
            if (mListView != null)
            {
                mListView.ItemClick -= ListView_ItemClick;
            }
        }

        public override async void OnResume()
        {
            base.OnResume();
            // Loading stops here when the activity is going away or the no-access layout left no
            // list to fill.
            if (Activity == null || Activity.IsFinishing || Activity.IsDestroyed || mListView == null) return;
            if (mListView != null)
            {
                mListView.ItemClick += ListView_ItemClick;
            }
            List<WilmaSchoolModel> schools = null;
            try
            {
                List<WilmaSchoolModel> cachedSchools = await ViewModel.FetchWilmaSchoolsFromCacheAsync();
                // The cached list is read first and passed to FetchDataWithErrorHandling together
                // with the live fetch, using a default token that cannot be cancelled.
                schools = await FetchDataWithErrorHandling(() => ViewModel.FetchWilmaSchoolsAsync(), cachedSchools, new System.Threading.CancellationToken());
                // More than one school shows the school list. One school shows its classes
                // directly, and zero schools or null Classes give an empty class list. Example: 3
                // schools set mSchoolAdapter, 1 school sets mClassAdapter, and ListView_ItemClick
                // then follows the matching branch.
                if (schools.Count() > 1)
                {
                    mSchoolAdapter = new SchoolListAdapter(Activity, schools.ToList());
                    mListView.Adapter = mSchoolAdapter;

                    ToolbarTextResource = "ToolbarTitleSchools";
                }
                else
                {
                    mClassAdapter = new ClassListAdapter(Activity, schools.FirstOrDefault()?.Classes ?? new List<WilmaClassModel>());
                    mListView.Adapter = mClassAdapter;

                    ToolbarTextResource = "ToolbarTitleClasses";
                }
            }
            catch (System.Exception ex)
            {
                // Errors raised after the activity started finishing or was destroyed are dropped
                // with no report and no toast.
                if (Activity == null || Activity.IsFinishing || Activity.IsDestroyed)
                {
                    return;
                }
                // The tags record how far loading got. For example, schools_is_null "true" with
                // schools_count "-1" means the failure came before a list was assigned.
                Crashes.TrackError(ex, new Dictionary<string, string>
                {
                    { "schools_is_null", schools == null ? "true" : "false" },
                    { "mListView_is_null", mListView == null ? "true" : "false" },
                    { "schools_count", schools?.Count.ToString() ?? "-1" }
                });
                Toast.MakeText(Activity, Resource.String.ErrorBox_Message, ToastLength.Short)?.Show();
            }
        }
    }
}
