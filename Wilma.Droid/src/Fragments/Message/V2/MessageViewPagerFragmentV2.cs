/*
 * Hosts the message folders as swipeable pages under a tab strip, with a toolbar search field and
 * a button for writing a new message. The pager adapter and tab mediator are created on the first
 * start, and the adapter takes the search text as a filter; the same text is also broadcast inside
 * the app. The new-message button's enabled state follows connectivity, polled on resume and
 * pushed by connectivity events while resumed. Switching pages ends the selection mode of the
 * folder being left, and switching tabs clears and collapses the search.
 */
using System;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Content.Res;
using Orientation = Android.Content.Res.Orientation;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.View;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.Tabs;
using Wilma.Core.Helpers;
using Wilma.Droid.Activities;
using Wilma.Droid.Activities.Message.V2;
using Wilma.Droid.Adapters.Message;
using Wilma.Droid.Adapters.Message.V2;
using Wilma.Droid.Helpers;

namespace Wilma.Droid.Fragments.Message.V2;

public class MessageViewPagerFragmentV2 : WilmaFragment, IMenuProvider
    {
        private ViewPager2 mViewPager;
        private TabLayout mTabLayout;
        private MessagePagerAdapterV2 mAdapter;
        private Google.Android.Material.FloatingActionButton.FloatingActionButton mCreateMessageButton;
        private IMenuHost menuHost;
        /// <summary>
        /// Created once in OnCreateMenu through ??= and cancelled in OnPause.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// The page that was selected before the latest page change, kept so the callback can find
        /// the folder fragment being left.
        /// </summary>
        private int currentPosition;
        private SearchView _searchView;
        private IMenuItem _searchMenuItem;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            LogScreen("MessageListFragmentV2");
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var v = inflater.Inflate(Resource.Layout.MessageViewPagerLayout, container, false);

            mViewPager = v.FindViewById<ViewPager2>(Resource.Id.pager);
            mTabLayout = v.FindViewById<TabLayout>(Resource.Id.tabs);
            // In portrait, tabs scroll sideways so long titles fit. In landscape they are fixed
            // and share the full width.
            if (Resources.Configuration.Orientation == Orientation.Portrait)
            {
                mTabLayout.TabMode = TabLayout.ModeScrollable;
            }
            else
            {
                mTabLayout.TabMode = TabLayout.ModeFixed;
                mTabLayout.TabGravity = TabLayout.GravityFill;
            }

            mCreateMessageButton = v.FindViewById<Google.Android.Material.FloatingActionButton.FloatingActionButton>(Resource.Id.messageAddNewMessageButton);
            mCreateMessageButton.Click += CreateMessageButton_Click;

            // Sets the starting state here; after that, OnResume refreshes it and connectivity
            // events raised while resumed change it.
            mCreateMessageButton.Enabled = ConnectivityHelper.Instance.IsConnected;
            // Keeps up to three pages on each side of the current one alive, so their content
            // survives swiping back and forth.
            mViewPager.OffscreenPageLimit = 3;
            mViewPager.Orientation = ViewPager2.OrientationHorizontal;
            mTabLayout.TabSelected += OnMTabLayoutOnTabSelected;

            // ViewPager2 keeps its pages in an internal RecyclerView, which is its first child.
            // Turning off that RecyclerView's item prefetch means pages are not built ahead of
            // time.
            var recyclerView = (RecyclerView)mViewPager.GetChildAt(0);
            recyclerView.GetLayoutManager().ItemPrefetchEnabled = false;
            
            mViewPager.RegisterOnPageChangeCallback(new ViewPager2OnPageChangeCallback(
                position =>
                {
                    // Runs before currentPosition is updated, so it matches the fragment whose
                    // "folder" argument is the old page. For example, swiping from page 0 to page
                    // 1 ends selection mode in folder 0.
                    var currentFragment = ChildFragmentManager.Fragments
                        .FirstOrDefault(f => f is MessageFolderFragmentV2 messageFolderFragmentV2 &&
                                             messageFolderFragmentV2.Arguments?.GetInt("folder") == currentPosition);
                    (currentFragment as MessageFolderFragmentV2)?.FinishActionModeIfActive();
                    // Stored only after the lookup so that the next page change finds this page.
                    currentPosition = position;
                }));

            return v;
        }



        /// <summary>
        /// Used by the TabLayoutMediator to set each tab's text from the adapter's static title for
        /// that position.
        /// </summary>
        private class TabMediatorStrategy : Java.Lang.Object, TabLayoutMediator.ITabConfigurationStrategy
        {
            public void OnConfigureTab(TabLayout.Tab tab, int position)
            {
                tab.SetText(MessagePagerAdapterV2.GetPageTitleFormatted(position));
            }
        }
        public Fragment GetCurrentFragment(ViewPager2 viewPager, FragmentManager fragmentManager)
        {
            var position = viewPager.CurrentItem;
            // The tag is built from the pager's view id and its current item. FindFragmentByTag
            // returns null when no fragment carries that tag.
            var tag = MakeFragmentName(viewPager.Id, position);
            return fragmentManager.FindFragmentByTag(tag);
        }

        private string MakeFragmentName(int viewPagerId, int position)
        {
            return "f" + viewPagerId + ":" + position;
        }

        private void OnMTabLayoutOnTabSelected(object? o, TabLayout.TabSelectedEventArgs tabSelectedEventArgs)
        {
            // Passing false sets the text without submitting it. The query is cleared so that a
            // search from one tab does not carry over to the next.
            _searchView?.SetQuery(string.Empty, false);
            _searchMenuItem?.CollapseActionView();
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            menuHost = RequireActivity();
            // Binding to ViewLifecycleOwner with Resumed means the menu items appear only while
            // this view is resumed and are removed when the view is destroyed.
            menuHost.AddMenuProvider(this, ViewLifecycleOwner, Lifecycle.State.Resumed);
            // Forces the host to rebuild its menu now, which runs OnCreateMenu.
            menuHost.InvalidateMenu();
        }

        protected override async Task OnStartAsyncFunc()
        {
            await base.OnStartAsyncFunc();

            ToolbarTextResource = "ToolbarTitleMessages";
            
            try
            {
                // OnStartAsyncFunc runs on every start. This guard creates the adapter and
                // attaches the mediator only once per view, so tabs are not attached twice.
                if (mViewPager.Adapter == null)
                {
                    mAdapter = new MessagePagerAdapterV2(this);
                    mViewPager.Adapter = mAdapter;
                    var mediator = new TabLayoutMediator(mTabLayout, mViewPager, new TabMediatorStrategy());
                    mediator.Attach();
                }
            }
            catch (Exception)
            {
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            // Paired with the unsubscribe in OnPause, so connectivity events update the button
            // only while the fragment is resumed.
            ConnectivityHelper.Instance.ConnectivityChanged += _instance_ConnectivityChanged;
            if (mCreateMessageButton != null)
            {
                mCreateMessageButton.Enabled = ConnectivityHelper.Instance.IsConnected;
            }
        }
        

        public override void OnPause()
        {
            base.OnPause();
            try
            {
                // Cancels any work tied to the token before the connectivity handler is detached.
                _cancellationTokenSource?.Cancel();
                ConnectivityHelper.Instance.ConnectivityChanged -= _instance_ConnectivityChanged;
            }
            catch (Exception e)
            {
                (e as AggregateException)?.GetBaseException();
            }
        }
        

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            mTabLayout.TabSelected -= OnMTabLayoutOnTabSelected;
            if (_searchView != null)
            {
                _searchView.QueryTextChange -= OnSearchViewOnQueryTextChange;
            }
        }
        
        
        
        private void _instance_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            if (mCreateMessageButton != null)
            {
                // Uses the state carried by the event rather than polling ConnectivityHelper
                // again.
                mCreateMessageButton.Enabled = e.HasNetworkAccess;
            }
        }

        public class ViewPager2OnPageChangeCallback : ViewPager2.OnPageChangeCallback
        {
            private readonly Action<int> onPageSelected;
            public ViewPager2OnPageChangeCallback(Action<int> onPageSelected)
            {
                this.onPageSelected = onPageSelected;
            }
            
            public override void OnPageSelected(int position)
            {
                base.OnPageSelected(position);
                onPageSelected?.Invoke(position);
            }
        }

        /// <summary>
        /// The filter is applied to the pager adapter directly. The broadcast also passes the query
        /// to any SearchQueryReceiver listening in the app.
        /// </summary>
        private void SearchTextChanged(string text)
        {
            mAdapter.MessagesSearchFilter = text;
            var intent = new Intent(SearchQueryReceiver.IntentActionName);
            // Setting the package keeps the broadcast inside this app's own package.
            intent.SetPackage(Context.PackageName);
            intent.PutExtra("query", text);
            RequireContext().SendBroadcast(intent);
        }


        
        private void CreateMessageButton_Click(object sender, EventArgs e)
        {
            // Checks again at click time because the button's Enabled flag is updated only by
            // events while the fragment is resumed.
            if(ConnectivityHelper.Instance.IsConnected) 
            {
                var intent = NavigatorHelper.NewIntent(WilmaActivity, WilmaActivity.UserID, typeof(NewMessageActivityV2));
                StartActivity(intent);
            }
            
        }


        public override void OnCreateMenu(IMenu menu, MenuInflater inflater)
        {
            // Runs again each time the menu is rebuilt, but ??= keeps the first token source.
            _cancellationTokenSource ??= new CancellationTokenSource();

            // Clearing first stops items from being added twice when InvalidateMenu rebuilds the
            // menu.
            menu.Clear();
            inflater.Inflate(Resource.Menu.MessageBoxListMenu, menu);
            _searchMenuItem = menu.FindItem(Resource.Id.SearchMessages);
            _searchView = (SearchView)_searchMenuItem.ActionView;
            _searchView.QueryHint = GetString(Resource.String.MessagesSearchHint);
            // Opens the search field expanded instead of showing only its icon.
            _searchView.Iconified = false;
            _searchView.QueryTextChange += OnSearchViewOnQueryTextChange;
        }

        private void OnSearchViewOnQueryTextChange(object s, SearchView.QueryTextChangeEventArgs e)
        {
            SearchTextChanged(e.NewText);
        }

        public override void OnPrepareMenu(IMenu menu)
        {
            menu.FindItem(Resource.Id.SearchMessages);
        }
        void IMenuProvider.OnMenuClosed(IMenu menu)
        {
        }

        /// <summary>
        /// Returning false lets the activity or other menu providers handle every item.
        /// </summary>
        public override bool OnMenuItemSelected(IMenuItem p0) => false;
    }
