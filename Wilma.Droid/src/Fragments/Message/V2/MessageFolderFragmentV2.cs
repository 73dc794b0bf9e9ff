/*
 * Lists the threads of one mailbox folder, chosen by pager position, and loads them page by page
 * with a server cursor. OnResume starts a fresh first page, and the scroll listener asks for
 * further pages. Search text arrives through a broadcast receiver and restarts the first page
 * after 500 ms without typing. LoadPage shows the cached first page before the server's when no
 * search is active, and tokens from _pageCts make outdated loads drop their results. Long presses
 * start an action mode whose menu depends on the folder. Its actions confirm where needed, call
 * the server for each thread in turn, then update the adapter.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Dialog;
using Wilma.Core.Helpers;
using Wilma.Core.ViewModels.Contracts.Messaging.V2;
using Wilma.Droid.Activities;
using Wilma.Droid.Activities.Message.V2;
using Wilma.Droid.Adapters.Message.V2;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.Messaging.V1;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Fragments.Message.V2;

/// <summary>
/// One folder of the mailbox (pager position 0..3: received, sent, draft, trash), paged with the
/// server's cursor and filtered by the search text the pager broadcasts. A long press selects a
/// thread and opens an action mode for it.
/// </summary>
public class MessageFolderFragmentV2 : WilmaFragment<IMessageListViewModelV2>,
    MessageListAdapterV2.IMessageListInteractionListener, ActionMode.ICallback
{
    /// <summary>
    /// Indexed by pager position; the clamp in OnCreate keeps any position inside the array, so 7,
    /// for example, becomes trash.
    /// </summary>
    private static readonly string[] Folders = ["received", "sent", "draft", "trash"];

    private string _folder;
    private string _searchQuery = "";
    /// <summary>
    /// Cursor for the next page; null means there is no further page or no first page has loaded
    /// yet.
    /// </summary>
    private string? _nextCursor;
    /// <summary>
    /// Set while a load runs, so scrolling does not start a second load for the same page.
    /// </summary>
    private bool _isLoading;
    private MessageListAdapterV2 _adapter;
    private RecyclerView _recyclerView;
    private TextView _emptyText;
    private ProgressBar _progressBar;
    /// <summary>
    /// Registered in OnCreateView, then unregistered and set to null in OnDestroyView.
    /// </summary>
    private SearchQueryReceiver? _receiver;
    /// <summary>
    /// One source per loaded list: a new first page (resume or search) cancels the loads of the
    /// previous one, and OnPause cancels it.
    /// </summary>
    private CancellationTokenSource? _pageCts;
    /// <summary>
    /// Holds the pending 500 ms wait of the latest keystroke; each new query cancels the previous
    /// wait.
    /// </summary>
    private CancellationTokenSource? _searchCts;
    /// <summary>
    /// Non-null while the selection action mode is open.
    /// </summary>
    private ActionMode? _actionMode;

    public static MessageFolderFragmentV2 NewInstance(int position, string filter)
    {
        var args = new Bundle();
        args.PutInt("folder", position);
        args.PutString("searchQuery", filter);
        return new MessageFolderFragmentV2 { Arguments = args };
    }

    public override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        // Missing arguments give position 0, the received folder.
        _folder = Folders[Math.Clamp(Arguments?.GetInt("folder") ?? 0, 0, Folders.Length - 1)];
        _searchQuery = Arguments?.GetString("searchQuery") ?? "";
        // Every query the receiver gets is passed to OnSearchQueryChanged.
        _receiver = new SearchQueryReceiver(OnSearchQueryChanged);
    }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
        var view = inflater.Inflate(Resource.Layout.fragment_message_folder_v2, container, false);
        _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);
        _emptyText = view.FindViewById<TextView>(Resource.Id.empty_list_indicator);
        _progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressBar);
        _emptyText.Text = LocalizationHelper.GetLocalizedText("msg2_folder_empty");

        var layoutManager = new LinearLayoutManager(RequireContext());
        _recyclerView.SetLayoutManager(layoutManager);
        _adapter = new MessageListAdapterV2(new(), this, _folder);
        _recyclerView.SetAdapter(_adapter);
        // The listener may ask for a page on many scroll events; LoadNextPage itself drops
        // repeated requests.
        _recyclerView.AddOnScrollListener(new NextPageScrollListener(layoutManager, () => _ = LoadNextPage()));

        // From Android 13 on, the receiver is registered as NotExported, so broadcasts from other
        // apps do not reach it.
        if (Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
            RequireContext().RegisterReceiver(_receiver, new IntentFilter(SearchQueryReceiver.IntentActionName), ReceiverFlags.NotExported);
        else
            RequireContext().RegisterReceiver(_receiver, new IntentFilter(SearchQueryReceiver.IntentActionName));

        return view;
    }

    public override void OnResume()
    {
        base.OnResume();
        // Reloaded on every return, so a thread read, sent or deleted elsewhere shows here.
        _ = LoadFirstPage();
    }

    public override void OnPause()
    {
        base.OnPause();
        // Cancelled loads drop their results after leaving the screen, and the cancelled _pageCts
        // also stops a delayed search from loading.
        _pageCts?.Cancel();
        _searchCts?.Cancel();
    }

    public override void OnDestroyView()
    {
        base.OnDestroyView();
        // Closes any open selection mode before the views it uses are gone.
        FinishActionModeIfActive();
        if (_receiver != null)
        {
            RequireContext().UnregisterReceiver(_receiver);
            _receiver = null;
        }
    }

    public void FinishActionModeIfActive() => _actionMode?.Finish();

    /// <summary>
    /// Every folder page gets each keystroke; only the resumed one searches at once, after a
    /// pause in typing. The others search when they are resumed.
    /// </summary>
    private async void OnSearchQueryChanged(object? sender, string query)
    {
        // The trimmed text is stored even on pages that are not resumed, so their next
        // LoadFirstPage searches with it.
        _searchQuery = query?.Trim() ?? "";
        _searchCts?.Cancel();
        _searchCts = new CancellationTokenSource();
        var token = _searchCts.Token;
        try
        {
            // Typing again within 500 ms cancels this wait, so only the last query of a burst
            // loads.
            await Task.Delay(500, token);
        }
        catch (OperationCanceledException)
        {
            return;
        }

        // A paused page has the cancelled _pageCts left by OnPause, and a page with no load yet
        // has none, so both skip this load.
        if (_pageCts is { IsCancellationRequested: false } && IsFragmentActive(token))
            await LoadFirstPage();
    }

    private async Task LoadFirstPage()
    {
        // Cancelling the previous source makes its pending loads drop their results and skip their
        // cleanup.
        _pageCts?.Cancel();
        _pageCts = new CancellationTokenSource();
        // Cleared first, so scrolling cannot ask for a page of the old list meanwhile.
        _nextCursor = null;
        await LoadPage(null, _pageCts.Token);
    }

    private async Task LoadNextPage()
    {
        // No cursor means the last page was reached or no first page has loaded; a load already
        // running also blocks.
        if (_isLoading || _nextCursor == null || _pageCts == null)
            return;
        await LoadPage(_nextCursor, _pageCts.Token);
    }

    private async Task LoadPage(string? cursor, CancellationToken token)
    {
        _isLoading = true;
        _progressBar.Visibility = ViewStates.Visible;
        // The query is captured at the start, so a later keystroke cannot mix two searches within
        // one load.
        var query = _searchQuery;
        try
        {
            // The cached first page shows while the server answers; search results are never cached.
            if (cursor == null && string.IsNullOrEmpty(query) && _adapter.ItemCount == 0)
            {
                var cached = await ViewModel.GetCachedDiscussionThreadList(_folder);
                if (!IsFragmentActive(token))
                    return;
                // Shows the cached threads at once while the server request below runs.
                _adapter.UpdateData(cached?.Items ?? []);
                UpdateEmptyState();
            }

            // Null is passed as the default result; a null page ends the load without changing the
            // list.
            var page = await FetchDataWithErrorHandling(() => string.IsNullOrEmpty(query)
                    ? ViewModel.GetDiscussionThreadList(_folder, cursor: cursor)
                    : ViewModel.SearchForDiscussionThreads(query, _folder, cursor: cursor),
                null, token);
            if (page == null || !IsFragmentActive(token))
                return;

            // A first page replaces the list through UpdateData; later pages are appended.
            if (cursor == null)
                _adapter.UpdateData(page.Items);
            else
                _adapter.AddMessages(page.Items);
            // A null NextCursor from the server marks the last page and stops further page
            // requests.
            _nextCursor = page.NextCursor;
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception e)
        {
            Crashes.TrackError(e);
        }
        finally
        {
            // A cancelled load leaves the flag and the views to the load that replaced it.
            if (!token.IsCancellationRequested)
            {
                _isLoading = false;
                _progressBar.Visibility = ViewStates.Gone;
                UpdateEmptyState();
            }
        }
    }

    private void UpdateEmptyState()
    {
        // The empty text shows only after a load finishes with no threads, never while one is
        // running.
        _emptyText.Visibility = _adapter.ItemCount == 0 && !_isLoading ? ViewStates.Visible : ViewStates.Gone;
    }

    public void OnClick(long id, MessageThreadModelV2? selectedItem)
    {
        // Taps that arrive after the fragment is no longer active are ignored.
        if (selectedItem == null || !IsFragmentActive())
            return;

        Intent intent;
        // A draft is continued in the compose screen; other threads open as a conversation.
        if (ViewModel.IsDraftPage(_folder))
        {
            intent = NavigatorHelper.NewIntent(WilmaActivity, WilmaActivity.UserID, typeof(NewMessageActivityV2));
            intent.PutExtra(NewMessageActivityV2.DraftIdExtra, id);
        }
        else
        {
            intent = NavigatorHelper.NewIntent(WilmaActivity, WilmaActivity.UserID, typeof(MessageActivityV2));
            intent.PutExtra("threadid", id);
            intent.PutExtra("istrashed", ViewModel.IsTrashPage(_folder));
            // Marks the thread read locally, so its row updates before the reload on return.
            selectedItem.Unread = false;
            _adapter.UpdateItem(selectedItem);
        }

        StartActivity(intent);
    }

    public void OnLongClick(long id, MessageThreadModelV2? selectedItem)
    {
        // Only the first long press opens the mode; later ones are ignored while selecting.
        if (selectedItem == null || _adapter.IsSelectionMode)
            return;
        // Starting the action mode calls OnCreateActionMode, which builds the menu for this
        // folder.
        _actionMode = RequireActivity().StartActionMode(this);
        _adapter.ToggleSelection(selectedItem);
    }

    public void OnSelectionChanged(long id, MessageThreadModelV2? selectedItem)
    {
        // Unticking the last thread closes the action mode.
        if (!_adapter.SelectedPositions.Any())
        {
            FinishActionModeIfActive();
            return;
        }

        if (_actionMode != null)
            _actionMode.Title = $"{_adapter.SelectedPositions.Count} {LocalizationHelper.GetLocalizedText("items_selected")}";
    }

    public bool OnCreateActionMode(ActionMode mode, IMenu menu)
    {
        mode.MenuInflater.Inflate(Resource.Menu.menu_thread, menu);
        var isDraft = ViewModel.IsDraftPage(_folder);
        var isTrash = ViewModel.IsTrashPage(_folder);
        // Mark as unread shows outside the draft and trash folders, trash everywhere except trash,
        // and delete only in draft and trash.
        menu.FindItem(Resource.Id.action_details)?.SetVisible(false);
        menu.FindItem(Resource.Id.action_restore_thread)?.SetVisible(false);
        menu.FindItem(Resource.Id.action_mark_as_unread)?.SetVisible(!isDraft && !isTrash);
        menu.FindItem(Resource.Id.action_trash_or_cancel)?.SetVisible(!isTrash);
        menu.FindItem(Resource.Id.action_delete)?.SetVisible(isDraft || isTrash);
        return true;
    }

    /// <summary>
    /// Returns false because the menu built in OnCreateActionMode is never changed later.
    /// </summary>
    public bool OnPrepareActionMode(ActionMode mode, IMenu menu) => false;

    public bool OnActionItemClicked(ActionMode mode, IMenuItem item)
    {
        // Selected positions are turned into ids and then back into thread models; any that are
        // not found are dropped.
        var threads = _adapter.SelectedPositions
            .Select(position => _adapter.GetItem(_adapter.GetItemId(position)))
            .Where(thread => thread != null)
            .ToList();

        if (item.ItemId == Resource.Id.action_mark_as_unread)
        {
            // Marking as unread needs no confirmation and shows no message afterwards.
            _ = RunOnThreads(threads, ViewModel.MarkThreadAsUnread, thread =>
            {
                thread.Unread = true;
                _adapter.UpdateItem(thread);
            }, null);
        }
        else if (item.ItemId == Resource.Id.action_trash_or_cancel)
        {
            Confirm("confirm_move_thread_to_bin", Resource.String.move_buttonText_removethread,
                () => RunOnThreads(threads, ViewModel.TrashMessage, _adapter.RemoveItem, "thread_trashed"));
        }
        else if (item.ItemId == Resource.Id.action_delete)
        {
            // Drafts and trashed threads are removed through different view model calls.
            Func<long, Task> delete = ViewModel.IsDraftPage(_folder) ? ViewModel.DeleteDraft : ViewModel.DeleteTrashedThread;
            Confirm("delete_message_warning", Resource.String.remove,
                () => RunOnThreads(threads, delete, _adapter.RemoveItem, "conversation_deleted_full"));
        }
        else
        {
            return false;
        }

        // The mode closes at once; confirmed work runs later, on the threads captured above.
        mode.Finish();
        return true;
    }

    public void OnDestroyActionMode(ActionMode mode)
    {
        _actionMode = null;
        _adapter.SelectedPositions.Clear();
        _adapter.IsSelectionMode = false;
        // Rebinds all rows so the selection marks disappear.
        _adapter.NotifyDataSetChanged();
    }

    private void Confirm(string messageKey, int confirmTextId, Func<Task> onConfirm)
    {
        // Without a connection no dialog is shown, so the action does nothing.
        if (!ConnectivityHelper.Instance.IsConnected)
            return;
        var builder = (AlertDialog.Builder)new MaterialAlertDialogBuilder(RequireContext());
        builder.SetTitle(LocalizationHelper.GetLocalizedText("delete_message_self_confirmation"));
        builder.SetMessage(LocalizationHelper.GetLocalizedText(messageKey));
        builder.SetPositiveButton(confirmTextId, (_, _) => _ = onConfirm());
        builder.SetNegativeButton(Resource.String.cancel, (_, _) => { });
        builder.Create()?.Show();
    }

    private async Task RunOnThreads(List<MessageThreadModelV2> threads, Func<long, Task> action,
        Action<MessageThreadModelV2> onDone, string? doneTextKey)
    {
        // Nothing runs for an empty selection or without a connection.
        if (!threads.Any() || !ConnectivityHelper.Instance.IsConnected)
            return;
        // Tied to the current list's loads, so pausing cancels the remaining actions; with no list
        // yet the actions cannot be cancelled.
        var token = _pageCts?.Token ?? CancellationToken.None;
        _progressBar.Visibility = ViewStates.Visible;
        try
        {
            // Threads are handled one after another; a false result leaves the list unchanged.
            var done = await FetchDataWithErrorHandling(async () =>
            {
                foreach (var thread in threads)
                    await action(thread.Id);
                return true;
            }, false, token);
            // onDone runs only when every action completed and the fragment is still active.
            if (!done || !IsFragmentActive(token))
                return;

            // For example, after two threads are trashed, both are removed from the adapter.
            threads.ForEach(onDone);
            if (doneTextKey != null)
                Toast.MakeText(RequireContext(), LocalizationHelper.GetLocalizedText(doneTextKey), ToastLength.Short)?.Show();
        }
        catch (Exception e)
        {
            Crashes.TrackError(e);
            if (IsFragmentActive())
                Toast.MakeText(RequireContext(), Resource.String.something_went_wrong_try_again_later, ToastLength.Short)?.Show();
        }
        finally
        {
            // The progress bar and empty text are reset only while the views still belong to an
            // active fragment.
            if (IsFragmentActive())
            {
                _progressBar.Visibility = ViewStates.Gone;
                UpdateEmptyState();
            }
        }
    }

    /// <summary>
    /// Asks for the next page when a downward scroll gets within a few rows of the end.
    /// </summary>
    private class NextPageScrollListener(LinearLayoutManager layoutManager, Action loadNextPage) : RecyclerView.OnScrollListener
    {
        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);
            // Example: with 40 rows, scrolling down while row 35 or a later row is visible asks
            // for the next page.
            if (dy > 0 && layoutManager.FindLastVisibleItemPosition() >= layoutManager.ItemCount - 5)
                loadNextPage();
        }
    }
}
