/*
 * Hosts the message folders as swipeable tabs with a search box and a new-message button. The
 * pager adapter and tab mediator are attached the first time the fragment starts, and tab titles
 * come from the adapter's static formatter. Search text is stored on the adapter and broadcast
 * within the app, and every tab change broadcasts the stored text again, so each folder fragment's
 * receiver can filter its list. While resumed, connectivity events enable or disable the
 * new-message button.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Google.Android.Material.Tabs;
using AndroidX.ViewPager2.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using Wilma.Droid.Activities;
using Wilma.Droid.Adapters;
using Android.Content;
using Wilma.Core.Helpers;
using Wilma.Core.ViewModels;

namespace Wilma.Droid.Fragments
{
    public class MessageViewPagerFragment : WilmaFragment
    {
        private ViewPager2 mViewPager;
        private TabLayout mTabLayout;
        private MessagePagerAdapter mAdapter;
        private Google.Android.Material.FloatingActionButton.FloatingActionButton mCreateMessageButton;

        CancellationTokenSource _cancellationTokenSource;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            LogScreen("MessageListFragment");
            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.MessageViewPagerFragment, container, false);

            mViewPager = view.FindViewById<ViewPager2>(Resource.Id.MessageList_PagerView);
            mTabLayout = view.FindViewById<TabLayout>(Resource.Id.MessageList_TabLayout);
            // Portrait lets tabs scroll; landscape fixes them and stretches them to fill the
            // width.
            if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Portrait)
            {
                mTabLayout.TabMode = TabLayout.ModeScrollable;
            }
            else
            {
                mTabLayout.TabMode = TabLayout.ModeFixed;
                mTabLayout.TabGravity = TabLayout.GravityFill;
            }

            mCreateMessageButton = view.FindViewById<Google.Android.Material.FloatingActionButton.FloatingActionButton>(Resource.Id.MessageListFragment_NewMessageButton);
            mCreateMessageButton.Click += CreateMessageButton_Click;
            // Starts from the current connectivity state; later changes arrive through the handler
            // subscribed in OnResume.
            mCreateMessageButton.Enabled = ConnectivityHelper.Instance.IsConnected;
            // A very large limit keeps the folder pages alive when they are off screen.
            mViewPager.OffscreenPageLimit = 100000;
            mViewPager.Orientation = ViewPager2.OrientationHorizontal;

            // broadcast the selected message list on tab change.
            mTabLayout.TabSelected += (_, _) =>
            {
                // broadcast search query to fragments.
                Intent intent = new Intent(SearchQueryReceiver.IntentActionName);
                // Restricting the intent to this package keeps the broadcast inside the app.
                intent.SetPackage(Context.PackageName);
                intent.PutExtra("query", mAdapter.MessagesSearchFilter);
                RequireContext().SendBroadcast(intent);
            };

            // ViewPager2 holds its pages in a RecyclerView as its first child; prefetching of
            // pages is turned off on that view's layout manager.
            var child = (AndroidX.RecyclerView.Widget.RecyclerView)mViewPager.GetChildAt(0);
            child.GetLayoutManager().ItemPrefetchEnabled = false;

            return view;
        }

        protected override async Task OnStartAsyncFunc()
        {
            await base.OnStartAsyncFunc();

            ToolbarTextResource = "ToolbarTitleMessages";

            try
            {
                // Attaching only when no adapter is set keeps a restart from building a second
                // adapter and mediator.
                if (mViewPager.Adapter == null)
                {
                    mAdapter = new MessagePagerAdapter(this);
                    mViewPager.Adapter = mAdapter;
                    new TabLayoutMediator(mTabLayout, mViewPager, new TabMediatorStrategy()).Attach();
                }
            }
            catch(Exception)
            {

            }
        }

        private class TabMediatorStrategy : Java.Lang.Object, TabLayoutMediator.ITabConfigurationStrategy
        {
            public void OnConfigureTab(TabLayout.Tab tab, int position)
            {
                tab.SetText(MessagePagerAdapter.GetPageTitleFormatted(position));
            }

        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribed on resume and removed on pause, so the handler is attached only while the
            // fragment is in the foreground.
            ConnectivityHelper.Instance.ConnectivityChanged += _instance_ConnectivityChanged;
        }

        public override void OnPause()
        {
            base.OnPause();
            try
            {
                _cancellationTokenSource?.Cancel();

                ConnectivityHelper.Instance.ConnectivityChanged -= _instance_ConnectivityChanged;
            }
            catch (Exception ex)
            {
                if (ex is AggregateException aggregate)
                    aggregate.GetBaseException();
            }
        }

        private void _instance_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            if (mCreateMessageButton != null)
                mCreateMessageButton.Enabled = e.HasNetworkAccess;
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Created only once; OnPause cancels it.
            if(_cancellationTokenSource == null)
            {
                _cancellationTokenSource = new CancellationTokenSource();
            }
            base.OnCreateOptionsMenu(menu, inflater);
            // Clearing first keeps menu items from other fragments out of this screen's menu.
            menu.Clear();
            inflater.Inflate(Resource.Menu.message_list, menu);

            var sv = (SearchView)menu.FindItem(Resource.Id.MessageListFragment_MenuItem_Search).ActionView;
            sv.QueryHint = GetString(Resource.String.LabelSearch);
            // Shows the search field expanded instead of as an icon.
            sv.Iconified = false;
            sv.QueryTextChange += (s, e) => SearchTextChanged(e.NewText);
        }

        private void SearchTextChanged(string text)
        {
            // Stored on the adapter so a later tab switch can rebroadcast it; mAdapter is set by
            // OnStartAsyncFunc.
            mAdapter.MessagesSearchFilter = text;

            // broadcast search query to fragments.
            Intent query = new Intent(SearchQueryReceiver.IntentActionName);
            query.SetPackage(Context.PackageName);
            query.PutExtra("query", text);
            RequireContext().SendBroadcast(query);
        }

        private void CreateMessageButton_Click(object sender, EventArgs e)
        {
            // Checked again because the connectivity state can change after the button was
            // enabled.
            if (ConnectivityHelper.Instance.IsConnected)
            {
                Intent intent = NavigatorHelper.NewIntent(WilmaActivity, WilmaActivity.UserID, typeof(NewMessageActivity));
                StartActivity(intent);
            }
        }
    }
}
