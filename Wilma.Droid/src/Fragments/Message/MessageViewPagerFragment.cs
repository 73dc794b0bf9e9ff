/*
 * Hosts the message folders as swipeable tabbed pages, plus a search box whose text is sent to the
 * folder pages as an in-app broadcast handled by SearchQueryReceiver. The page adapter and the tab
 * mediator are created in OnStartAsyncFunc only while the pager has no adapter. OnDestroyView
 * drops both, so a recreated view builds them again. The typed query is also kept on the adapter,
 * so selecting a tab sends it again for the page being shown. The new-message button follows
 * connectivity, and that event is subscribed between resume and pause.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AndroidX.AppCompat.Widget;
using AndroidX.Core.View;
using AndroidX.ViewPager2.Widget;

using Google.Android.Material.FloatingActionButton;
using Google.Android.Material.Tabs;

using Wilma.Core.Helpers;
using Wilma.Core.ViewModels.Contracts.Messaging.V1;
using Wilma.Droid.Activities;
using Wilma.Droid.Adapters.Message;
using Wilma.Lib.V2.Models.Messaging.V1;
namespace Wilma.Droid.Fragments.Message;

public class MessageViewPagerFragment : WilmaFragment
{
	private class TabMediatorStrategy : Java.Lang.Object, TabLayoutMediator.ITabConfigurationStrategy
	{
		public void OnConfigureTab(TabLayout.Tab? tab, int position)
		{
			// Tab titles come from the adapter's static per-position titles, so they match the
			// page order the mediator attaches.
			tab!.SetText(MessagePagerAdapter.GetPageTitleFormatted(position));
		}
	}
	private ViewPager2? mViewPager;
	private TabLayout? mTabLayout;
	private MessagePagerAdapter? mAdapter;
	private FloatingActionButton? mCreateMessageButton;
	private CancellationTokenSource? _cancellationTokenSource;
	public override void OnCreate(Bundle? savedInstanceState)
	{
		base.OnCreate(savedInstanceState);
		LogScreen("MessageListFragment");
		HasOptionsMenu = true;
	}

	public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
	{
		View view = inflater.Inflate(Resource.Layout.message_viewpager_fragment_layout, container, false);
		mViewPager = view.FindViewById<ViewPager2>(Resource.Id.pager)!;
		mTabLayout = view.FindViewById<TabLayout>(Resource.Id.tabs)!;

		// Set scrollable tabs for portrait mode, normal for landscape
		if (Resources!.Configuration.Orientation == Android.Content.Res.Orientation.Portrait)
		{
			mTabLayout.TabMode = TabLayout.ModeScrollable;
		}
		else
		{
			mTabLayout.TabMode = TabLayout.ModeFixed;
			mTabLayout.TabGravity = TabLayout.GravityFill;
		}

		mCreateMessageButton = view.FindViewById<FloatingActionButton>(Resource.Id.createMessageButton)!;
		mCreateMessageButton.Click += CreateMessageButton_Click;
		// Sets the starting state from current connectivity; later changes arrive through the
		// handler subscribed in OnResume.
		mCreateMessageButton.Enabled = ConnectivityHelper.Instance.IsConnected;

		// Keeps one page on each side created, so neighbouring folder fragments also have views
		// with registered receivers and get search broadcasts.
		mViewPager.OffscreenPageLimit = 1;
		mViewPager.Orientation = ViewPager2.OrientationHorizontal;

		// A folder page may not have been live when the query was typed, so selecting a tab sends
		// the stored filter again; setting the package keeps the broadcast inside the app.
		mTabLayout.TabSelected += (_, _) =>
		{
			var intent = new Android.Content.Intent(SearchQueryReceiver.IntentActionName);
			intent.SetPackage(Context!.PackageName);
			intent.PutExtra("query", mAdapter!.MessagesSearchFilter);
			RequireContext().SendBroadcast(intent);
		};

		// Message_Viewpage_fragment_layout.axml -> Message_Viewpage_fragment_layout.cs
		// Change to false so that the message list fragment does not prefetch the next message list size which
		// makes the state of the message list size "inconsistent" when searching data. Change in Android 12 upgrade.
		((AndroidX.RecyclerView.Widget.RecyclerView)mViewPager.GetChildAt(0)!).GetLayoutManager()!.ItemPrefetchEnabled = false;

		return view;
	}

	public override void OnViewCreated(View view, Bundle savedInstanceState)
	{
		base.OnViewCreated(view, savedInstanceState);

		// If this activity implements the interface, ensure it is set on the created views
		if (Activity is IOnApplyWindowInsetsListener insetsListenerActivity)
		{
			// Inset changes reach the pager and the floating button through the activity's own
			// listener.
			ViewCompat.SetOnApplyWindowInsetsListener(mViewPager!, insetsListenerActivity);
			ViewCompat.SetOnApplyWindowInsetsListener(mCreateMessageButton!, insetsListenerActivity);
		}
	}

	protected override async Task OnStartAsyncFunc()
	{
		await base.OnStartAsyncFunc();
		ToolbarTextResource = nameof(Resource.String.ToolbarTitleMessages);
		try
		{
			// Checking the pager's adapter keeps a repeated start from creating a second adapter
			// and attaching another mediator to the same tabs.
			if (mViewPager!.Adapter == null)
			{
				mAdapter = new MessagePagerAdapter(ChildFragmentManager!, Lifecycle);

				mViewPager.Adapter = mAdapter;

				new TabLayoutMediator(mTabLayout!, mViewPager, new TabMediatorStrategy()).Attach();
			}
		}
		catch (Exception)
		{
		}
	}
	public override void OnResume()
	{
		base.OnResume();

		// Paired with the removal in OnPause, so the handler is attached once per resume and not
		// while paused.
		ConnectivityHelper.Instance.ConnectivityChanged += _instance_ConnectivityChanged;
	}


	public override void OnPause()
	{
		base.OnPause();
		try
		{
			// Cancels the source created in OnCreateOptionsMenu; failures here, aggregate ones
			// included, do not leave OnPause.
			_cancellationTokenSource?.Cancel();
			ConnectivityHelper.Instance.ConnectivityChanged -= _instance_ConnectivityChanged;
		}
		catch (Exception ex)
		{
			if (ex is AggregateException aggregateException)
			{
				aggregateException.GetBaseException();
			}
		}
	}

	public override void OnDestroyView()
	{
		base.OnDestroyView();
		if (mViewPager != null)
		{
			// Clearing the adapter lets the null check in OnStartAsyncFunc create a new one for
			// the next view.
			mViewPager.Adapter = null;
			mViewPager = null;
		}

		mAdapter = null;
	}

	private void _instance_ConnectivityChanged(object? sender, ConnectivityChangedEventArgs e)
	{
		if (mCreateMessageButton != null)
		{
			mCreateMessageButton.Enabled = e.HasNetworkAccess;
		}
	}

	public override void OnCreateOptionsMenu(IMenu menu, MenuInflater? inflater)
	{
		// Created lazily, so a rebuilt menu reuses the existing source.
		if (_cancellationTokenSource == null)
		{
			_cancellationTokenSource = new CancellationTokenSource();
		}

		base.OnCreateOptionsMenu(menu, inflater);

		// Clear the menu first, then inflate
		menu.Clear();

		inflater!.Inflate(Resource.Menu.menu_browse, menu);

		var _searchView = (AndroidX.AppCompat.Widget.SearchView)menu.FindItem(Resource.Id.search).ActionView!;
		_searchView.QueryHint = GetString(Resource.String.SearchMessages);
		// Opens expanded so the query field shows without a tap on the search icon; every text
		// change, clearing included, is forwarded.
		_searchView.Iconified = false;
		_searchView.QueryTextChange += (s, e) => SearchTextChanged(e.NewText);
	}

	private void SearchTextChanged(string? text)
	{
		// Stored on the adapter so the tab handler can send it again; each folder fragment's
		// receiver applies only non-null text.
		mAdapter!.MessagesSearchFilter = text;
		var intent = new Android.Content.Intent(SearchQueryReceiver.IntentActionName);
		intent.SetPackage(Context!.PackageName);
		intent.PutExtra("query", text);
		RequireContext().SendBroadcast(intent);
	}

	private void CreateMessageButton_Click(object? sender, EventArgs e)
	{
		// Checks connectivity again when clicked instead of relying on the button's enabled state
		// alone.
		if (ConnectivityHelper.Instance.IsConnected)
		{
			var closeIntent = Wilma.Droid.Activities.NavigatorHelper.NewIntent(WilmaActivity!, WilmaActivity!.UserID, typeof(Wilma.Droid.Activities.Message.V1.NewMessageActivity));
			StartActivity(closeIntent);
		}
	}
}
