/*
 * Shows one message folder as a filterable list inside the pager. The folder number and the
 * starting search query come from the fragment arguments, or from the saved bundle after
 * recreation. Each resume shows cached messages first, then fetches from the server, adds the
 * fetched list if its count differs, and reapplies the current query. The search text arrives
 * through a broadcast receiver that is registered with the view and unregistered when the view is
 * destroyed. A token source is created on each resume and cancelled on pause, and filtering and
 * the final visibility updates run only while it is not cancelled.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Wilma.Core.ViewModels;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Activities;
using Wilma.Droid.Adapters;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Models.Messaging.V1;
using Microsoft.AppCenter.Crashes;
using Android.Content;
using System.Collections.Generic;
using System.Linq;
using Android.Views.Accessibility;
using System.Threading;
using Android.Runtime;
using Android.Content.Res;
using Java.Lang;
using Android.Graphics;
using Microsoft.AppCenter.Analytics;
using Wilma.Core.Helpers;
using Microsoft.Maui.ApplicationModel;
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace Wilma.Droid.Fragments
{
    public class MessageFolderFragment : WilmaFragment<IMessageListViewModel>
    {
        private MessageListAdapter mAdapter;
        private ListView mList;
        private View mNoMessagesBox;
        private MessageTypes mFolder;
        private string searchQuery = "";
        private Bundle mArgs;
        private IParcelable mListViewState;
        private SearchQueryReceiver _receiver;
        private CancellationTokenSource _cancellationTokenSource;
        private ProgressBar _progressBar;
        private SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1); // Initialize with count of 1


        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // A saved bundle wins over the arguments; OnSaveInstanceState copies every argument
            // into it, so the folder and query survive recreation.
            this.mArgs = savedInstanceState ?? Arguments;
            this.mFolder = ParseFolderID(mArgs);

            // Search query can be restored from parent (MessageViewPagerFragment)
            this.searchQuery = mArgs.GetString("searchQuery", "");
            LogScreen("MessageFolderFragment");


            // Built once per fragment instance, so the same receiver object is registered and
            // unregistered each time the view is created and destroyed.
            _receiver = new SearchQueryReceiver((obj, value) => SearchChange(value));
        }

        private static MessageTypes ParseFolderID(Bundle args)
        {
            // An absent "folder" key reads as 0 and maps to the MessageTypes member with value 0.
            return (MessageTypes)args.GetInt("folder");
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.MessageFolderFragment, container, false);
            mList = view.FindViewById<ListView>(Resource.Id.MessageFolder_ListView);
            mList.ItemClick += mList_ItemClick;
            mNoMessagesBox = view.FindViewById<View>(Resource.Id.MessageFolder_NoMessageView);
            _progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressSpinner);

            // https://developer.android.com/about/versions/14/behavior-changes-14#runtime-receivers-exported
            if(Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
            {
                // On this SDK level and later a runtime receiver must declare its export flag;
                // NotExported limits it to broadcasts from this app.
                RequireContext().RegisterReceiver(_receiver, new IntentFilter(SearchQueryReceiver.IntentActionName), ReceiverFlags.NotExported);
            }
            else
            {
                RequireContext().RegisterReceiver(_receiver, new IntentFilter(SearchQueryReceiver.IntentActionName));
            }
           

            return view;
        }



        public override void OnDestroyView()
        {
            base.OnDestroyView();
            try
            {
                // Pairs with the registration in OnCreateView; a failure here is reported and does
                // not stop teardown.
                RequireContext().UnregisterReceiver(_receiver);
                if (mList != null)
                {
                    mList.ItemClick -= mList_ItemClick;
                }
            }
            catch (System.Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        void mList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Clicks can arrive while the fragment is detaching, so nothing is opened without a
            // live, non-finishing activity.
            if (!IsAdded || Activity == null || Activity.IsFinishing)
                return;

            if (mAdapter == null)
                return;

            MessageModel message = mAdapter.GetItem(e.Position);
            if (message == null)
                return;

            var args = new Bundle();
            // The message activity reads the message id from "itemid", and the intent is built for
            // the currently selected user role.
            args.PutInt("itemid", message.Id);
            Intent intent = NavigatorHelper.NewIntent(WilmaActivity, ViewModel.SessionService.SelectedUserRole.Id, typeof(MessageActivity));
            intent.PutExtras(args);
            StartActivity(intent);
        }

        public override void OnPause()
        {
            base.OnPause();
            // Cancelling stops a running OnResume load from touching the views, and makes Filter
            // skip its work until the next resume.
            _cancellationTokenSource?.Cancel();
        }

        public override void OnDestroy()
        {
           base.OnDestroy();
        }

        public override async void OnResume()
        {
            base.OnResume();
            // A fresh source on each resume, because the one from the last pause is already
            // cancelled.
            _cancellationTokenSource = new CancellationTokenSource();
            var token = _cancellationTokenSource.Token;

            try
            {
                // check first if we have a SelectedUserRole at the time of resuming app, if not, try to load
                // one from the user accounts stored in local storage
                _progressBar.Visibility = ViewStates.Visible;
                // Tries to restore a role from stored accounts only when none is selected and some
                // exist; otherwise the loads below run with the current session.
                if (ViewModel.SessionService.SelectedUserRole == null && ViewModel.SessionService.HasExistingUserAccounts)
                {
                    AnalyticsHelper.LogNoSelectedUser("MessageFolderFragment");
                    await ViewModel.SessionService.TrySetInitialRoleAsync();
                }


                // load messages from cache if available.
                var cachedMessages = await ViewModel.GetMessagesFromCache(mFolder);
                // A null cache result becomes an empty list, so the adapter always gets a list and
                // the count check below has a value to compare.
                var cached = cachedMessages ?? new List<MessageModel>();
                mAdapter = new MessageListAdapter(Activity, cached);
                mList.Adapter = mAdapter;
                if (mListViewState != null)
                {
                    mList.OnRestoreInstanceState(mListViewState);
                }

                // fetch data from server.
                var result = await FetchDataWithErrorHandling(() => ViewModel.GetMessagesFromServer(mFolder), cached, token);
                var messages = result;

                // Leaving here throws OperationCanceledException, which the catch below ignores;
                // the finally block then leaves the views as they are.
                token.ThrowIfCancellationRequested();

                // Example: 10 cached and 12 fetched adds the 12 to the adapter; an empty result or
                // exactly 10 fetched adds nothing.
                if (messages.Any() && messages.Count != cached?.Count)
                {
                    // add messages to the list if new messages are fetched
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        mAdapter.AddAll(messages);
                    });

                }
                // state the list's state again.
                mListViewState = mList.OnSaveInstanceState();
                mList.OnRestoreInstanceState(mListViewState);

                // An empty query still runs Filter here, which clears any earlier filtering on the
                // new adapter.
                if (searchQuery != null && mAdapter.Count > 0)
                {
                    Filter(searchQuery);
                }
            }
            catch (OperationCanceledException)
            {
                //user navigated away while request was still executing.
                //do nothing.
            }
            catch (System.Exception ex)
            {
                Crashes.TrackError(ex, new Dictionary<string, string>
                {
                    ["IsInitialized"] = WilmaApp.IsInitialized ? "true" : "false",
                    ["mList"] = mList == null ? "IS NULL" : "NOT NULL",
                    ["mNoMessagesBox"] = mNoMessagesBox == null ? "IS NULL" : "NOT NULL",
                    ["Activity_null"] = Activity == null ? "true" : "false",
                    ["Activity_IsDestroyed"] = Activity?.IsDestroyed == true ? "true" : "false",
                    ["Activity_IsFinishing"] = Activity?.IsFinishing == true ? "true" : "false",
                    ["_progressBar"] = _progressBar == null ? "IS NULL" : "NOT NULL",
                    ["mAdapter"] = mAdapter == null ? "IS NULL" : "NOT NULL",
                });
            }
            finally
            {
                // Records which views or adapter were missing when the load ended; the visibility
                // code below checks each one for null itself.
                if (mList == null || mNoMessagesBox == null || _progressBar == null || mAdapter == null)
                {
                    Analytics.TrackEvent("WILMOB-252-null-in-finally", new Dictionary<string, string>
                    {
                        ["mList"] = mList == null ? "IS NULL" : "NOT NULL",
                        ["mNoMessagesBox"] = mNoMessagesBox == null ? "IS NULL" : "NOT NULL",
                        ["_progressBar"] = _progressBar == null ? "IS NULL" : "NOT NULL",
                        ["mAdapter"] = mAdapter == null ? "IS NULL" : "NOT NULL",
                    });
                }

                // Example: with 0 items the list is hidden and the no-messages box shown; with 3
                // items it is the other way round.
                if (token.IsCancellationRequested == false)
                {
                    if (mList != null)
                        mList.Visibility = mAdapter?.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
                    if (mNoMessagesBox != null)
                        mNoMessagesBox.Visibility = mAdapter?.Count > 0 ? ViewStates.Gone : ViewStates.Visible;
                    if (_progressBar != null)
                        _progressBar.Visibility = ViewStates.Gone;
                }
            }
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            if (mList != null)
                mListViewState = mList.OnSaveInstanceState();
            outState.PutAll(mArgs);
            base.OnSaveInstanceState(outState);
        }

        private void SearchChange(string searchQuery)
        {
            // The query is stored even when the adapter is missing, so the next resume can apply
            // it after loading.
            this.searchQuery = searchQuery;
            if (searchQuery != null)
            {
                Filter(searchQuery);
            }
        }

        private void Filter(string searchQuery)
        {
           try
            {
                // Serializes filter calls between broadcast callbacks and OnResume, so only one
                // InvokeFilter runs at a time.
                _semaphore.Wait();

                // A null source (never resumed) or a cancelled one (paused) skips filtering.
                if (_cancellationTokenSource?.IsCancellationRequested == false)
                {
                    mAdapter?.Filter?.InvokeFilter(searchQuery);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                _semaphore.Release();
            }
        }


        /// <summary>
        /// The page position becomes the folder number read back by ParseFolderID.
        /// </summary>
        public static AndroidX.Fragment.App.Fragment NewInstance(int position, string searchQuery)
        {
            var f = new MessageFolderFragment();
            var b = new Bundle();
            b.PutInt("folder", position);
            b.PutString("searchQuery", searchQuery);

            f.Arguments = b;
            return f;
        }
    }
}
