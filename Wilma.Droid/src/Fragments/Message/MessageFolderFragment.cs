/*
 * Shows one message folder as a filterable list. The folder number and the first search text come
 * from the fragment arguments. On resume, cached messages are shown first, then the server result
 * is passed to the adapter if its count differs. Search text arrives as in-app broadcasts through
 * SearchQueryReceiver, which is registered while the view exists, and is applied through the
 * adapter's filter. A token source created on each resume and cancelled on pause gates both the
 * final UI update of a load and any filtering. Tapping a row opens the message by id in a new
 * activity.
 */
using System.Runtime.CompilerServices;

using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

using AndroidX.Fragment.App;

using Microsoft.Maui.ApplicationModel;

using Wilma.Core.Helpers;
using Wilma.Core.ViewModels.Contracts.Messaging.V1;
using Wilma.Droid.Activities;
using Wilma.Droid.Activities.Message.V1;
using Wilma.Droid.Adapters.Message;
using Wilma.Droid.Fragments.Message;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.Messaging.V1;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Fragments.Message;

/// <summary>
/// Delivers the "query" extra of each broadcast with the action below to the handler given at
/// construction.
/// </summary>
[BroadcastReceiver(Enabled = true, Exported = false)]
public class SearchQueryReceiver : BroadcastReceiver
{
	public static string IntentActionName = "fi.Dorrolor.wilma.MESSAGES_SEARCH_FILTER";
	EventHandler<string> _eventHandler;
	public SearchQueryReceiver() { }
	public SearchQueryReceiver(EventHandler<string> eventHandler)
	{
		_eventHandler = eventHandler;
	}
	public override void OnReceive(Context context, Intent intent)
	{
		_eventHandler(@"searchReceiver", intent.GetStringExtra("query"));
	}
}
public class MessageFolderFragment : WilmaFragment<IMessageListViewModel>
{
	private MessageListAdapter? mAdapter;
	private ListView? mList;
	private View? mNoMessagesBox;
	private MessageTypes mFolder;
	private Bundle? mArgs;
	private IParcelable? mListViewState;
	private SearchQueryReceiver? _receiver;
	private CancellationTokenSource? _cancellationTokenSource;
	private SemaphoreSlim _semaphore = new(1, 1);
	private string searchQuery = "";
	private ProgressBar? _progressBar;

	public static AndroidX.Fragment.App.Fragment NewInstance(int position, string searchQuery)
	{
		Bundle b = new Bundle();
		b.PutInt("folder", position);
		b.PutString("searchQuery", searchQuery);

		MessageFolderFragment fragment = new MessageFolderFragment
		{
			Arguments = b
		};

		return fragment;
	}

	public override void OnCreate(Bundle? savedInstanceState)
	{
		base.OnCreate(savedInstanceState);
		// Saved state is preferred over the original arguments; OnSaveInstanceState copies mArgs
		// into that bundle, so the folder and search arguments survive recreation.
		mArgs = savedInstanceState ?? Arguments;
		mFolder = ParseFolderID(mArgs);
		searchQuery = mArgs!.GetString("searchQuery", "")!;

		_receiver = new SearchQueryReceiver(new EventHandler<string>(SearchChange));
	}

	private static MessageTypes ParseFolderID(Bundle? args)
	{
		// NewInstance stores the pager position here, so the folder is that position cast to the
		// enum; a missing key reads as 0.
		return (MessageTypes)args!.GetInt("folder");
	}


	public override View? OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
	{
		View? view = inflater.Inflate(Resource.Layout.message_folder_fragment_layout, container, false)!;

		mList = view.FindViewById<ListView>(Resource.Id.message_folder_listview)!;
		mList.ItemClick += MessageClick;
		mNoMessagesBox = view.FindViewById<View>(Resource.Id.noMessagesBox)!;
		_progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressBar1)!;

		// OnDestroyView sets the receiver to null after unregistering it, so a view recreated
		// without a new OnCreate builds a fresh receiver here.
		_receiver ??= new SearchQueryReceiver(new EventHandler<string>(SearchChange));

		// From Android 13 on, registering a runtime receiver requires an export flag; it stays not
		// exported because the search broadcasts are sent from within the app.
		if (Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
		{
			RequireContext().RegisterReceiver(_receiver, new IntentFilter(SearchQueryReceiver.IntentActionName), Android.Content.ReceiverFlags.NotExported);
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
		// Unregistering mirrors the registration in OnCreateView; library BaseExceptions are
		// ignored and any other failure is reported to crash tracking.
		try
		{
			if (_receiver != null)
			{
				RequireContext().UnregisterReceiver(_receiver);
				_receiver = null;
			}
			if (mList != null)
			{
				mList.ItemClick -= MessageClick;
			}
		}
		catch (BaseException)
		{
		}
		catch (System.Exception ex)
		{
			Crashes.TrackError(ex);
		}
	}

	private void MessageClick(object? sender, AdapterView.ItemClickEventArgs e)
	{
		// Ignores taps once the fragment is detached, the activity is finishing or the position is
		// negative, since building the intent needs the activity and the session.
		if (!IsAdded || Activity == null || Activity.IsFinishing || e?.Position < 0)
		{
			return;
		}

		// The adapter position maps to a message whose Id is the only data handed to the message
		// screen, under "itemid".
		var item = mAdapter?.GetItem(e.Position);
		if (item == null)
		{
			return;
		}

		var data = new Bundle();
		data.PutInt("itemid", item.Id);

		//make the intent and put the item into that intent
		var intent = NavigatorHelper.NewIntent(WilmaActivity!, ViewModel.SessionService.SelectedUserRole!.Id, typeof(MessageActivity));
		intent.PutExtras(data);

		//then start the next activity
		this.StartActivity(intent);
	}

	public override void OnPause()
	{
		base.OnPause();
		// Cancelling here stops an in-flight OnResume load from changing the views and makes
		// Filter skip until the next resume.
		_cancellationTokenSource?.Cancel();
	}

	public override async void OnResume()
	{
		base.OnResume();
		if (!IsFragmentActive() || View == null)
		{
			return;
		}

		// A new source is made for each resume; the token captured below belongs to this load
		// only, so a later pause cancels just this one.
		_cancellationTokenSource = new CancellationTokenSource();
		var token = _cancellationTokenSource.Token;
		try
		{
			try
			{
				_progressBar!.Visibility = ViewStates.Visible;

				// If roles are missing but we have saved accounts, try to recover before hitting the API
				if (ViewModel.SessionService.SelectedUserRole == null && ViewModel.SessionService.HasExistingUserAccounts)
					await ViewModel.SessionService.TrySetInitialRoleAsync();

				// First try to get messages from cache
				var cachedMessages = await ViewModel.GetMessagesFromCache(mFolder) ?? [];

				// Cached rows are shown at once so the list is filled while the server call runs;
				// a null cache result becomes an empty list.
				mAdapter = new MessageListAdapter(Activity, cachedMessages);
				mList!.Adapter = mAdapter;

				if (mListViewState != null)
					mList.OnRestoreInstanceState(mListViewState);

				// After the server call returns, cancellation is checked again so that a paused
				// fragment does not touch the adapter.
				var messages = await FetchDataWithErrorHandling(
					async () => await ViewModel.GetMessagesFromServer(mFolder),
					cachedMessages,
					token,
					nameof(OnResume)
				);

				token.ThrowIfCancellationRequested();

				// Only add new messages if their count differs from what's already displayed
				if (messages.Any() && messages.Count != cachedMessages?.Count)
				{
					// Only the counts are compared: 10 cached and 12 from the server updates the
					// adapter, while 10 and 10 keeps the cached rows even if their contents
					// differ. The update is posted to the main thread.
					MainThread.BeginInvokeOnMainThread(() => mAdapter.AddAll(messages));
				}

				// Restore scroll position
				mListViewState = mList.OnSaveInstanceState();
				mList.OnRestoreInstanceState(mListViewState);

				// A query that arrived while the list was empty or the fragment was paused is kept
				// in searchQuery and applied here once rows exist.
				if (searchQuery != null && mAdapter.Count > 0)
				{
					Filter(searchQuery);
				}
			}
			catch (OperationCanceledException)
			{
				// Ignore silently
			}
			catch (Exception ex) { }
		}
		finally
		{
			// A cancelled load leaves the list, the empty box and the progress bar as they were.
			// Otherwise the list shows when the adapter has rows and the empty box shows when it
			// has none; a null adapter counts as empty.
			if (!token.IsCancellationRequested)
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
		{
			mListViewState = mList.OnSaveInstanceState();
		}

		// Writes the folder and search arguments back so that OnCreate can read them from saved
		// state.
		outState.PutAll(mArgs);
		base.OnSaveInstanceState(outState);
	}

	private void SearchChange(object? sender, string e)
	{
		// A null query is stored but not applied; non-null text filters at once.
		searchQuery = e;
		if (searchQuery != null)
		{
			Filter(searchQuery);
		}
	}

	private void Filter(string searchQuery)
	{
		try
		{
			// The semaphore lets one filter call run at a time. Filtering is skipped before the
			// first resume, when the source is null (null == false is false), and after a pause.
			_semaphore.Wait();
			if (_cancellationTokenSource?.IsCancellationRequested == false)
			{
				mAdapter?.Filter?.InvokeFilter(searchQuery);
			}
		}
		catch (Exception ex)
		{
		}
		finally
		{
			_semaphore.Release();
		}
	}
}
