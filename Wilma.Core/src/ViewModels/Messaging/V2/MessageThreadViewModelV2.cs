/*
 * Holds the state of one discussion thread and the commands that can be run on it. Initialize or
 * InitializeFromCache sets the thread id, loads the user's messaging role id, then loads the
 * thread. Every load, and each command that gets a thread back from the server, passes through
 * RefreshThreadData, which copies the title, permissions, participants, read position and ordered
 * message id list into properties. Remote calls go through the session service's relogin wrapper
 * and act as the role currently selected in the session. Message ids are paged:
 * GetInitialMessageIdList picks the first window, and GetChatItems or GetChatItemsFromCache turns
 * single ids into MessageItem objects.
 */
using System.Diagnostics.CodeAnalysis;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts.Messaging.V2;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.DataSources.Json.Messaging;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Messaging.V2;
using Wilma.Lib.V2.Services.Contracts.Messaging;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Core.ViewModels.Messaging.V2;

public class MessageThreadViewModelV2 : IMessageThreadViewModelV2
{
    private readonly IMessageServiceV2 _messageServiceV2;
    private readonly ISessionService _sessionService;

    /// <summary>
    /// Set by the user-info load. It is used to move the user's own entry to the front of
    /// Recipients and to match the user as a message author.
    /// </summary>
    public string? MessagingRoleId { get; internal set; }
    /// <summary>
    /// Window size for GetInitialMessageIdList; nothing in this class changes it from 20.
    /// </summary>
    public int BatchSize { get; private set; } = 20;

    /// <summary>
    /// 0 means no thread is loaded, and most commands refuse to run in that state.
    /// </summary>
    private long _currentThreadId;

    public string Title { get; private set; }

    public List<AuthorModel> Recipients { get; private set; }

    /// <summary>
    /// Thread author from the last refresh; Sender is null until one happens.
    /// </summary>
    AuthorModel _sender;
    public string Sender => _sender?.Label;

    public int HiddenRecipientCount { get; private set; }
    public bool CanReplyToAll { get; private set; }
    public bool CanUserAddNewRecipients { get; private set; }
    public bool CanCancelThread { get; set; }
    public ThreadStatus ThreadStatus { get; set; }
    public DateTime MessageCreatedAt { get; private set; }

    /// <summary>
    /// Ordered ids of the thread's messages, replaced on every refresh and null before the first
    /// load.
    /// </summary>
    public List<long> MessageIdList { get; private set; }
    /// <summary>
    /// SetAsReadIfNeeded only sends a mark-read call for ids above this value.
    /// </summary>
    public long LastReadMessageId { get; private set; }

    /// <summary>
    /// Sends the complete new participant list (existing ids plus the new role guid) to the server.
    /// A recipient who is already present returns without any call. Errors, including the null
    /// check, are reported to crash tracking and then rethrown.
    /// </summary>
    public async Task AddParticipant(RecipientModel recipient)
    {
        try
        {
            if (recipient == null)
            {
                throw new ArgumentNullException(nameof(recipient));
            }

            // Reads Recipients, so this needs a prior refresh.
            var currentRecipients = Recipients.Select(x => x.Id).ToList();

            if (currentRecipients.Contains(recipient.RoleGuid))
            {
                return;
            }

            currentRecipients.Add(recipient.RoleGuid);
            var updatedThread = await _sessionService.ApiCallTryReloginIfRequiredAsync<MessageThreadDiscussionModel>(async () =>
                await _messageServiceV2.PatchDiscussionThread(_currentUser(), _currentThreadId, currentRecipients));
            // The patched thread returned by the server replaces the local state.
            await RefreshThreadData(updatedThread);
        }
        catch (Exception e)
        {
            Crashes.TrackError(e);
            throw;
        }
    }
    /// <summary>
    /// Both guards depend on the last refresh. Applying the returned thread updates CanCancelThread
    /// and ThreadStatus.
    /// </summary>
    public async Task CancelThread(CancellationToken cancellationToken = default)
    {
        if (_currentThreadId == 0)
            throw new InvalidOperationException(
                $"Cannot cancel a message thread without a thread id");

        if (!CanCancelThread)
            throw new InvalidOperationException("Cannot cancel the thread");

        var ret = await _sessionService.ApiCallTryReloginIfRequiredAsync(async () =>
            await _messageServiceV2.CancelDiscussionThread(_currentUser(),
                _currentThreadId));
        await RefreshThreadData(ret);
    }

    /// <summary>
    /// Only the server is changed; local properties are not refreshed afterwards.
    /// </summary>
    public async Task TrashThread()
    {
        if (_currentThreadId == 0)
            throw new InvalidOperationException("Cannot trash a message thread without a thread id");

        await _sessionService.ApiCallTryReloginIfRequiredAsync(async () => await _messageServiceV2.TrashDiscussionThread(_currentUser(), _currentThreadId));
    }
    public async Task<RecoveredDiscussionThreadModel> RecoverTrashedThread()
    {
        if (_currentThreadId == 0)
            throw new InvalidOperationException("Cannot trash a message thread without a thread id");

        return await _sessionService.ApiCallTryReloginIfRequiredAsync(async () => await _messageServiceV2.RecoverTrashedDiscussionThread(_currentUser(), _currentThreadId));
    }
    /// <summary>
    /// Takes an explicit id, so a thread can be recovered without being loaded first.
    /// </summary>
    public async Task<RecoveredDiscussionThreadModel> RecoverTrashedThread(long threadId)
    {
        if (threadId == 0)
            throw new InvalidOperationException("Cannot trash a message thread without a thread id");

        return await _sessionService.ApiCallTryReloginIfRequiredAsync(async () => await _messageServiceV2.RecoverTrashedDiscussionThread(_currentUser(), threadId));
    }

    public async Task DeleteTrashedThread()
    {
        if (_currentThreadId == 0)
            throw new InvalidOperationException(
                $"Cannot trash a message thread without a thread id");

        await _sessionService.ApiCallTryReloginIfRequiredAsync(async () => await _messageServiceV2.DeleteTrashedThread(_currentUser(), _currentThreadId));
    }

    /// <summary>
    /// Takes an explicit id, so no thread needs to be loaded.
    /// </summary>
    public async Task DeleteTrashedThread(long threadId)
    {
        if (threadId == 0)
            throw new InvalidOperationException(
                $"Cannot trash a message thread without a thread id");

        await _sessionService.ApiCallTryReloginIfRequiredAsync(async () => await _messageServiceV2.DeleteTrashedThread(_currentUser(), threadId));
    }

    /// <summary>
    /// Picks up to BatchSize ids around a focus message. The focus is the selected message if there
    /// is one, otherwise the last read message.
    /// </summary>
    public List<long> GetInitialMessageIdList()
    {
        if (LastReadMessageId > 0 || SelectedMessageId > 0)
        {
            long focusMessageId = 0;
                
            if (SelectedMessageId > 0)
                focusMessageId = SelectedMessageId;
            else if (LastReadMessageId > 0)
                focusMessageId = LastReadMessageId;

            var itemIndex = MessageIdList.IndexOf(focusMessageId);

            if (itemIndex == -1)
                return MessageIdList.Take(BatchSize).ToList();
            // Focus near the end returns the last BatchSize ids. Math.Max keeps the skip at 0 for
            // short lists: 12 ids with BatchSize 20 gives skip 0 and all 12 ids.
            if (itemIndex >= MessageIdList.Count - BatchSize)
            {
                var skipCount = Math.Max(0, MessageIdList.Count - BatchSize);
                return MessageIdList.Skip(skipCount).Take(BatchSize).ToList();
            }
            // Focus near the start would need a negative skip, so the window starts at index 0.
            if (itemIndex < BatchSize/2)
                return MessageIdList.Take(BatchSize).ToList();

            // Centres the window on the focus. For example, with 100 ids, BatchSize 20 and focus
            // at index 50, the skip is 40, so ids 40–59 are returned and the focus is tenth in the
            // window.
            var skipCount1 = itemIndex - (BatchSize/2);
            return MessageIdList.Skip(skipCount1).Take(BatchSize).ToList();

        }

        // With no focus, the first BatchSize ids are returned, or an empty list when no thread
        // list is loaded.
        return MessageIdList?.Take(BatchSize)?.ToList() ?? new List<long>();
    }

    private readonly Dictionary<long, MessageThreadEntryModel> _messageCache = new();

    public MessageThreadViewModelV2(IMessageServiceV2 messageServiceV2, ISessionService sessionService)
    {
        _messageServiceV2 = messageServiceV2;
       _sessionService = sessionService;
    }

    /// <summary>
    /// Same order as Initialize, but user info and thread come only from the message service cache,
    /// without the relogin wrapper. On a cache miss the thread properties stay unchanged, because
    /// RefreshThreadData ignores null.
    /// </summary>
    public async Task InitializeFromCache(long threadId)
    {
        if (threadId == 0)
        {
            throw new ArgumentNullException(nameof(threadId));
        }

        _messageCache.Clear();
        MessageIdList?.Clear();
        _currentThreadId = threadId;

        // User info must load first, because RefreshThreadData uses MessagingRoleId to reorder
        // recipients.
        await LoadMessageServiceUserInfoFromCache().ConfigureAwait(false);
        await LoadMessageThreadFromCache().ConfigureAwait(false);
    }

    public async Task Initialize(long threadId, CancellationToken cancellationToken = default)
    {
        if (threadId == 0)
        {
            throw new ArgumentNullException(nameof(threadId));
        }

        _messageCache.Clear();
        MessageIdList?.Clear();
        _currentThreadId = threadId;

        // Same ordering requirement as in InitializeFromCache.
        await LoadMessageServiceUserInfo(cancellationToken).ConfigureAwait(false);
        await LoadMessageThread(cancellationToken).ConfigureAwait(false);
    }

    private async Task LoadMessageServiceUserInfoFromCache()
    {
        var userInfoMessage = await _messageServiceV2.GetMessageUserInfoFromCache(_currentUser());

        // On a cache miss MessagingRoleId becomes null.
        MessagingRoleId = userInfoMessage?.Id;
    }

    private async Task LoadMessageThreadFromCache()
    {
        var messageThread = await _messageServiceV2.GetMessageThreadByIdFromCache(_currentUser(), _currentThreadId, false);

        await RefreshThreadData(messageThread);
    }

    private async Task LoadMessageServiceUserInfo(CancellationToken cancellationToken)
    {
        var userInfoMessage = await _sessionService.ApiCallTryReloginIfRequiredAsync(async () => await _messageServiceV2.GetMessageUserInfo(_currentUser()));

        MessagingRoleId = userInfoMessage.Id;
    }

    private async Task LoadMessageThread(CancellationToken cancellationToken = default)
    {
        var messageThread = await _sessionService.ApiCallTryReloginIfRequiredAsync(async () => await _messageServiceV2.GetMessageThreadById(_currentUser(), _currentThreadId, false));

        await RefreshThreadData(messageThread);
    }

    /// <summary>
    /// Needs reply permission from the last refresh, a loaded thread and non-empty text. The
    /// returned thread then replaces the local state, including MessageIdList.
    /// </summary>
    public async Task Reply(string replyMessage, CancellationToken cancellationToken = default)
    {
        if (!CanReplyToAll)
        {
            throw new InvalidOperationException("Cannot reply");
        }

        if (_currentThreadId == 0)
            throw new InvalidOperationException(
                $"Cannot reply to a message thread without a thread id");

        if (string.IsNullOrEmpty(replyMessage))
            throw new ArgumentNullException(nameof(replyMessage));

        var ret = await _sessionService.ApiCallTryReloginIfRequiredAsync(async () => await _messageServiceV2.ReplyToMessageThread(_currentUser(), _currentThreadId, replyMessage));
        await RefreshThreadData(ret);
    }

    /// <summary>
    /// Starts a new thread that replies to the selected message and returns the new thread's id.
    /// The current thread is not refreshed.
    /// </summary>
    public async Task<long> ReplyAsNewThread(string replyMessage, CancellationToken cancellationToken = default)
    {
        if (_currentThreadId == 0)
            throw new InvalidOperationException(
                $"Cannot reply to a message thread without a thread id");

        if (SelectedMessageId == 0)
            throw new InvalidOperationException(
                $"Cannot reply to a message thread without a selected message");

        if (string.IsNullOrEmpty(replyMessage))
            throw new ArgumentNullException(nameof(replyMessage));

        var ret = await _sessionService.ApiCallTryReloginIfRequiredAsync(async () => await _messageServiceV2.ReplyToMessageWithNewThread(_currentUser(), _currentThreadId, SelectedMessageId, replyMessage));

        // The selection is cleared without raising OnSelectionChanged.
        SelectedMessageId = 0;

        return ret.Id;
    }

    /// <summary>
    /// Only moves forward. With LastReadMessageId at 40, id 35 does nothing, while id 42 sends the
    /// call and then stores 42. If the call throws, the stored value does not change.
    /// </summary>
    public async Task SetAsReadIfNeeded(long messageId)
    {
        if (messageId > LastReadMessageId)
        {
            await _sessionService.ApiCallTryReloginIfRequiredAsync(async () => await _messageServiceV2.MarkMessageAsRead(_currentUser(), _currentThreadId, messageId));
            LastReadMessageId = messageId;
        }
    }

    /// <summary>
    /// Only the server changes; LastReadMessageId keeps its local value.
    /// </summary>
    public async Task MarkThreadAsUnread()
    {
        await _sessionService.ApiCallTryReloginIfRequiredAsync(async () => await _messageServiceV2.MarkThreadUnread(_currentUser(), _currentThreadId));
    }

    /// <summary>
    /// Returns true only for student users, and only when the author id is non-empty and equals
    /// their messaging role id.
    /// </summary>
    public bool IsMessageOpenedFeatureAvailableForMessage(string messageAuthorId)
    {
        if (_currentUser().UserType != UserLevel.Student)
            return false;

        return messageAuthorId != string.Empty && messageAuthorId == MessagingRoleId;
    }

    /// <summary>
    /// Applies a thread from the server or the cache. A null thread leaves all state untouched. It
    /// also resets the selection, without raising OnSelectionChanged.
    /// </summary>
    private async Task RefreshThreadData([MaybeNullWhen(true)] MessageThreadDiscussionModel messageThread)
    {
        if (messageThread == null)
        {
            return;
        }

        // Basic thread info
        Title = messageThread.Subject;
        HiddenRecipientCount = messageThread.HiddenRecipientsCount;
        CanReplyToAll = messageThread.CanReplyToAll;
        CanUserAddNewRecipients = messageThread.CanUserAddNewRecipients;
        CanCancelThread = messageThread.CanCancelThread;
        ThreadStatus = messageThread.ThreadStatus;
        _sender = messageThread.Author;
        // Recipients refers to the model's own list, so the removals and reordering below change
        // that list.
        Recipients = messageThread.Participants;
        LastReadMessageId = messageThread.LastReadMessageId;
        SelectedMessageId = 0;
        MessageCreatedAt = messageThread.SentAt;

        // Sort recipients
        var senderModel = Recipients.FirstOrDefault(x => x.Id == _sender.Id);
        if (senderModel != null)
            Recipients.Remove(senderModel);

        // Moves the user's own entry to the front. For example, participants [A, Me, B] with
        // author A become [Me, B].
        var messagingRoleModel = Recipients.FirstOrDefault(x => x.Id == MessagingRoleId);
        if (messagingRoleModel != null)
        {
            Recipients.Remove(messagingRoleModel);
            Recipients.Insert(0, messagingRoleModel);
        }

        // Update message list
        MessageIdList = messageThread.MessageIdList;
    }

    /// <summary>
    /// Returns matches that allow messaging and are not already in Recipients. A null or empty
    /// result gives an empty list. Cancellation is rethrown unchanged; other errors are written to
    /// the console first.
    /// </summary>
    public async Task<List<RecipientModel>> SearchForRecipient(string searchFilter, CancellationToken ctx)
    {
        try
        {
            var results = await _sessionService.ApiCallTryReloginIfRequiredAsync(async () =>
                await _messageServiceV2.SearchRecipient(_currentUser(), searchFilter, ctx));

            if (results == null || !results.Any())
            {
                return new List<RecipientModel>();
            }

            var existingRecipientIds = Recipients.Select(r => r.Id).ToHashSet();
            return results
                .Where(r => r.AllowSendingMessage == true && !existingRecipientIds.Contains(r.RoleGuid))
                .ToList();
        }
        catch (TaskCanceledException)
        {
            throw;
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
            throw;
        }
    }

    /// <summary>
    /// Read fresh on each call, so later calls act as whatever role the session has selected at
    /// that time.
    /// </summary>
    private UserModel _currentUser()
    {
        return _sessionService.SelectedUserRole;
    }
    
    /// <summary>
    /// Builds a MessageItem from the local cache only, reading the draft store or the regular store
    /// depending on ThreadStatus. Returns null on a miss.
    /// </summary>
    public async Task<MessageItem> GetChatItemsFromCache(long id, CancellationToken token)
    {
        MessageThreadEntryModel messageThreadItem = null;
        if (ThreadStatus == ThreadStatus.Draft)
        {
            var cacheThreadItem = await _messageServiceV2.GetDraftMessageThreadEntryFromCache(_currentUser(), _currentThreadId, id);
            if (cacheThreadItem == null)
                return null;

            messageThreadItem = cacheThreadItem;
        }
        else
        {
            var cacheThreadItem = await _messageServiceV2.GetMessageThreadEntryFromCache(_currentUser(), _currentThreadId, id);
            if (cacheThreadItem == null)
                return null;

            messageThreadItem = cacheThreadItem;
        }

        return new MessageItem(messageThreadItem.Id, 
                               messageThreadItem.Content, 
                               messageThreadItem.Author, 
                               messageThreadItem.AuthorId, 
                               messageThreadItem.SentAt, 
                               messageThreadItem.CanReplyToThisMessage, 
                               messageThreadItem.ContentType);
    }

    /// <summary>
    /// Same as GetChatItemsFromCache, but a cache miss falls back to a server fetch that receives
    /// the token.
    /// </summary>
    public async Task<MessageItem> GetChatItems(long id, CancellationToken token)
    {
        MessageThreadEntryModel messageThreadItem = null;
        if (ThreadStatus == ThreadStatus.Draft)
        {
            var cacheThreadItem = await _messageServiceV2.GetDraftMessageThreadEntryFromCache(_currentUser(), _currentThreadId, id);
            if (cacheThreadItem == null)
            {
                var thread = await _sessionService.ApiCallTryReloginIfRequiredAsync(async () => await _messageServiceV2.GetDraftMessageThreadEntryById(_currentUser(), _currentThreadId, id, token));
                cacheThreadItem = thread;
            }

            messageThreadItem = cacheThreadItem;
        }
        else
        {
            var cacheThreadItem = await _messageServiceV2.GetMessageThreadEntryFromCache(_currentUser(), _currentThreadId, id);
            if (cacheThreadItem == null)
            {
                var thread = await _sessionService.ApiCallTryReloginIfRequiredAsync(async () => await _messageServiceV2.GetMessageThreadEntryById(_currentUser(), _currentThreadId, id, token));
                cacheThreadItem = thread;
            }

            messageThreadItem = cacheThreadItem;
        }

        return new MessageItem(messageThreadItem.Id,
                               messageThreadItem.Content,
                               messageThreadItem.Author,
                               messageThreadItem.AuthorId,
                               messageThreadItem.SentAt,
                               messageThreadItem.CanReplyToThisMessage,
                               messageThreadItem.ContentType);
    }

    /// <summary>
    /// 0 means nothing is selected. Refreshes and ReplyAsNewThread also reset it to 0.
    /// </summary>
    public long SelectedMessageId { get; private set; }
    public event Action OnSelectionChanged;

    /// <summary>
    /// Works as a toggle: selecting 7 twice gives 0, and selecting 9 while 7 is selected switches
    /// to 9. Listeners are notified in every case.
    /// </summary>
    public void SelectMessage(long messageId)
    {
        SelectedMessageId = SelectedMessageId == messageId ? 0 : messageId;
        OnSelectionChanged?.Invoke();
    }

    /// <summary>
    /// Unlike the resets in refresh and ReplyAsNewThread, this one notifies listeners.
    /// </summary>
    public void ClearSelection()
    {
        SelectedMessageId = 0;
        OnSelectionChanged?.Invoke();
    }
}
