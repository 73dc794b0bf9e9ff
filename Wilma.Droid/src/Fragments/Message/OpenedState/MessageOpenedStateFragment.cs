/*
 * Shows a message's read receipts in two tabs, recipients who opened it and those who did not, and
 * loads them page by page from the view model as the user scrolls. OnCreate passes the thread and
 * message ids from the arguments to the view model. OnCreateView builds the list, the tabs and the
 * scroll listener. LoadItemsAsync requests the next page and SetData appends it to the adapter.
 * The scroll listener, the tab handler and OnResume share the paging state (_pageNumber, _maxPage,
 * _isLoading) and the current cancellation source. A tab switch resets paging and clears the
 * adapter before loading page one of the new tab.
 */
using AndroidX.RecyclerView.Widget;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content.Res;
using Google.Android.Material.Tabs;
using Microsoft.Maui.ApplicationModel;
using Wilma.Droid.Adapters.Message.OpenedState;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.Messaging.V2;
using DividerItemDecoration = AndroidX.RecyclerView.Widget.DividerItemDecoration;
using Wilma.Droid.Activities.Message.V2;
using Wilma.Core.ViewModels.Contracts.Messaging.V2;

namespace Wilma.Droid.Fragments.Message.OpenedState
{
    public class MessageOpenedStateFragment : WilmaFragment<IMessageOpenedStateViewModel>
    {
        /// <summary>
        /// Argument keys read in OnCreate; callers must store both values as longs, and a missing
        /// key reads as 0.
        /// </summary>
        public static string ThreadIdKey = "threadId";
        public static string MessageIdKey = "messageId";
        private TabLayout _tabLayout;
        private RecyclerView _list;
        private TextView _emptyTextView;
        private MessageOpenedStateListAdapter _adapter;
        private ProgressBar _progressBar;
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Position 0 is the first tab added (seen) and any other position is the not-seen tab;
        /// SetData picks the recipient list by this value.
        /// </summary>
        private int _currentTab = 0;
        /// <summary>
        /// Upper page bound. It starts at 1 so the first request can go out, and each successful
        /// load replaces it with the view model's TotalPages.
        /// </summary>
        private int _maxPage = 1;
        /// <summary>
        /// Default only; HandleConfiguration overwrites it in OnCreateView before any load.
        /// </summary>
        private int _pageSize = 20;
        private bool _isLoading;
        private LinearLayoutManager _layoutManager;
        private long _threadId;
        /// <summary>
        /// Last page requested, 0 before any load. It is incremented before each request and rolled
        /// back on failure.
        /// </summary>
        private int _pageNumber;
        private long _messageId;
        
        /// <summary>
        /// Called on a tab switch so the next load asks for page 1, bounded to a single page until
        /// the real page count arrives.
        /// </summary>
        private void ResetPage()
        {
            _pageNumber = 0;
            _maxPage = 1;
        }

        public override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            if (Arguments != null)
            {
                _threadId = Arguments.GetLong(ThreadIdKey);
                _messageId = Arguments.GetLong(MessageIdKey);
                ViewModel.Initialize(_threadId, _messageId);
            }
            LogScreen(nameof(MessageOpenedStateFragment));
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.MessageOpenedStateFragmentLayout, container, false);

            ToolbarText = LocalizationHelper.GetLocalizedText("read_receipts_title");
            
            _tabLayout = view.FindViewById<TabLayout>(Resource.Id.tabs);
            _list = view.FindViewById<RecyclerView>(Resource.Id.list);
            _progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressBar);
            // Starts empty; SetData appends each loaded page to it.
            _adapter = new MessageOpenedStateListAdapter(RequireActivity(), new List<MessageOpenedStateItemModel>());
            _emptyTextView = view.FindViewById<TextView>(Resource.Id.emptyTextView);
            
            // Must run before the first load so that requests use the screen-dependent page size.
            HandleConfiguration();
            
            _list.SetAdapter(_adapter);
            
            _layoutManager = new LinearLayoutManager(Context);
            _list.SetLayoutManager(_layoutManager);
            
            _tabLayout.TabSelected += OnTabSelected;
            
            _cancellationTokenSource = new CancellationTokenSource();
            
            // The lambda reads _cancellationTokenSource on each trigger, so it uses whichever
            // source OnTabSelected or OnResume created last.
            EndlessScrollListener scrollListener =
                new EndlessScrollListener(_layoutManager,
                    () => LoadItemsAsync(_cancellationTokenSource.Token));
            
            _list.AddOnScrollListener(scrollListener);
            
            _list.AddItemDecoration(new DividerItemDecoration(Context, (int)Android.Widget.Orientation.Vertical));


            _tabLayout.AddTab(_tabLayout.NewTab().SetText(LocalizationHelper.GetLocalizedText("seen")));
            _tabLayout.AddTab(_tabLayout.NewTab().SetText(LocalizationHelper.GetLocalizedText("not_seen")));


            // Back closes the whole activity. Registering with ViewLifecycleOwner removes the
            // callback when this view is destroyed.
            OnBackPressedCallback callback = new OnBackPressedCallback(true)
            {
                HandleOnBackPressedAction = (() =>
                {
                    RequireActivity().Finish();
                })
            };
            
            RequireActivity().OnBackPressedDispatcher.AddCallback(ViewLifecycleOwner, callback);
            
            return view;
        }
        
        /// <summary>
        /// Picks the page size from the screen size class and orientation. For example, a large
        /// screen gets 25 rows per request in portrait and 40 in landscape. Undefined size classes
        /// fall back to the small/normal values.
        /// </summary>
        private void HandleConfiguration()
        {
            var configuration = Resources.Configuration;
            var screenLayout = configuration.ScreenLayout & ScreenLayout.SizeMask;
            var isLandscape = configuration.Orientation == Android.Content.Res.Orientation.Landscape;

            switch (screenLayout)
            {
                case ScreenLayout.SizeSmall:
                case ScreenLayout.SizeNormal:
                    _pageSize = isLandscape ? 20 : 15;
                    break;
                case ScreenLayout.SizeLarge:
                    _pageSize = isLandscape ? 40 : 25;
                    break;
                case ScreenLayout.SizeXlarge:
                    _pageSize = isLandscape ? 70 : 55;
                    break;
                default:
                    _pageSize = isLandscape ? 20 : 15;
                    break;
            }
        }

        /// <summary>
        /// Each guard returns without sending a request: a missing adapter (view destroyed), an
        /// inactive fragment, all pages loaded, a load already running, or a cancelled token.
        /// Example: the first call, with _pageNumber 0 and _maxPage 1, requests page 1. If the view
        /// model then reports 3 total pages, scrolling requests pages 2 and 3, and any further call
        /// stops at 3 &gt;= 3.
        /// </summary>
        private async Task LoadItemsAsync(CancellationToken token)
        {
            if (_adapter == null) return;

            if (IsFragmentActive() == false) return;
            
            // Once every page is loaded, no request goes out and nothing is appended again.
            if (_pageNumber >= _maxPage)
            {
                return;
            }

            // The token is checked only here, before the request; it is not passed to the view
            // model.
            if (_isLoading || token.IsCancellationRequested)
            {
                return;
            }

            var tabChanged = false;
            try
            {
                _isLoading = true;

                await MainThread.InvokeOnMainThreadAsync(() => _progressBar.Visibility = ViewStates.Visible);

                // The counter advances before the request so that requestedPage can be compared
                // with it after the await.
                if (_isLoading && _pageNumber < _maxPage)
                {
                    _pageNumber = ++_pageNumber;
                }

                // Remembered so that a reset by OnTabSelected, which sets _pageNumber to 0, can be
                // detected once the request returns.
                var requestedPage = _pageNumber;
                await ViewModel.LoadOpenedStates(_pageNumber, _pageSize);

                // A tab switch during the request resets paging; this page belongs to the old tab.
                tabChanged = _pageNumber != requestedPage;
                if (tabChanged) return;
                
                await SetData();
                
                // Read after SetData, so the bound for the next scroll comes from the response
                // just shown.
                _maxPage = ViewModel.OpenedStates.TotalPages;
            }
            catch (Exception ex)
            {
                // Rolls back the increment so the next scroll retries the same page.
                _pageNumber--;

                if (IsFragmentActive() == false) return;

                Wilma.Utils.Crashlytics.Crashes.Crashes.TrackError(ex);
                var exceptionResult = Lib.V2.Helpers.ExceptionHelper.TryHandleException(ex);

                // Uses the helper's message when it recognises the exception, otherwise a generic
                // localized text.
                var description =
                    exceptionResult.IsHandled ? exceptionResult.MessageDescription : LocalizationHelper.GetLocalizedText("something_went_wrong");
                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    Toast.MakeText(Activity, description, ToastLength.Short)?.Show();
                });
            }
            finally
            {
                // Runs only for a load that actually started, so _isLoading is cleared when it ends.
                await MainThread.InvokeOnMainThreadAsync(() => _progressBar.Visibility = ViewStates.Gone);
                _isLoading = false;
                // A tab switch that arrived while this load was running found _isLoading set and
                // returned at once. This call performs that skipped load for the new tab, for
                // example page 1 of the not-seen list. With the source nulled by OnDestroyView, no
                // reload happens.
                if (tabChanged && _cancellationTokenSource != null)
                {
                    await LoadItemsAsync(_cancellationTokenSource.Token);
                }
            }
        }
        
        /// <summary>
        /// Appends the current view-model page to the adapter and toggles the list and empty text.
        /// </summary>
        private async Task SetData()
        {
            if (IsFragmentActive() == false) return;

            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                // Posting to the list runs the adapter change on the view's message queue. Items
                // are appended to what is already shown, so correct paging relies on OnTabSelected
                // clearing the adapter first.
                _list.Post(() =>
                {
                    if (_currentTab == 0)
                    {
                        _adapter.AddAll(ViewModel.OpenedStates.RecipientsWhoHaveOpened);

                        // The empty text is set only when nothing is shown after appending, and
                        // its wording depends on the tab.
                        if (IsListEmpty())
                        {
                            _emptyTextView.Text = LocalizationHelper.GetLocalizedText("no_seen");
                        }
                    }
                    else
                    {
                        _adapter.AddAll(ViewModel.OpenedStates.RecipientsWhoHaveNotOpened);
                        if (IsListEmpty())
                        {
                            _emptyTextView.Text = LocalizationHelper.GetLocalizedText("all_seen");
                        }
                    }

                    _list.Visibility = IsListEmpty() == false ? ViewStates.Visible : ViewStates.Gone;
                    _emptyTextView.Visibility = IsListEmpty() ? ViewStates.Visible : ViewStates.Gone;
                });
            });
        }
        
        /// <summary>
        /// With a null adapter the lifted comparison is false, so a destroyed view counts as not
        /// empty.
        /// </summary>
        private bool IsListEmpty()
        {
            return _adapter?.ItemCount == 0;
        }
        
        /// <summary>
        /// Order matters. The tab index and paging are reset and the adapter is cleared before
        /// loading. The old source is cancelled, so any load that has not yet passed its entry
        /// check with the old token is refused.
        /// </summary>
        private async void OnTabSelected(object? sender, TabLayout.TabSelectedEventArgs e)
        {
            _currentTab = e.Tab.Position;
            ResetPage();
            _adapter.Clear();
            _cancellationTokenSource.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
            await LoadItemsAsync(_cancellationTokenSource.Token);
        }
        
        public override async void OnResume()
        {
            if (IsFragmentActive() == false) return;
            
            base.OnResume();
            
            // A fresh source replaces the one cancelled in OnPause. Loading happens only when the
            // list is empty, so returning to a filled list keeps its pages.
            _cancellationTokenSource = new CancellationTokenSource();
            var token = _cancellationTokenSource.Token;
            
            try
            {
                if (_adapter?.ItemCount == 0)
                {
                    await LoadItemsAsync(token);
                }
            }
            catch (OperationCanceledException)
            {
                // Może wystąpić, jeśli zadanie zostało anulowane wcześniej
            }
            catch (Exception ex)
            {
                // The extra fields record whether the app was initialised and whether the
                // activity, list, progress bar and adapter existed at the moment of failure.
                Wilma.Utils.Crashlytics.Crashes.Crashes.TrackError(ex, new Dictionary<string, string>
                {
                    { "IsInitialized", WilmaApp.IsInitialized ? "true" : "false" },
                    { "mList", _list == null ? "IS NULL" : "NOT NULL" },
                    { "Activity_null", Activity == null ? "true" : "false" },
                    { "Activity_IsDestroyed", Activity?.IsDestroyed == true ? "true" : "false" },
                    { "Activity_IsFinishing", Activity?.IsFinishing == true ? "true" : "false" },
                    { "_progressBar", _progressBar == null ? "IS NULL" : "NOT NULL" },
                    { "mAdapter", _adapter == null ? "IS NULL" : "NOT NULL" }
                });
            }
        }

        public override void OnPause()
        {
            // Anulowanie zadań przed wstrzymaniem
            _cancellationTokenSource?.Cancel();
            base.OnPause();
        }
        
        // Bezpieczne zwalnianie zasobów
        public override void OnDestroyView()
        {
            // Detaches handlers and drops references so later scroll or tab events cannot reach a
            // torn-down view. With _adapter null, LoadItemsAsync returns at its first check.
            _tabLayout.TabSelected -= OnTabSelected;
            _list.ClearOnScrollListeners();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
            _adapter = null;
            _layoutManager = null;
            base.OnDestroyView();
        }        
    }

    /// <summary>
    /// Calls the loader when a downward scroll brings the last visible row within _visibleThreshold
    /// of the end. Example: with 20 items, last visible row 15 gives 15 + 5 &gt;= 20 and triggers a
    /// load, while row 14 does not. Its own _isLoading flag blocks repeat triggers from further
    /// scroll events while a task is pending, independently of the fragment's flag.
    /// </summary>
    internal class EndlessScrollListener : RecyclerView.OnScrollListener
    {
        private readonly LinearLayoutManager _layoutManager;
        private readonly Func<Task> _loadMoreItems;
        private bool _isLoading = false;
        private int _visibleThreshold = 5; // Ładuj 5 elementów wcześniej

        public EndlessScrollListener(
            LinearLayoutManager layoutManager,
            Func<Task> loadMoreItems)
        {
            _layoutManager = layoutManager;
            _loadMoreItems = loadMoreItems;
        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);

            if (dy <= 0) return; // Scrollujemy w górę

            var totalItemCount = _layoutManager.ItemCount;
            var lastVisibleItem = _layoutManager.FindLastVisibleItemPosition();

            // Sprawdzamy czy potrzebujemy załadować więcej
            if (!_isLoading && (lastVisibleItem + _visibleThreshold) >= totalItemCount)
            {
                _isLoading = true;
                // Używamy async void wewnątrz listenera, ale w kontrolowany sposób
                LoadMoreItems(); 
            }
        }

        /// <summary>
        /// Runs the loader without blocking OnScrolled. The finally block resets the flag even if
        /// the task throws, so a failed load does not stop later triggers.
        /// </summary>
        private async void LoadMoreItems()
        {
             try
             {
                 await _loadMoreItems(); // Wywołaj logikę ładowania
             }
             finally
             {
                 _isLoading = false; // Zawsze resetuj flagę
             }
        }
    }        
}
