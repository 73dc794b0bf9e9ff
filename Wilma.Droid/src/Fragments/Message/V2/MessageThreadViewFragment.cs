/*
 * Shows one message thread as a chat list and lets the user reply, select a message and run thread
 * actions from the toolbar menu. On the first resume the thread is loaded into the view model,
 * from the network when online and otherwise from cache. CreatePage then fills the header and
 * shows the first batch of messages through InitializeList, and RegisterEvents hooks the handlers.
 * OnPause unhooks them and cancels the per-resume token. ChatScrollListener loads five more
 * messages near either end of the list. The view model's selected message id drives the reply
 * mode, the adapter highlight and which menu is inflated.
 */
using System.Linq;
using Android.Animation;
using Android.Content;
using Android.Content.Res;
using Android.Text;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Core.Text;
using AndroidX.Core.View;
using AndroidX.Lifecycle;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.AppBar;
using Google.Android.Material.Dialog;
using Google.Android.Material.TextField;
using Google.Android.Material.TextView;
using Microsoft.Maui.ApplicationModel;
using Org.Commonmark.Renderer.Html;
using Wilma.Core.Helpers;
using Wilma.Core.ViewModels.Contracts.Messaging.V2;
using Wilma.Core.ViewModels.Messaging.V2;
using Wilma.Droid.Activities.Message.V2;
using Wilma.Droid.Adapters.Message.V2;
using Wilma.Droid.Extensions;
using Wilma.Droid.Fragments.Message.OpenedState;
using Wilma.Droid.Helpers;
using Wilma.Droid.Markdown;
using Wilma.Lib.V2.DataSources.Json.Messaging;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.Messaging.V2;
using Wilma.Utils.Crashlytics.Analytics;
using Wilma.Utils.Crashlytics.Crashes;
using EventTypes = Android.Views.Accessibility.EventTypes;

namespace Wilma.Droid.Fragments.Message.V2;

/// <summary>
/// Hosts the chat screen and supplies its toolbar menu as an IMenuProvider.
/// </summary>
public class MessageThreadViewFragment : WilmaFragment<IMessageThreadViewModelV2>,
    IMenuProvider
{
    private ConstraintLayout _root;
    private RecyclerView _chatRecyclerView;
    private Group _inputGroup;
    private View _headerArea;
    private TextInputEditText _editText;
    private ImageButton _sendButton;
    private ChatAdapter _adapter;
    private ProgressBar _progressBar;
    private MaterialTextView _senderTextView;
    private MaterialTextView _recipientTextView;
    private MaterialTextView _senderLabel;
    private MaterialTextView _recipientLabel;
    /// <summary>
    /// Current reply mode. UpdateReplyState corrects it against the selection and the thread's
    /// permissions before the input area is shown or hidden.
    /// </summary>
    private ReplyType _selectedReplyType;
    /// <summary>
    /// Thread to load. It comes from the "threadid" argument and is replaced when a reply starts a
    /// new thread.
    /// </summary>
    private long _threadId;
    /// <summary>
    /// True for a thread in the trash. It switches the menu items and dialog texts between trash
    /// and normal actions.
    /// </summary>
    private bool _isTrashed;
    private IMenuHost menuHost;
    /// <summary>
    /// Blocks a second send while one is running, so a double tap cannot post the same text twice.
    /// </summary>
    private bool _isSending;
    /// <summary>
    /// Fades the header views in together. It is built in OnCreateView and started by CreatePage.
    /// </summary>
    private AnimatorSet _animatorSet;
    private TextInputLayout _textInputLayout;

    /// <summary>
    /// Asks for more messages when the user scrolls near the top or bottom of the list, one request
    /// at a time.
    /// </summary>
    private class ChatScrollListener : RecyclerView.OnScrollListener
    {
        private readonly LinearLayoutManager _layoutManager;
        private readonly Func<int, int, Task> _loadMessages;
        /// <summary>
        /// Set while a batch request runs, so scroll events during the load start no second
        /// request.
        /// </summary>
        private bool _isLoading = false;
        /// <summary>
        /// Number of messages asked for per request: negative means before the start position,
        /// positive means after it.
        /// </summary>
        private const int BatchSize = 5;
        /// <summary>
        /// Distance, in items, from either end of the list at which loading starts.
        /// </summary>
        private readonly int _visibleThreshold = 3;

        public ChatScrollListener(LinearLayoutManager layoutManager, Func<int, int, Task> loadMessages)
        {
            _layoutManager = layoutManager;
            _loadMessages = loadMessages;
        }

        /// <summary>
        /// Chooses a direction from the scroll delta. When dy &lt;= 0 and the first visible item is
        /// at index 3 or less, it asks for up to five earlier messages. When scrolling down with 20
        /// items and the last visible item at 17 (17 &gt;= 20 - 3), it asks for five later ones. A
        /// zero delta, such as the call RecyclerView makes after a layout, counts as the upward
        /// case.
        /// </summary>
        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);

            if (_isLoading) return;

            var firstVisibleItem = _layoutManager.FindFirstVisibleItemPosition();
            var lastVisibleItem = _layoutManager.FindLastVisibleItemPosition();
            var totalItemCount = _layoutManager.ItemCount;
            // The flag is raised here, before the async call starts, so a scroll event arriving
            // before the load begins cannot slip past the guard.
            if (dy <= 0 && firstVisibleItem <= _visibleThreshold)
            {
                _isLoading = true;
                LoadMoreItemsAsync(firstVisibleItem, -BatchSize);
            }
            else if (dy > 0 && lastVisibleItem >= totalItemCount - _visibleThreshold)
            {
                _isLoading = true;
                LoadMoreItemsAsync(lastVisibleItem, BatchSize);
            }
        }

        /// <summary>
        /// The finally block clears the loading flag even when the load throws, so a failed batch
        /// does not stop later scroll loads.
        /// </summary>
        private async void LoadMoreItemsAsync(int startItemPosition, int offset)
        {
            _isLoading = true;
            try
            {
                await _loadMessages(startItemPosition, offset);
            }
            finally
            {
                _isLoading = false;
            }
        }
    }

    private LinearLayout _replyPreview;
    private TextView _replyText;
    private TextView _replyRecipientText;
    private ImageButton _dismissReply;
    private bool _doInitialize;
    /// <summary>
    /// Created anew on every resume and cancelled on pause. Async work started by the fragment
    /// reads its token so that it can stop once the view is no longer showing.
    /// </summary>
    private CancellationTokenSource _viewCancellationTokenSource;
    /// <summary>
    /// Reads the thread id and the trash flag from the fragment arguments. Without arguments, the
    /// id stays 0 and the flag stays false.
    /// </summary>
    public override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        if (Arguments is not null)
        {
            _threadId = Arguments.GetLong("threadid");
            _isTrashed = Arguments.GetBoolean("istrashed", false);
        }
    }

    /// <summary>
    /// Inflates the chat layout, finds its views and attaches the layout manager, the scroll
    /// listener and the adapter. It also prepares the header fade-in without starting it.
    /// </summary>
    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
        // A missing saved state means a fresh screen, so the first resume must load the thread
        // into the view model.
        _doInitialize = savedInstanceState == null;
        
        base.OnCreateView(inflater, container, savedInstanceState);
        var view = inflater.Inflate(Resource.Layout.fragment_chat_recyclerview, container, false);
        _root = view.FindViewById<ConstraintLayout>(Resource.Id.root);
        _chatRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.chat_recyclerview);
        var layoutManager = new LinearLayoutManager(RequireContext());
        _chatRecyclerView.SetLayoutManager(layoutManager);
        _chatRecyclerView.AddOnScrollListener(new ChatScrollListener(layoutManager, LoadMessagesBatch));
        _inputGroup = view.FindViewById<Group>(Resource.Id.input_group);
        _editText = view.FindViewById<TextInputEditText>(Resource.Id.edit_text);
        _sendButton = view.FindViewById<ImageButton>(Resource.Id.send_button);
        _progressBar = view.FindViewById<ProgressBar>(Resource.Id.progress);
        _senderTextView = view.FindViewById<MaterialTextView>(Resource.Id.sender_tv);
        _recipientTextView = view.FindViewById<MaterialTextView>(Resource.Id.recipient_tv);
        _headerArea = view.FindViewById<View>(Resource.Id.header_details);
        _senderLabel = view.FindViewById<MaterialTextView>(Resource.Id.sender_label);
        _recipientLabel = view.FindViewById<MaterialTextView>(Resource.Id.recipient_label);
        // The send button starts disabled and is enabled only by UpdateSendButtonState once there
        // is text and a connection.
        _sendButton.Enabled = false;
        _textInputLayout = view.FindViewById<TextInputLayout>(Resource.Id.textInputLayout);
        _replyPreview = view.FindViewById<LinearLayout>(Resource.Id.reply_preview);
        _replyText = view.FindViewById<TextView>(Resource.Id.reply_text);
        _replyRecipientText = view.FindViewById<TextView>(Resource.Id.reply_name);
        _dismissReply = view.FindViewById<ImageButton>(Resource.Id.dismiss_reply);
        _animatorSet = new AnimatorSet();
        var viewsToAnimate = new[]
        {
            _headerArea, _senderTextView, _senderLabel, _recipientLabel, _recipientTextView,
        };
        var animators = new List<Animator>();

        foreach (var view1 in viewsToAnimate)
        {
            // Each header view fades from transparent to opaque over 300 ms. All five animations
            // run together as one set when CreatePage starts it.
            var animator = ObjectAnimator.OfFloat(view1, "alpha", 0f, 1f);
            animator.SetDuration(300);
            animators.Add(animator);
        }
        _animatorSet.PlayTogether(animators);
        SetRecyclerView();
        // If the host activity handles window insets, the send button uses that handler so it is
        // placed around system bars and the keyboard.
        if (Activity is IOnApplyWindowInsetsListener listener)
        {
            ViewCompat.SetOnApplyWindowInsetsListener(_sendButton, listener);
        }

        return view;
    }

    /// <summary>
    /// Registers the fragment as a menu provider tied to the view lifecycle. Its menu is shown only
    /// while the view is resumed and is removed when the view is destroyed.
    /// </summary>
    public override void OnViewCreated(View view, Bundle savedInstanceState)
    {
        base.OnViewCreated(view, savedInstanceState);
        menuHost = RequireActivity();
        menuHost.AddMenuProvider(this, ViewLifecycleOwner, Lifecycle.State.Resumed);
    }

    public override void OnStart()
    {
        base.OnStart();
    }

    /// <summary>
    /// Runs the per-resume setup in a fixed order: new token, back handling, connectivity listener,
    /// optional first load, page build, then event registration. Each await is followed by an
    /// active check, so a pause or detach during loading stops the chain before later steps touch
    /// the views.
    /// </summary>
    public override async void OnResume()
    {
        base.OnResume();
        if (!IsFragmentActive())
            return;
        _viewCancellationTokenSource = new CancellationTokenSource();
        var onBackPressedCallback = new Activities.Message.V2.OnBackPressedCallback(true)
        {
            HandleOnBackPressedAction = () =>
            {
                // With a message selected, Back only clears the selection and keeps the screen
                // open.
                if (ViewModel.SelectedMessageId > 0)
                {
                    ViewModel.ClearSelection();
                    return;
                }

                // A result code of -1 is Android's RESULT_OK, telling the caller the thread screen
                // closed normally before the activity finishes.
                RequireActivity().SetResult((Result)(-1));
                RequireActivity().Finish();
            }
        };
        try
        {
            RequireActivity().OnBackPressedDispatcher.AddCallback(ViewLifecycleOwner, onBackPressedCallback);
            var token = _viewCancellationTokenSource.Token;
            // Connectivity changes rebuild the options menu, because most items are enabled only
            // while online. The handler is removed again in OnPause.
            ConnectivityHelper.Instance.ConnectivityChanged += InstanceOnConnectivityChanged;
            
            // The thread is loaded only on the first resume of a fresh view. Later resumes rebuild
            // the page from data already held by the view model.
            if (_doInitialize)
            {
                if (ConnectivityHelper.Instance.IsConnected)
                {
                    await RunTaskWithErrorHandling(ViewModel.Initialize(_threadId), token, nameof(OnResume));
                }
                else
                {
                    await ViewModel.InitializeFromCache(_threadId);
                }
            }

            if (!IsFragmentActive(token))
                return;
            await CreatePage(token);
            if (!IsFragmentActive(token))
                return;
            RegisterEvents();
            // Cleared only after the page was built and events were registered, so an interrupted
            // first resume loads the thread again on the next resume.
            _doInitialize = false;
        }
        catch (Exception e)
        {
            Crashes.TrackError(e);
            // A null token source means the view was paused or destroyed meanwhile, so no toast is
            // shown.
            if (_viewCancellationTokenSource == null || !IsFragmentActive(_viewCancellationTokenSource.Token))
                return;
            Toast.MakeText(RequireContext(), Resource.String.something_went_wrong_try_again_later, ToastLength.Short)
                ?.Show();
        }
    }

    /// <summary>
    /// Loads the messages next to an on-screen item. It maps the adapter position to the item's id
    /// and finds that id in the view model's full id list, then takes up to |offset| neighbouring
    /// ids in the requested direction. It fetches their contents concurrently and hands them to the
    /// adapter. It stops early when the list is empty or already holds every id in the thread.
    /// </summary>
    private async Task LoadMessagesBatch(int startItemPosition, int offset)
    {
        var token = _viewCancellationTokenSource?.Token ?? CancellationToken.None;
        if (!IsFragmentActive())
            return;
        if (_adapter?.ItemCount == 0)
            return;
        // When the adapter already holds as many items as the thread has ids, there is nothing
        // left to load in either direction.
        if(_adapter?.ItemCount == ViewModel.MessageIdList.Count)
            return;
        _progressBar.Post(()=>_progressBar.Visibility = ViewStates.Visible);
        
        try
        {
            if (token.IsCancellationRequested)
                return;
            
            // The adapter uses stable ids, so the item id is the message id that is looked up in
            // the view model's id list.
            var currentItemId = _adapter.GetItemId(startItemPosition);
            var actualPosition = ViewModel.MessageIdList.IndexOf(currentItemId);
            if (actualPosition == -1)
                return;

            List<long> nextBatchIds;
            if (offset > 0)
            {
                // Forward case: the ids right after the start message. For index 10 and offset 5,
                // the code skips 11 ids and takes the ids at 11 to 15, or fewer near the end of
                // the list.
                nextBatchIds = ViewModel.MessageIdList
                    .Skip(actualPosition + 1)
                    .Take(offset)
                    .ToList();
            }
            else
            {
                // Backward case, capped at the number of ids before the start. For index 3 and
                // offset -5, only 3 ids can be taken, so the code skips 0 and takes the ids at 0,
                // 1 and 2.
                var itemsBeforeToTake = Math.Min(-offset, actualPosition);
                nextBatchIds = ViewModel.MessageIdList
                    .Skip(actualPosition - itemsBeforeToTake)
                    .Take(itemsBeforeToTake)
                    .ToList();
            }

            if (nextBatchIds?.Count == 0)
                return;
            var itemToken = _viewCancellationTokenSource?.Token ?? CancellationToken.None;

            var tasksForMessageContent = nextBatchIds
                .Select(id => GetMessageContentAsync(id, itemToken))
                .ToList();

            // All contents of the batch are fetched at once, and the adapter is updated once with
            // the whole batch instead of item by item.
            var allItems = await Task.WhenAll(tasksForMessageContent);

            if (itemToken.IsCancellationRequested)
                return;

            _adapter!.UpdateData(allItems.ToList());
            // The batch's last message is passed for read marking without waiting for it. Its
            // errors are swallowed inside SetAsReadIfNeeded.
            _ = SetAsReadIfNeeded(nextBatchIds.Last(), itemToken);
        }
        catch (OperationCanceledException) { }
        catch (Exception e)
        {
            Console.WriteLine(e);
        }
        finally
        {
            // Hidden through Post, because the scroll listener calls this method without waiting.
            // This also runs for the early returns inside the try block.
            _progressBar.Post(()=>_progressBar.Visibility = ViewStates.Gone);
        }
    }

    /// <summary>
    /// Read marking is a background step. Cancellation and every other error are swallowed here, so
    /// the caller's flow never fails because of it.
    /// </summary>
    private async Task SetAsReadIfNeeded(long messageId, CancellationToken token = default)
    {
        try
        {
            if (token.IsCancellationRequested)
                return;
            await ViewModel.SetAsReadIfNeeded(messageId);
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Creates the adapter only when none exists. One that survives in the field is reused, and one
    /// nulled in OnDestroyView is recreated for the new view.
    /// </summary>
    private void SetRecyclerView()
    {
        if (!IsFragmentActive())
            return;
        if (_adapter == null)
        {
            _adapter = new ChatAdapter(ViewModel.MessagingRoleId!, Activity)
            {
                HasStableIds = true
            };
        }
        
        _chatRecyclerView.SetAdapter(_adapter);
    }

    /// <summary>
    /// Fills the screen from the view model: toolbar title, sender, recipients, the header fade-in
    /// and the first batch of messages. It then brings the selection highlight, reply mode, focus,
    /// send button and menu in line with the loaded data. Replies call it again to show the updated
    /// thread. Failures are reported through analytics and crash tracking and shown as a network
    /// error toast, unless the view is already gone.
    /// </summary>
    private async Task CreatePage(CancellationToken ctx = default)
    {
        try
        {
            if (!IsFragmentActive(ctx))
                return;
            // Without a messaging role there is nothing to show the thread as, so the page is left
            // empty.
            if (string.IsNullOrEmpty(ViewModel.MessagingRoleId))
                return;
            _adapter.UpdateCurrentRecipient(ViewModel.MessagingRoleId!);

            if (ctx.IsCancellationRequested)
                return;
            ToolbarText = ViewModel.Title;
            _senderTextView.Text = ViewModel.Sender;
            // The recipient text is formatted in a posted callback, once the view has had a layout
            // pass. The callback exits if the view has left its window or the fragment is no
            // longer active.
            _recipientTextView.Post(() =>
            {
                if (View?.WindowToken == null || !IsFragmentActive(ctx))
                    return;
                MessagingUiHelper.FormatRecipientTextView(_recipientTextView,  ViewModel.Recipients?.Select(x => x.Label).ToList() ?? [],
                    ViewModel.HiddenRecipientCount, new RecipientTextOptions
                    {
                        MoreText = LocalizationHelper.GetLocalizedText("more"),
                        HiddenText = LocalizationHelper.GetLocalizedText("recipients_hidden").ToLower()
                    });

                // The whole header is read out by screen readers as one unit, listing recipients
                // and then the sender.
                _headerArea.ContentDescription =
                    $"{GetString(Resource.String.settings_thread_recipientlist)} {_recipientTextView.Text} {GetString(Resource.String.accessibility_sender)} {_senderTextView.Text}";
            });

            _animatorSet.Start();
            await InitializeList();

            _adapter.UpdateSelectedItemId(ViewModel.SelectedMessageId);
            UpdateReplyState(false);
            ResetFocus();
            UpdateSendButtonState();
            menuHost.InvalidateMenu();
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception e)
        {
            if (ctx.IsCancellationRequested)
                return;
            if (!IsFragmentActive(ctx))
                return;
            var name = "Failed_to_create_chat_page";
            // Activity state goes into the analytics event together with the error message, so
            // failures during finishing or destroyed activities can be told apart.
            Dictionary<string, string?> dictionary = new()
            {
                { "error", e.Message },
                { "IsFinishing", Activity?.IsFinishing.ToString() },
                { "IsDestroyed", Activity?.IsDestroyed.ToString() },
            };
            Analytics.TrackEvent(name, dictionary);
            Crashes.TrackError(e);
            MainThread.BeginInvokeOnMainThread(() =>
            {
                Toast.MakeText(RequireContext(),
                        Resource.String.network_error, ToastLength.Short)
                    ?.Show();
            });
        }
        finally
        {
            // The progress bar is hidden on the main thread on every path, including success,
            // error and cancellation.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (_progressBar.Visibility == ViewStates.Visible)
                {
                    _progressBar.Visibility = ViewStates.Gone;
                }
            });
        }
    }

    private void ResetFocus()
    {
        _editText.ClearFocus();
    }

    /// <summary>
    /// Brings the reply mode in line with the current selection and permissions, then shows the
    /// matching input. Rules: replying to one participant needs a selected message, and otherwise
    /// falls back to reply-all. Reply-all becomes None when the thread forbids it, and None becomes
    /// reply-all when the thread allows it. For example, with no selection and reply-all forbidden,
    /// the mode ends up None and the input is hidden.
    /// </summary>
    private void UpdateReplyState(bool requestFocus = false)
    {
        if (_selectedReplyType == ReplyType.ReplyToParticipant && ViewModel.SelectedMessageId == 0)
        {
            _selectedReplyType = ReplyType.ReplyAll;
        }

        if (!ViewModel.CanReplyToAll)
        {
            if (_selectedReplyType == ReplyType.ReplyAll)
            {
                _selectedReplyType = ReplyType.None;
            }
        }
        else
        {
            if (_selectedReplyType == ReplyType.None)
            {
                _selectedReplyType = ReplyType.ReplyAll;
            }
        }
        
        switch (_selectedReplyType)
        {
            case ReplyType.ReplyAll:
                _inputGroup.FadeIn(200);
                _replyPreview.FadeOutAndGone(200);

                _textInputLayout.StartIconDrawable = ContextCompat.GetDrawable(Context, Resource.Drawable.round_people_alt_24);
                _editText.Hint = Context.GetString(Resource.String.reply_all);
                break;
            // This case shows a preview of the selected message above the input. With requestFocus
            // set, a posted call moves focus to the text field.
            case ReplyType.ReplyToParticipant:
                UpdateReplyPreview();
                _replyPreview.FadeIn(200);
                _inputGroup.FadeIn(200);
                _editText.Hint = Context.GetString(Resource.String.reply_as_a_new_conversation);
                _textInputLayout.StartIconDrawable =
                    ContextCompat.GetDrawable(Context, Resource.Drawable.round_person_24);
                if (requestFocus)
                    _editText.Post(() => { _editText.RequestFocus(); });
                break;
            // With no allowed reply, or a timed reply, the input and preview are hidden.
            case ReplyType.None:
            case ReplyType.TimedReply:
                _inputGroup.FadeOutAndGone(200);
                _replyPreview.FadeOutAndGone(200);
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }
    /// <summary>
    /// Fills the reply preview from the selected message. Markdown is parsed, rendered to HTML and
    /// converted to styled text. Plain text uses PlainTextMessage and falls back to Message when
    /// that is empty. If the selected id does not map to a MessageItem, the preview keeps its old
    /// content.
    /// </summary>
    private void UpdateReplyPreview()
    {
        var position = _adapter.GetIndexOf(ViewModel.SelectedMessageId);
        var message = _adapter.GetItem(position) as MessageItem;
        if (message != null)
        {
            _replyRecipientText.Text = message.Author;
            if (message.ContentType == ContentType.Markdown)
            {
                var markwon = WilmaMarkwon.Create(RequireContext());
                var renderer = new HtmlRenderer.Builder().Build();
                var document = markwon.Parse(message.Message);
                var html = renderer.Render(document);
                _replyText.TextFormatted = HtmlCompat.FromHtml(html, HtmlCompat.FromHtmlModeLegacy);
            }
            else if (message.ContentType == ContentType.Text)
                _replyText.Text = string.IsNullOrEmpty(message.PlainTextMessage) ? message.Message : message.PlainTextMessage;

            SetupReplyPreviewA11y(message);
        }
    }
    
    /// <summary>
    /// Makes the preview act as one button for screen readers. Tapping it clicks the dismiss
    /// button. Its spoken description is rebuilt from a localized prefix, the author and the
    /// preview text.
    /// </summary>
    private void SetupReplyPreviewA11y(MessageItem message)
    {
        _replyPreview.Click += (_, __) => _dismissReply?.PerformClick();

        void Update()
        {
            var sb = new System.Text.StringBuilder();
            
            sb.AppendLine(LocalizationHelper.GetLocalizedText("ReplyWithNewMessage"));
            sb.AppendLine(message.Author).Append(". ");
            sb.AppendLine(_replyText.Text);

            _replyPreview.ContentDescription = sb.ToString().Trim();
        }
        Update();

        // The delegate calls Update each time accessibility node info is built, so the description
        // follows the current preview text rather than the text at setup.
        ViewCompat.SetAccessibilityDelegate(_replyPreview, new ReplyPreviewDelegate(Update));
    }
    
    /// <summary>
    /// Makes screen readers report the host as a clickable button, refreshing its description
    /// first.
    /// </summary>
    private sealed class ReplyPreviewDelegate : AccessibilityDelegateCompat
    {
        private readonly Action _update;
        public ReplyPreviewDelegate(Action update)
        {
            _update = update;
        }

        public override void OnInitializeAccessibilityNodeInfo(View host, AndroidX.Core.View.Accessibility.AccessibilityNodeInfoCompat info)
        {
            base.OnInitializeAccessibilityNodeInfo(host, info);
            
            _update?.Invoke();

            info.ClassName = "android.widget.Button";
            info.Clickable = true;
            info.AddAction(AndroidX.Core.View.Accessibility.AccessibilityNodeInfoCompat.ActionClick);
        }
    }

    /// <summary>
    /// Shows the first batch of messages and scrolls to the relevant one. Cached contents are read
    /// first, then the same ids are fetched from the network. The cached results go in as
    /// FetchDataWithErrorHandling's fallback argument, the same slot where ReplyAsNewThread passes
    /// -1L and later treats -1 as failure.
    /// </summary>
    private async Task InitializeList()
    {
        var token = _viewCancellationTokenSource?.Token ?? CancellationToken.None;
        var initialBatchIds = ViewModel.GetInitialMessageIdList();
        // An empty initial batch leaves the list as it is. This check also keeps the Last() call
        // below from running on an empty list.
        if (!initialBatchIds.Any())
            return;

        var tasksForMessageContent = initialBatchIds
            .Select(id => GetMessageContentFromCacheAsync(id, token))
            .ToList();
        var completedTasks = await Task.WhenAll(tasksForMessageContent);

        var allItems = await FetchDataWithErrorHandling(() =>
            {
                var tasksForMessageContent = initialBatchIds
                    .Select(id => GetMessageContentAsync(id, token))
                    .ToList();
                return Task.WhenAll(tasksForMessageContent);
            }, completedTasks, token, nameof(InitializeList)
        );
        if (token.IsCancellationRequested)
            return;

        _adapter.UpdateData(allItems.ToList());
        
        // A selected message wins over the last read one. For example, with nothing selected and
        // last read id 42, the list scrolls to the adapter index of 42. If that id is not in the
        // adapter, the list does not move. With neither id set, the list scrolls to position 0.
        if (ViewModel.LastReadMessageId > 0 || ViewModel.SelectedMessageId > 0)
        {
            long scrollTarget = 0;
            if (ViewModel.SelectedMessageId > 0)
            {
                scrollTarget = ViewModel.SelectedMessageId;
            }
            else if (ViewModel.LastReadMessageId > 0)
            {
                scrollTarget = ViewModel.LastReadMessageId;
            }
            
            int scrollPosition = _adapter.GetIndexOf(scrollTarget);
            if (scrollPosition >= 0)
            {
                _chatRecyclerView.ScrollToPosition(scrollPosition);
            }
        }
        else
        {
            _chatRecyclerView.ScrollToPosition(0);
        }
        // The last message of the initial batch is passed for read marking without waiting for it.
        _ = SetAsReadIfNeeded(initialBatchIds.Last(), token);
        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (_progressBar.Visibility == ViewStates.Visible)
            {
                _progressBar.Visibility = ViewStates.Gone;
            }
        });
    }

    private async Task<MessageItem?> GetMessageContentFromCacheAsync(long messageId, CancellationToken token)
    {
        return await ViewModel.GetChatItemsFromCache(messageId, token);
    }
    private async Task<MessageItem?> GetMessageContentAsync(long messageId, CancellationToken token)
    {
        return await ViewModel.GetChatItems(messageId, token);
    }

    /// <summary>
    /// Hooks the view, adapter and view model handlers. It runs at the end of each successful
    /// resume, and UnregisterEvents removes the same set on pause so that handlers do not pile up.
    /// </summary>
    private void RegisterEvents()
    {
        _headerArea.Click += HeaderAreaClicked;
        _sendButton.Click += SendButtonClicked;
        _editText.TextChanged += OnEditTextOnTextChanged;
        _adapter.MessageClicked += AdapterOnMessageClicked;
        _dismissReply.Click += DismissReplyOnClick;
        ViewModel.OnSelectionChanged += OnOnSelectionChanged;
        if (_adapter != null)
        {
            _adapter.SelectionChangedCallback += AdapterOnSelectionChangedCallback;
        }
    }

    /// <summary>
    /// Passes adapter selection to the view model. A null id clears the selection. An id that maps
    /// to a MessageItem selects that message. Anything else shows an error toast.
    /// </summary>
    private void AdapterOnSelectionChangedCallback(long? selectedId)
    {
        if(!selectedId.HasValue)
        {
            ViewModel.ClearSelection();
            return;
        }

        if (_adapter == null)
            return;
        var position = _adapter.GetIndexOf(selectedId.Value);
        if (_adapter.GetItem(position) is MessageItem selectedItem)
        {
            ViewModel.SelectMessage(selectedItem.Id);
            return;
        }
        Toast.MakeText(RequireContext(),
                LocalizationHelper.GetLocalizedText("something_went_wrong"), ToastLength.Short)
            ?.Show();
    }

    /// <summary>
    /// Reacts to a selection change in the view model. Any participant reply in progress is dropped
    /// to None, and UpdateReplyState then turns None into reply-all when the thread allows it. The
    /// highlight is refreshed and the menu rebuilt, since OnCreateMenu picks its menu from the
    /// selection.
    /// </summary>
    private void OnOnSelectionChanged()
    {
        if (_selectedReplyType == ReplyType.ReplyToParticipant)
        {
            _selectedReplyType = ReplyType.None;
        }

        UpdateReplyState(false);
        _adapter.UpdateSelectedItemId(ViewModel.SelectedMessageId);
        RequireActivity().InvalidateOptionsMenu();
        
        // When a message is now selected, a posted focus event on the toolbar lets screen readers
        // move to the menu actions.
        if (ViewModel.SelectedMessageId > 0 && ActivityToolbar != null)
        {
            ActivityToolbar.Post(() =>
            {
                ActivityToolbar.SendAccessibilityEvent(EventTypes.ViewFocused);
            });
        }
    }

    private void DismissReplyOnClick(object? sender, EventArgs e)
    {
        ViewModel.ClearSelection();
    }

    private bool AdapterOnMessageClicked(int position)
    {
        return false;
    }

    /// <summary>
    /// Cancels and disposes this resume's token source, then nulls it so later reads fall back to
    /// CancellationToken.None. It then removes every handler that RegisterEvents added.
    /// </summary>
    private void UnregisterEvents()
    {
        _viewCancellationTokenSource?.Cancel();
        _viewCancellationTokenSource?.Dispose();
        _viewCancellationTokenSource = null;

        _headerArea.Click -= HeaderAreaClicked;
        _sendButton.Click -= SendButtonClicked;
        _editText.TextChanged -= OnEditTextOnTextChanged;
        _adapter.MessageClicked -= AdapterOnMessageClicked;
        _dismissReply.Click -= DismissReplyOnClick;
        ViewModel.OnSelectionChanged -= OnOnSelectionChanged;
        if (_adapter != null)
        {
            _adapter.SelectionChangedCallback -= AdapterOnSelectionChangedCallback;
        }
    }

    /// <summary>
    /// Posted so the button state is read after the text change has finished applying.
    /// </summary>
    private void OnEditTextOnTextChanged(object sender, TextChangedEventArgs args)
    {
        _sendButton.Post(UpdateSendButtonState);
    }

    /// <summary>
    /// Enables send only when online with non-empty text, then animates the button tint to green or
    /// to light gray.
    /// </summary>
    private void UpdateSendButtonState()
    {
        if (ConnectivityHelper.Instance.IsConnected)
        {
            _sendButton.Enabled = !string.IsNullOrEmpty(_editText.Text);
        }
        else
        {
            _sendButton.Enabled = false;
        }
        AnimateTint(_sendButton, _sendButton.Enabled ? Resource.Color.wilmaGreen500 : Resource.Color.mdtp_light_gray);
    }

    private void HeaderAreaClicked(object sender, EventArgs e)
    {
        NavigateToSettingsFragment();
    }

    /// <summary>
    /// Sends the text as the first message of a new thread with the selected participant. -1 is the
    /// value returned on failure. The text field is cleared and the sending flag reset whatever the
    /// result. On success the view model is loaded with the new thread, the adapter is emptied and
    /// the page is rebuilt.
    /// </summary>
    private async Task ReplyAsNewThread()
    {
        var token = _viewCancellationTokenSource?.Token ?? CancellationToken.None;
        try
        {
            var threadId = await FetchDataWithErrorHandling(
                () => ViewModel.ReplyAsNewThread(_editText.Text, token),
                -1L, token, nameof(ReplyAsNewThread));

            _editText.Text = "";
            _isSending = false;

            if (threadId == -1 || token.IsCancellationRequested)
                return;
            // The screen now shows the new thread, so a rebuilt view loads that one.
            _threadId = threadId;
            // The new thread starts without a participant reply mode. UpdateReplyState in
            // CreatePage then chooses reply-all or None for it.
            ResetSelectedReplyType();
            
            await RunTaskWithErrorHandling(ViewModel.Initialize(threadId, token), token, nameof(ReplyAsNewThread));
            
            if (token.IsCancellationRequested) return;
            
            _adapter.Clear();
            Toast.MakeText(RequireContext(), LocalizationHelper.GetLocalizedText("new_thread_created"), ToastLength.Short)?.Show();
            await CreatePage(token);
        }
        catch (OperationCanceledException)
        {
            _isSending = false;
            return;
        }
        catch (Exception e)
        {
            if (!IsFragmentActive(token))
                return;
            Toast.MakeText(RequireContext(), Resource.String.something_went_wrong_try_again_later, ToastLength.Short)
                ?.Show();
            Crashes.TrackError(e);
            _isSending = false;
            return;
        }
    }

    private void ResetSelectedReplyType()
    {
        _selectedReplyType = ReplyType.None;
    }

    /// <summary>
    /// Sends the typed text in the current reply mode. Empty text or a send already in progress
    /// ignores the tap. The progress bar shows during the send and is hidden on the UI thread
    /// afterwards.
    /// </summary>
    private async void SendButtonClicked(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(_editText.Text) || _isSending)
            return;
        _isSending = true;
        _progressBar.Visibility = ViewStates.Visible;
        switch (_selectedReplyType)
        {
            case ReplyType.None:
                Toast.MakeText(RequireContext(), LocalizationHelper.GetLocalizedText("SendMessageFailed"), ToastLength.Short)?.Show();
                break;
            case ReplyType.ReplyAll:
                await QuickReply();
                break;
            case ReplyType.ReplyToParticipant:
                await ReplyAsNewThread();
                break;
            case ReplyType.TimedReply:
                Toast.MakeText(RequireContext(), "Not implemented", ToastLength.Short)?.Show();
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        Activity?.RunOnUiThread(() =>
        {
            _progressBar.Visibility = ViewStates.Gone;
        });
    }

    /// <summary>
    /// Posts a reply to the whole thread, then rebuilds the page so the new message appears. The
    /// text field is cleared only after a successful send, so on an error the typed text is kept
    /// for another try.
    /// </summary>
    private async Task QuickReply()
    {
        var token = _viewCancellationTokenSource?.Token ?? CancellationToken.None;
        try
        {
            await  ViewModel.Reply(_editText.Text, token);
            if (token.IsCancellationRequested || !IsFragmentActive(token))
            {
                _isSending = false;
                return;
            }
            await CreatePage(token);
            _editText.Text = "";
            _isSending = false;
        }
        catch (OperationCanceledException)
        {
            _isSending = false;
        }
        catch (Exception exc)
        {
            _isSending = false;
            if (!IsFragmentActive(token))
                return;
            Crashes.TrackError(exc);
            MessageHelper.ShowErrorMessage(RequireActivity(), Resource.Drawable.round_error_outline_24, LocalizationHelper.GetLocalizedText("SendMessageFailed"), ToastLength.Long);
        }
    }

    /// <summary>
    /// Replaces the thread view with the details fragment and adds it to the back stack, so Back
    /// returns to the chat.
    /// </summary>
    private void NavigateToSettingsFragment()
    {
        var fragment = new MessageThreadDetailsFragment();
        Activity.SupportFragmentManager.BeginTransaction()
            .Replace(Resource.Id.fragment_container, fragment)
            .AddToBackStack(null)
            .Commit();
    }

    /// <summary>
    /// Unhooks the handlers and connectivity listener that OnResume added, and cancels the work
    /// started for this resume.
    /// </summary>
    public override void OnPause()
    {
        base.OnPause();
        UnregisterEvents();
        ConnectivityHelper.Instance.ConnectivityChanged -= InstanceOnConnectivityChanged;
        _viewCancellationTokenSource?.Cancel();
    }

    /// <summary>
    /// Releases the adapter and the fade animation with the view. The adapter is nulled so
    /// SetRecyclerView creates a new one for the next view.
    /// </summary>
    public override void OnDestroyView()
    {
        base.OnDestroyView();
        _adapter?.Dispose();
        _adapter = null;
        _animatorSet?.Cancel();
        _animatorSet?.Dispose();
        _viewCancellationTokenSource?.Dispose();
        _viewCancellationTokenSource = null;
    }

    private void InstanceOnConnectivityChanged(object? sender, ConnectivityChangedEventArgs e)
    {
        Activity?.InvalidateOptionsMenu();
    }

    /// <summary>
    /// Item states are set when the menu is created in OnCreateMenu, so nothing is changed here.
    /// </summary>
    public void OnPrepareMenu(IMenu menu)
    {
        
    }

    /// <summary>
    /// Inflates one of two menus depending on whether a message is selected. With a selection,
    /// every item starts disabled. Copy is re-enabled, and participant reply is hidden for trashed
    /// threads. When online, participant reply and the opened-status entry are enabled according to
    /// the message. Without a selection, items follow connectivity and the trash and restore
    /// entries are swapped by the trash flag.
    /// </summary>
    public void OnCreateMenu(IMenu menu, MenuInflater inflater)
    {
        menu.Clear();

        var isMessageSelected = ViewModel.SelectedMessageId > 0;
        inflater.Inflate(isMessageSelected ? Resource.Menu.menu_thread_chosen_message : Resource.Menu.menu_thread, menu);
        
        if (isMessageSelected)
        {
            for (int i = 0; i < menu.Size(); i++)
            {
                // Everything starts disabled for a selected message, and only the items checked
                // below are turned back on.
                menu.GetItem(i)?.SetEnabled(false);
            }
            menu.FindItem(Resource.Id.action_reply_to_participant)?.SetVisible(!_isTrashed);
            menu.FindItem(Resource.Id.action_copy_item)!.SetEnabled(true);
            
            if (ConnectivityHelper.Instance.IsConnected)
            {
                var position = _adapter.GetIndexOf(ViewModel.SelectedMessageId);
                if (_adapter.GetItem(position) is MessageItem item)
                {
                    menu.FindItem(Resource.Id.action_reply_to_participant)!.SetEnabled(item.CanReplyToThisMessage && !_isTrashed);
                    // The opened-status entry is shown and enabled only when the view model allows
                    // the feature for this message's author.
                    menu.FindItem(Resource.Id.action_opened_status)!.SetVisible(CheckPermission(item));
                    menu.FindItem(Resource.Id.action_opened_status)!.SetEnabled(CheckPermission(item));
                    // After a 300 ms delay the toolbar is announced as a pane with the details
                    // title, giving the menu time to be laid out.
                    ActivityToolbar?.PostDelayed(() =>
                    {
                        ViewCompat.SetAccessibilityPaneTitle(ActivityToolbar, GetString(Resource.String.message_thread_details));
                    }, 300);
                }
            }
        }
        else
        {
            var isConnected = ConnectivityHelper.Instance.IsConnected;
            for (int i = 0; i < menu.Size(); i++)
            {
                menu.GetItem(i)?.SetEnabled(isConnected);
            }
            menu.FindItem(Resource.Id.action_trash_or_cancel)?.SetVisible(!_isTrashed);
            menu.FindItem(Resource.Id.action_mark_as_unread)?.SetVisible(!_isTrashed);
            menu.FindItem(Resource.Id.action_restore_thread)?.SetVisible(_isTrashed);
            menu.FindItem(Resource.Id.action_details)?.SetEnabled(true);
            // Trash-or-cancel also needs the view model's permission to cancel, even when online.
            menu.FindItem(Resource.Id.action_trash_or_cancel)?.SetEnabled(isConnected && ViewModel.CanCancelThread);
            ActivityToolbar?.PostDelayed(() =>
            {
                ViewCompat.SetAccessibilityPaneTitle(ActivityToolbar, string.Empty);
            }, 300);
        }
    }

    private bool CheckPermission(MessageItem item)
    {
        return ViewModel.IsMessageOpenedFeatureAvailableForMessage(item.AuthorId);
    }

    void IMenuProvider.OnMenuClosed(IMenu menu)
    {

    }

    /// <summary>
    /// Routes a menu tap to its action. The restore action runs on the thread pool. Copy puts the
    /// message text on the clipboard, using the plain text when it is not empty. A tap on Home is
    /// consumed without an action. Unknown items return false.
    /// </summary>
    public bool OnMenuItemSelected(IMenuItem menu)
    {
        var id = menu.ItemId;
        
        if (id == Resource.Id.action_restore_thread)
        {
            _ = Task.Run(RestoreThread);
            return true;
        }
        else if (id == Resource.Id.action_trash_or_cancel)
        {
            ShowCancelThreadConfirmation();
            return true;
        }
        else if (id == Resource.Id.action_delete)
        {
            ShowDeleteThreadConfirmation();
            return true;
        }
        else if (id == Resource.Id.action_details)
        {
            NavigateToSettingsFragment();
            return true;
        }
        else if (id == Resource.Id.action_reply_to_participant)
        {
            _selectedReplyType = ReplyType.ReplyToParticipant;
            UpdateReplyState(true);
            return true;
        }
        else if (id == Resource.Id.action_copy_item)
        {
            var position = _adapter.GetIndexOf(ViewModel.SelectedMessageId);
            // A selected id that maps to no MessageItem leaves the tap unhandled.
            if (_adapter.GetItem(position) is not MessageItem item)
                return false;
            var textToCopy = string.IsNullOrEmpty(item.PlainTextMessage) ? item.Message : item.PlainTextMessage;
            var clipboardManager = (ClipboardManager)RequireContext().GetSystemService(Context.ClipboardService)!;
            if (clipboardManager == null) return false;
            var clip = ClipData.NewPlainText("message", textToCopy);
            clipboardManager.PrimaryClip = clip;
            Toast.MakeText(RequireContext(), Resource.String.copied_to_clipboard, ToastLength.Short)?.Show();
            return true;
        }
        else if (id == Resource.Id.action_opened_status)
        {
            NavigateToOpenedStatePage();
            return true;
        }
        else if (id == Resource.Id.action_mark_as_unread)
        {
            MarkThreadAsUnread();
            return true;
        }
        else if (id == Android.Resource.Id.Home)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Animates the button tint from its current default color, or grey when no tint is set, to the
    /// target color over 300 ms. ValueAnimator.OfArgb blends the colors channel by channel, and
    /// each frame sets the interpolated color as a new tint list.
    /// </summary>
    private static void AnimateTint(ImageButton button, int colorToResourceId)
    {
        if (button?.Context == null) return;
        int startColor = button.BackgroundTintList?.DefaultColor ?? ContextCompat.GetColor(button.Context, Resource.Color.grey);
        int endColor = ContextCompat.GetColor(button.Context, colorToResourceId);

        var colorAnimation = ValueAnimator.OfArgb(startColor, endColor);
        if (colorAnimation == null) return;
        colorAnimation.SetDuration(300);
        colorAnimation.Update += (sender, e) =>
        {
            var animatedValue = (int)e.Animation.AnimatedValue!;
            button.BackgroundTintList = ColorStateList.ValueOf(new Android.Graphics.Color(animatedValue));
        };

        colorAnimation.Start();
    }
    
    /// <summary>
    /// Asks for confirmation before cancelling the thread, and shows no dialog while offline.
    /// Confirming runs CancelThread on the thread pool.
    /// </summary>
    private void ShowCancelThreadConfirmation()
    {
        if (!ConnectivityHelper.Instance.IsConnected)
            return;
        var builder = (AlertDialog.Builder)new MaterialAlertDialogBuilder(RequireContext());

        string title = LocalizationHelper.GetLocalizedText("confirm_cancelMessage_title");
        string message = LocalizationHelper.GetLocalizedText("confirm_cancelMessage_body");

        builder.SetTitle(title);
        builder.SetMessage(message);
        builder.SetPositiveButton(Resource.String.confirm, (sender, args) => { _ = Task.Run(CancelThread); });
        builder.SetNegativeButton(Resource.String.cancel, (sender, args) => { });

        var dialog = builder.Create();
        dialog!.Show();

        // The positive button can be tinted only after Show, because the dialog's buttons exist
        // once it is shown.
        var positiveButton = (TextView)dialog.GetButton((int)DialogButtonType.Positive);
        var color = ColorStateList.ValueOf(new Android.Graphics.Color(ContextCompat.GetColor(RequireContext(), Resource.Color.wilmaRed500)));
        positiveButton?.SetTextColor(color);
    }

    /// <summary>
    /// Asks for confirmation before deleting. A trashed thread gets the deletion warning text, and
    /// any other thread gets the move-to-bin text. Confirming runs DeleteThread on the thread pool.
    /// </summary>
    private void ShowDeleteThreadConfirmation()
    {
        if (!ConnectivityHelper.Instance.IsConnected)
            return;
        var builder = (AlertDialog.Builder)new MaterialAlertDialogBuilder(RequireContext());
        string title;
        string message;
        if (_isTrashed)
        {
            title = LocalizationHelper.GetLocalizedText("delete_message_self_confirmation");
            message = LocalizationHelper.GetLocalizedText("delete_message_warning");
        }
        else
        {
            title = LocalizationHelper.GetLocalizedText("delete_message_self_confirmation");
            message = LocalizationHelper.GetLocalizedText("confirm_move_thread_to_bin");
        }

        builder.SetTitle(title);
        builder.SetMessage(message);
        builder.SetPositiveButton(Resource.String.move_buttonText_removethread, (sender, args) => { _ = Task.Run(DeleteThread); });
        builder.SetNegativeButton(Resource.String.cancel, (sender, args) => { });

        var dialog = builder.Create();
        dialog!.Show();

        var positiveButton = (TextView)dialog.GetButton((int)DialogButtonType.Positive);
        var color = ColorStateList.ValueOf(new Android.Graphics.Color(ContextCompat.GetColor(RequireContext(), Resource.Color.wilmaRed500)));
        positiveButton?.SetTextColor(color);
    }

    /// <summary>
    /// Opens the opened-status screen for the selected message, passing thread and message ids.
    /// With NoHistory set, that activity is not kept in the back stack once the user leaves it.
    /// </summary>
    private void NavigateToOpenedStatePage()
    {
        var position = _adapter.GetIndexOf(ViewModel.SelectedMessageId);
        var messageItem = _adapter.GetItem(position);
        if (messageItem is MessageItem)
        {
            var intent = new Intent(RequireContext(), typeof(MessageOpenedStateActivity));
            intent.SetFlags(ActivityFlags.NoHistory);
            intent.PutExtra(MessageOpenedStateFragment.ThreadIdKey, _threadId);
            intent.PutExtra(MessageOpenedStateFragment.MessageIdKey, messageItem.Id);
            StartActivity(intent);
        }
    }

    /// <summary>
    /// Marks the thread unread and closes the screen with RESULT_OK. It does nothing while offline
    /// or when the fragment is inactive. The progress bar is switched on the main thread.
    /// </summary>
    private async void MarkThreadAsUnread()
    {
        if (!ConnectivityHelper.Instance.IsConnected)
            return;
        if (!IsFragmentActive(_viewCancellationTokenSource?.Token ?? CancellationToken.None))
            return;
        try
        {
            MainThread.BeginInvokeOnMainThread(() => { _progressBar.Visibility = ViewStates.Visible; });
            await RunTaskWithErrorHandling(ViewModel.MarkThreadAsUnread(), default, nameof(MarkThreadAsUnread));
            Activity?.SetResult((Result)(-1));
            Activity?.Finish();
        }
        catch (Exception e)
        {
            Crashes.TrackError(e);
            Toast.MakeText(RequireContext(), Resource.String.something_went_wrong_try_again_later, ToastLength.Short)
                ?.Show();
        }
        finally
        {
            MainThread.BeginInvokeOnMainThread(() => { _progressBar.Visibility = ViewStates.Gone; });
        }
    }
    
    /// <summary>
    /// Permanently deletes a trashed thread, or moves a normal one to the trash, then shows a toast
    /// and closes with RESULT_OK. It is started through Task.Run, so every view change is sent to
    /// the UI thread.
    /// </summary>
    private async Task DeleteThread()
    {
        var token = _viewCancellationTokenSource?.Token ?? CancellationToken.None;
        try
        {
            if (!ConnectivityHelper.Instance.IsConnected)
                return;
            MainThread.BeginInvokeOnMainThread(() => { _progressBar.Visibility = ViewStates.Visible; });
            if (_isTrashed)
            {
                await RunTaskWithErrorHandling(ViewModel.DeleteTrashedThread(), token, nameof(DeleteThread));
            }
            else
            {
                await RunTaskWithErrorHandling(ViewModel.TrashThread(), token, nameof(DeleteThread));
            }

            if (!IsFragmentActive(token))
                return;
            Activity?.RunOnUiThread(() =>
            {
                // The toast text follows the same trash flag that chose the operation above.
                var textKey = _isTrashed ? "conversation_deleted_full" : "thread_trashed";
                Toast.MakeText(RequireContext(), LocalizationHelper.GetLocalizedText(textKey), ToastLength.Short)?.Show();
                Activity?.SetResult((Result)(-1));
                Activity?.Finish();
            });
        }
        catch (OperationCanceledException)
        {
            return;
        }
        catch (Exception e)
        {
            Crashes.TrackError(e);
            if (!IsFragmentActive())
                return;
            Toast.MakeText(RequireContext(), Resource.String.something_went_wrong_try_again_later, ToastLength.Short)
                ?.Show();
        }
        finally
        {
            MainThread.BeginInvokeOnMainThread(() => { _progressBar.Visibility = ViewStates.Gone; });
        }
    }

    /// <summary>
    /// Restores a trashed thread, then shows a toast and closes with RESULT_OK. It does nothing for
    /// threads outside the trash or while offline, and it runs off the UI thread like the other
    /// thread actions.
    /// </summary>
    private async Task RestoreThread()
    {
        var token = _viewCancellationTokenSource?.Token ?? CancellationToken.None;
        try
        {
            if (!_isTrashed)
                return;
            if (!ConnectivityHelper.Instance.IsConnected)
                return;
            token = _viewCancellationTokenSource?.Token ?? CancellationToken.None;
            MainThread.BeginInvokeOnMainThread(() => { _progressBar.Visibility = ViewStates.Visible; });

            await RunTaskWithErrorHandling(ViewModel.RecoverTrashedThread(), default, nameof(RestoreThread));
            if (token.IsCancellationRequested) return;

            Activity?.RunOnUiThread(() =>
            {
                if (!IsFragmentActive(token))
                    return;
                Toast.MakeText(RequireContext(), LocalizationHelper.GetLocalizedText("thread_recovered"), ToastLength.Short)?.Show();
                Activity?.SetResult((Result)(-1));
                Activity?.Finish();
            });
        }
        catch (OperationCanceledException)
        {
            return;
        }
        catch (Exception e)
        {
            Crashes.TrackError(e);
            if (!IsFragmentActive())
                return;
            Toast.MakeText(RequireContext(), Resource.String.something_went_wrong_try_again_later, ToastLength.Short)
                ?.Show();
        }
        finally
        {
            MainThread.BeginInvokeOnMainThread(() => { _progressBar.Visibility = ViewStates.Gone; });
        }
    }

    /// <summary>
    /// Cancels the thread when the view model allows it and the device is online, then shows a
    /// toast and closes with RESULT_OK. The token is passed to the view model call so a pause can
    /// stop it.
    /// </summary>
    private async Task CancelThread()
    {
        var token = _viewCancellationTokenSource?.Token ?? CancellationToken.None;
        try
        {
            if (!ViewModel.CanCancelThread)
                return;
            if (!ConnectivityHelper.Instance.IsConnected)
                return;
            token = _viewCancellationTokenSource?.Token ?? CancellationToken.None;
            MainThread.BeginInvokeOnMainThread(() => { _progressBar.Visibility = ViewStates.Visible; });
            await RunTaskWithErrorHandling(ViewModel.CancelThread(token), token, nameof(CancelThread));
            if (token.IsCancellationRequested) return;
            Activity?.RunOnUiThread(() =>
            {
                if (!IsFragmentActive(token))
                    return;
                Toast.MakeText(RequireContext(), LocalizationHelper.GetLocalizedText("thread_cancelled"),
                        ToastLength.Short)
                    ?.Show();
                Activity?.SetResult((Result)(-1));
                Activity?.Finish();
            });
        }
        catch (OperationCanceledException)
        {
            return;
        }
        catch (Exception e)
        {
            Crashes.TrackError(e);
            if (!IsFragmentActive())
                return;
            Toast.MakeText(RequireContext(), Resource.String.something_went_wrong_try_again_later, ToastLength.Short)
                ?.Show();
        }
        finally
        {
            MainThread.BeginInvokeOnMainThread(() => { _progressBar.Visibility = ViewStates.Gone; });
        }
    }
}
