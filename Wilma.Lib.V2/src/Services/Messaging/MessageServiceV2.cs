using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Contracts.Messaging;
using Wilma.Lib.V2.DataSources.Json.Messaging;
using Wilma.Lib.V2.Helpers.Mappers.Messaging.MessageThreadDiscussionModel;
using Wilma.Lib.V2.Helpers.Mappers.Messaging.MessageThreadModel;
using Wilma.Lib.V2.Helpers.Mappers.Messaging.Recipient;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Messaging.V2;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Lib.V2.Services.Contracts.Messaging;

namespace Wilma.Lib.V2.Services.Messaging;

/// <summary>
/// Every cached read is keyed per user. Mutating operations that change folder membership clear the
/// cached folder lists and the unread count, so the next read goes back to the server.
/// </summary>
public class MessageServiceV2 : IMessageServiceV2
{
    private readonly IGenericCache<MessageUserInfoModel> _messageUserInfoCache;
    private readonly IMessageDataSourceV2 _messageDataSource;
    private readonly IRestClientProvider _restClientProvider;
    private readonly IGenericCache<int> _unreadCountCache;
    private readonly IGenericCache<MessageThreadDiscussionModel> _messageThreadCache;
    private readonly IGenericCache<MessageThreadEntryModel> _messageViewCache;
    private readonly IGenericCache<CursorPagedResult<MessageThreadModel>> _messageListCursorCache;

    /// <summary>
    /// Generates a cache for the unread messages count for a user.
    /// </summary>
    /// <returns>Unread count cache key</returns>
    private static string UnreadCountCacheKey(UserModel user)
    {
        // Every cache key includes the user id, so accounts that share a cache never read each
        // other's entries.
        return "UnreadCount-" + user.Id;
    }

    /// <summary>
    /// Generates a cache key for the message thread.
    /// </summary>
    /// <param name="user">Current User</param>
    /// <param name="threadId">Message thread Id</param>
    /// <returns>cache key</returns>
    private static string MessageThreadCacheKey(UserModel user, long threadId)
    {
        return $"MessageThread-{user.Id}-{threadId}";
    }

    /// <summary>
    /// Generates a cache key for the message user info.
    /// </summary>
    /// <param name="user">Current User</param>
    /// <returns>cache key</returns>
    private string MessageUserCacheKey(UserModel user)
    {
        return "MessagUser-" + user.Id;
    }

    /// <summary>
    /// Generates a cache key for the message thread entry.
    /// </summary>
    /// <param name="user">Current User</param>
    /// <param name="threadId">Message thread Id</param>
    /// <param name="messageId">Message Id</param>
    /// <returns>cache key</returns>
    private string MessageEntryCacheKey(UserModel user, long threadId, long messageId)
    {
        return $"chat-user-{user.Id}-{threadId}-{messageId}";
    }

    /// <summary>
    /// Generates a cache for the draft messages count for a user.
    /// </summary>
    private static string DraftCountCacheKey(UserModel user)
    {
        return "DraftCount-" + user.Id;
    }

    /// <summary>
    /// Generates a cache key for the draft message thread.
    /// </summary>
    private static string DraftMessageThreadCacheKey(UserModel user, long threadId)
    {
        return $"DraftMessageThread-{user.Id}-{threadId}";
    }

    /// <summary>
    /// Generates a cache key for the draft message thread entry.
    /// </summary>
    private string DraftMessageEntryCacheKey(UserModel user, long threadId, long messageId)
    {
        // This key uses its own prefix so draft entries never collide with the chat-user keys used
        // for regular thread entries in the same cache.
        return $"draft-user-{user.Id}-{threadId}-{messageId}";
    }

    /// <summary>
    /// Minimum time area between repeated fresh API calls.
    /// </summary>
    private readonly TimeSpan _throttlePeriod = TimeSpan.FromSeconds(10);

    /// <summary>
    /// All caches are injected separately, but the unread count and the draft count share the
    /// single int cache.
    /// </summary>
    public MessageServiceV2(IMessageDataSourceV2 messageDataSource, IRestClientProvider restClientProvider,
        IGenericCache<int> unreadCountCache, IGenericCache<MessageThreadDiscussionModel> messageThreadCache,
        IGenericCache<MessageUserInfoModel> messageUserInfoCache,
        IGenericCache<MessageThreadEntryModel> messageViewCache,
        IGenericCache<CursorPagedResult<MessageThreadModel>> messageListCursorCache)
    {
        _messageUserInfoCache = messageUserInfoCache;
        _messageDataSource = messageDataSource;
        _restClientProvider = restClientProvider;
        _unreadCountCache = unreadCountCache;
        _messageThreadCache = messageThreadCache;
        _messageViewCache = messageViewCache;
        _messageListCursorCache = messageListCursorCache;
    }

    /// <summary>
    /// Returns the last message thread unread count from cache. If nothing in the cache, then returns 0.
    /// </summary>
    /// <returns>Unread messages count</returns>
    public async Task<int> GetDiscussionUnreadCountFromCache(UserModel user)
    {
        var cacheKey = UnreadCountCacheKey(user);
        return await _unreadCountCache.Get(cacheKey);
    }

    /// <summary>
    /// Fetch unread counts from API.
    /// </summary>
    public async Task<int> GetDiscussionUnreadCountAsync(UserModel user)
    {
        var cacheKey = UnreadCountCacheKey(user);

        // Inside the throttle window the cached count is returned without any API call. If that
        // value has been cleared it comes back from Get, which is not guaranteed to be the latest
        // count.
        if (await ShouldRateLimit(_unreadCountCache, cacheKey))
        {
            return await _unreadCountCache.Get(cacheKey);
        }

        var restClient = _restClientProvider.GetSessionRestClient(user);

        var totalUnreadCount = await _messageDataSource.GetDiscussionThreadsUnreadAsync(restClient, user);
        await _unreadCountCache.Insert(cacheKey, totalUnreadCount);

        return totalUnreadCount;
    }

    /// <summary>
    /// Returns a message thread model with information from cache.
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="threadId">Message thread Id</param>
    /// <param name="skipCache">Not used.</param>
    /// <returns>Thread as message view</returns>
    public async Task<MessageThreadDiscussionModel> GetMessageThreadByIdFromCache(UserModel user, long threadId, bool skipCache = false)
    {
        var cacheKey = MessageThreadCacheKey(user, threadId);
        return await _messageThreadCache.Get(cacheKey);
    }

    /// <summary>
    /// Returns a message thread model.
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="threadId">Message thread Id</param>
    /// <param name="skipCache">If true, always fetches fresh data from the API.</param>
    /// <returns>Thread as message view</returns>
    public async Task<MessageThreadDiscussionModel> GetMessageThreadById(UserModel user, long threadId, bool skipCache = false)
    {
        var cacheKey = MessageThreadCacheKey(user, threadId);
        if (!skipCache)
        {
            // With skipCache set, the throttle check is skipped and a fresh fetch always follows,
            // and the result is still cached.
            if (await ShouldRateLimit(_messageThreadCache, cacheKey))
            {
                return await _messageThreadCache.Get(cacheKey);
            }
        }

        var restClient = _restClientProvider.GetSessionRestClient(user);
        var messageThreadJson = await _messageDataSource.GetDiscussionThreadById(restClient, user, threadId);
        var returnValue = MessagingJsonMappers.Map(messageThreadJson);

        await _messageThreadCache.Insert(cacheKey, returnValue);

        return returnValue;
    }

    /// <summary>
    /// Returns a message userinfo.
    /// </summary>
    /// <param name="currentUser">Current user</param>
    /// <returns>Message userinfo</returns>
    public async Task<MessageUserInfoModel> GetMessageUserInfo(UserModel currentUser)
    {
        var cacheKey = MessageUserCacheKey(currentUser);

        // User info is refetched at most once every 10 seconds per user. Between fetches the
        // cached model is returned.
        if (await ShouldRateLimit(_messageUserInfoCache, cacheKey))
        {
            return await _messageUserInfoCache.Get(cacheKey);
        }

        var restClient = _restClientProvider.GetSessionRestClient(currentUser);
        var messageThreadJson = await _messageDataSource.GetUserInfo(restClient, currentUser);
        
        var returnValue = new MessageUserInfoModel
        {
            Id = messageThreadJson.Id,
            RoleType = messageThreadJson.RoleType,
            Label = messageThreadJson.Label,
            MayWriteTimedMessage = messageThreadJson.MayWriteTimedMessage,
            MaySendCalendarSlotsMessage = messageThreadJson.MaySendCalendarSlotsMessage
        };

        await _messageUserInfoCache.Insert(cacheKey, returnValue);

        return returnValue;
    }

    /// <summary>
    /// Returns a message userinfo from cache.
    /// </summary>
    /// <param name="currentUser">Current user</param>
    /// <returns>Message userinfo</returns>
    public async Task<MessageUserInfoModel> GetMessageUserInfoFromCache(UserModel currentUser)
    {
        var cacheKey = MessageUserCacheKey(currentUser);
        return await _messageUserInfoCache.Get(cacheKey);
    }

    /// <summary>
    /// Marks a message of a thread as read.
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="threadId">Message thread Id</param>
    /// <param name="messageId">Message Id</param>
    public async Task MarkMessageAsRead(UserModel user, long threadId, long messageId)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        await _messageDataSource.PostMarkDiscussionThreadAsRead(restClient, user, threadId, messageId);
        // Folder lists and the unread count are invalidated only after the server call returns. If
        // the call throws, the caches keep their current state.
        await CleanCaches(user);
    }

    public async Task MarkThreadUnread(UserModel user, long threadId)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        // Passing a null message id to the mark-as-read call is how the thread is marked unread
        // here. Afterwards every folder list and the unread count are invalidated, because the
        // unread state shows in both.
        await _messageDataSource.PostMarkDiscussionThreadAsRead(restClient, user, threadId, null);
        await CleanCaches(user);
    }

    /// <summary>
    /// Reply to a message thread.
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="threadId">Message thread to reply to</param>
    /// <param name="message">Message to be replied</param>
    /// <returns>Updated message thread</returns>
    public async Task<MessageThreadDiscussionModel> ReplyToMessageThread(UserModel user, long threadId, string message)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        var result = await _messageDataSource.PostReplyToDiscussionThread(restClient, user, threadId, message);
        // Clearing the stamp, and not the value, means the next GetMessageThreadById fetches fresh
        // data, while the FromCache variant can still show the old thread in the meantime.
        await _messageThreadCache.ClearCustomCreatedAt(MessageThreadCacheKey(user, threadId));
        return result.Map();
    }

    /// <summary>
    /// Search reply recipient
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="searchFilter">Search filter</param>
    /// <param name="ctx">Cancellation token</param>
    /// <returns>Thread recipients who match the search filter</returns>
    public async Task<List<RecipientModel>> SearchRecipient(UserModel user, string searchFilter, CancellationToken ctx)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        var recipientsJson = await _messageDataSource.GetRecipientsSearch(restClient, user, searchFilter, ctx);
        return recipientsJson.AllRecords.Select(v => v.Map()).ToList();
    }

    /// <summary>
    /// Add more recipients to a message thread.
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="threadId">Message thread Id</param>
    /// <param name="recipientIds">recipients Id</param>
    /// <returns>Updated message thread</returns>
    public async Task<MessageThreadDiscussionModel> PatchDiscussionThread(UserModel user, long threadId, List<string> recipientIds)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        var payload = new DiscussionThreadPatchPayload();
        // A null or empty list leaves RecipientGUIDs unset in the patch payload instead of sending
        // an empty list. Duplicate ids are dropped before sending.
        if (recipientIds != null && recipientIds.Count > 0)
        {
            payload.RecipientGUIDs = recipientIds.Distinct().ToList();
        }

        var result = await _messageDataSource.PatchDiscussionThread(restClient, user, threadId, payload);
        return result.Map();
    }

    /// <summary>
    /// Cancel Message thread.
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="threadId">Message thread Id</param>
    /// <returns>Updated message thread</returns>
    public async Task<MessageThreadDiscussionModel> CancelDiscussionThread(UserModel user, long threadId)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        var payload = new DiscussionThreadPatchPayload
        {
            ThreadStatus = ThreadStatus.Cancelled
        };

        var result = await _messageDataSource.PatchDiscussionThread(restClient, user, threadId, payload);
        return result.Map();
    }

    /// <summary>
    /// Creates a new discussion thread
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="createMessageThreadModel">Thread to create</param>
    /// <returns>Updated message thread</returns>
    public async Task<MessageThreadDiscussionModel> CreateDiscussionThread(UserModel user, CreateMessageThreadModel createMessageThreadModel)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);

        // Message and RecipientGUIDs are dereferenced without null checks, so a null value throws
        // NullReferenceException instead of ArgumentException. An empty message or an empty
        // recipient list is rejected before any request is made.
        if (createMessageThreadModel.Message.Length < 1)
        {
            throw new ArgumentException("Message cannot be empty", "Message");
        }
        if (createMessageThreadModel.RecipientGUIDs.Count == 0)
        {
            throw new ArgumentException("Recipients cannot be empty", "Message");
        }

        DiscussionThreadPayload payload = new DiscussionThreadPayload()
        {

            Title = createMessageThreadModel.Title,
            Message = createMessageThreadModel.Message,
            SeeNames = createMessageThreadModel.SeeNames,
            SeeResponses = createMessageThreadModel.SeeResponses
        };
        // Duplicate recipient ids are removed so each recipient is sent once.
        payload.RecipientGUIDs = createMessageThreadModel.RecipientGUIDs.Distinct().ToList();

        var newMessageThread = await _messageDataSource.PostCreateDiscussionThread(restClient, user, payload);
        return newMessageThread.Map();
    }
    
    /// <summary>
    /// Reply to a message thread with a new message.
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="threadId">Reply to message thread id</param>
    /// <param name="messageId">Reply to message  id</param>
    /// <param name="message">Message to reply</param>
    /// <returns>Updated message thread</returns>
    public async Task<MessageThreadDiscussionModel> ReplyToMessageWithNewThread(UserModel user, long threadId, long messageId, string message)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        var payload = new DiscussionThreadReplyPayload
        {
            MessageIdToReplyTo = messageId,
            OriginalThreadId = threadId,
            ReplyMessage = message
        };

        var result = await _messageDataSource.PostReplyDiscussionThreadAsNewMessage(restClient, user, payload);
        return result.Map();
    }

    /// <summary>
    /// Returns a message thread entry.
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="threadId">Message thread Id</param>
    /// <param name="messageId">Message Id</param>
    /// <param name="token">Cancellation token</param>
    /// <returns>Thread as message view</returns>
    public async Task<MessageThreadEntryModel> GetMessageThreadEntryById(UserModel user, long threadId, long messageId, CancellationToken token)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        var messageThreadJson = await _messageDataSource.FetchThreadMessages(restClient, user, threadId,
            new[] { messageId }, token);

        // fetch the only message that is present
        var messageThreadEntry = messageThreadJson.Messages.Map().FirstOrDefault();
        await _messageViewCache.Insert(MessageEntryCacheKey(user, threadId, messageId), messageThreadEntry);
        return messageThreadEntry;
    }
    
    /// <summary>
    /// Returns a message thread entry from cache.
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="threadId">Message thread Id</param>
    /// <param name="messageId">Message Id</param>
    /// <returns>Thread as message view</returns>
    public async Task<MessageThreadEntryModel> GetMessageThreadEntryFromCache(UserModel user, long threadId, long messageId)
    {
        return await _messageViewCache.Get(MessageEntryCacheKey(user, threadId, messageId));
    }

    /// <summary>
    /// Returns the number of drafts a user has.
    /// </summary>
    public async Task<int> GetDraftDiscussionThreadsCountAsync(UserModel user)
    {
        var cacheKey = DraftCountCacheKey(user);

        // The draft count is kept in the same int cache as the unread count. It is kept apart only
        // by its key prefix, so both keys must stay distinct.
        if (await ShouldRateLimit(_unreadCountCache, cacheKey))
        {
            return await _unreadCountCache.Get(cacheKey);
        }

        var restClient = _restClientProvider.GetSessionRestClient(user);
        var draftCount = await _messageDataSource.GetDraftDiscussionThreadsCountAsync(restClient, user);
        await _unreadCountCache.Insert(cacheKey, draftCount);

        return draftCount;
    }

    /// <summary>
    /// Returns a draft message thread with information from cache.
    /// </summary>
    public async Task<MessageThreadDiscussionModel> GetDraftDiscussionThreadById(UserModel user,
        long threadId, bool skipCache = false)
    {
        var cacheKey = DraftMessageThreadCacheKey(user, threadId);
        if (!skipCache)
        {
            // Draft threads share the thread cache with regular threads and are kept apart only by
            // the DraftMessageThread key prefix. The fetch below calls the same endpoint as
            // GetMessageThreadById.
            if (await ShouldRateLimit(_messageThreadCache, cacheKey))
            {
                return await _messageThreadCache.Get(cacheKey);
            }
        }

        var restClient = _restClientProvider.GetSessionRestClient(user);
        var messageThreadJson = await _messageDataSource.GetDiscussionThreadById(restClient, user, threadId);
        var returnValue = MessagingJsonMappers.Map(messageThreadJson);

        await _messageThreadCache.Insert(cacheKey, returnValue);

        return returnValue;
    }

    /// <summary>
    /// Creates a new draft discussion thread.
    /// </summary>
    public async Task<DraftView> CreateDraftDiscussionThread(UserModel user, CreateMessageThreadModel messageThreadModel)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        var payload = new DiscussionThreadDraftPayload
        {
            RecipientGuids = messageThreadModel.RecipientGUIDs,
            Title = messageThreadModel.Title,
            Message = messageThreadModel.Message,
            SeeNames = messageThreadModel.SeeNames,
            SeeResponses = messageThreadModel.SeeResponses
        };

        // Creating or updating a draft does not clear any cache, so cached draft lists and draft
        // counts stay as they were until the throttle window passes. Recipient ids are sent as
        // given, without removing duplicates.
        return await _messageDataSource.PostCreateDraftDiscussionThread(restClient, user, payload);
    }

    /// <summary>
    /// Updates an existing draft discussion thread.
    /// </summary>
    public async Task<DraftView> UpdateDraftDiscussionThread(UserModel user, long threadId, CreateMessageThreadModel messageThreadModel)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        var payload = new DiscussionThreadDraftPayload
        {
            RecipientGuids = messageThreadModel.RecipientGUIDs,
            Title = messageThreadModel.Title,
            Message = messageThreadModel.Message,
            SeeNames = messageThreadModel.SeeNames,
            SeeResponses = messageThreadModel.SeeResponses
        };

        return await _messageDataSource.UpdateDraftDiscussionThread(restClient, user, threadId, payload);
    }

    /// <summary>
    /// Sends a draft discussion thread (activates it).
    /// </summary>
    public async Task<MessageThreadDiscussionModel> SendDraftDiscussionThread(UserModel user, long threadId)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        var payload = new DiscussionThreadDraftPatchPayload
        {
            ThreadStatus = ThreadStatus.Active
        };

        var result = await _messageDataSource.SendDraftDiscussionThread(restClient, user, threadId, payload);
        // Sending a draft removes it from drafts/ and adds it to received/ on the
        // server. Drop every cached folder list so the new thread appears next time.
        await CleanCaches(user);
        return result.Map();
    }

    /// <summary>
    /// Deletes a draft discussion thread.
    /// </summary>
    public async Task DeleteDraftDiscussionThread(UserModel user, long threadId)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        await _messageDataSource.DeleteDraftDiscussionThread(restClient, user, threadId);
        // A deleted draft must also disappear from its cached "draft" folder list.
        await CleanCaches(user);
    }

    /// <summary>
    /// Returns a draft message thread entry.
    /// </summary>
    public async Task<MessageThreadEntryModel> GetDraftMessageThreadEntryById(UserModel user, long threadId, long messageId, CancellationToken token)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        var messageThreadJson = await _messageDataSource.FetchDraftThreadMessages(restClient, user, threadId, new[] { messageId }, token);

        var messageThreadEntry = messageThreadJson.Messages.Map().FirstOrDefault();
        // Drafts have their own key scheme so a cached draft entry can't be mistaken
        // for a regular thread entry that lives under a different API endpoint.
        await _messageViewCache.Insert(DraftMessageEntryCacheKey(user, threadId, messageId), messageThreadEntry);
        return messageThreadEntry;
    }

    /// <summary>
    /// Returns a draft message thread entry from cache.
    /// </summary>
    public async Task<MessageThreadEntryModel> GetDraftMessageThreadEntryFromCache(UserModel user, long threadId, long messageId)
    {
        return await _messageViewCache.Get(DraftMessageEntryCacheKey(user, threadId, messageId));
    }

    /// <summary>
    /// Returns the read status of a message: participants who have opened and not opened it.
    /// Always fetches fresh data.
    /// </summary>
    /// <param name="pageNumber">Page to load (1-based); 0 or negative means server default.</param>
    /// <param name="pageSize">Page size; 0 or negative means server default.</param>
    public async Task<PagedMessageOpenedStateItemModelResult> GetMessageReadStatus(UserModel user, long threadId, long messageId, int pageNumber = 0, int pageSize = 0)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        var response = await _messageDataSource.GetMessageReadStatus(restClient, user, threadId, messageId, pageNumber, pageSize);

        var openedList = new List<MessageOpenedStateItemModel>();
        var notOpenedList = new List<MessageOpenedStateItemModel>();

        // Either recipient list may be missing in the response; a missing list becomes an empty
        // list, never null. PaginationData, however, is read below without a null check.
        if (response.RecipientsWhoHaveOpened != null)
        {
            foreach (var r in response.RecipientsWhoHaveOpened)
            {
                openedList.Add(new MessageOpenedStateItemModel
                {
                    Name = r.Firstname + " " + r.Lastname,
                    NameAbbreviation = r.NameAbbreviation,
                    ClassCaption = r.ClassCaption,
                    ExtraInfo = r.ExtraInfo,
                    RoleType = r.RoleType
                });
            }
        }

        if (response.RecipientsWhoHaveNotOpened != null)
        {
            foreach (var r in response.RecipientsWhoHaveNotOpened)
            {
                notOpenedList.Add(new MessageOpenedStateItemModel
                {
                    Name = r.Firstname + " " + r.Lastname,
                    NameAbbreviation = r.NameAbbreviation,
                    ClassCaption = r.ClassCaption,
                    ExtraInfo = r.ExtraInfo,
                    RoleType = r.RoleType
                });
            }
        }

        return new PagedMessageOpenedStateItemModelResult
        {
            RecipientsWhoHaveOpened = openedList,
            RecipientsWhoHaveNotOpened = notOpenedList,
            TotalCount = response.PaginationData.TotalCount,
            CurrentPage = response.PaginationData.CurrentPage,
            PageSize = response.PaginationData.PageSize,
            TotalPages = response.PaginationData.TotalPages
        };
    }

    /// <summary>
    /// Cleans all discussion-related caches for the given user.
    /// Call this after any operation that changes message state (send, draft, delete, etc).
    /// </summary>
    private async Task CleanCaches(UserModel user)
    {
        // A null user is ignored so that cache cleanup never throws after the server call has
        // already succeeded.
        if (user == null) return;

        // Clear paginated list caches for all folders
        await _messageListCursorCache.ClearCustomCreatedAt(MessageListCursorCacheKey(user, "draft", 25));
        // Keys include the limit, so only the first pages cached with limit 25 are invalidated
        // here. A list cached with any other limit keeps serving its old first page until its own
        // throttle window runs out.
        await _messageListCursorCache.ClearCustomCreatedAt(MessageListCursorCacheKey(user, "received", 25));
        await _messageListCursorCache.ClearCustomCreatedAt(MessageListCursorCacheKey(user, "sent", 25));
        await _messageListCursorCache.ClearCustomCreatedAt(MessageListCursorCacheKey(user, "trash", 25));

        // Clear unread counter cache
        await _unreadCountCache.ClearCustomCreatedAt(UnreadCountCacheKey(user));
    }

    /// <summary>
    /// Check if api call should be made to fetch fresh value or if last call was within throttling period and
    /// there is cache value to display instead.
    /// </summary>
    /// <param name="cache">Cache to check</param>
    /// <param name="cacheKey">Cache key</param>
    /// <returns>true if data should be fetched from cache</returns>
    private async Task<bool> ShouldRateLimit(IGenericCache cache, string cacheKey)
    {
        // Returns false, meaning fetch fresh, when nothing was ever stored under the key or its
        // stamp was cleared. A call is throttled only while the stored stamp is younger than the
        // throttle period. Example: stored 4 seconds ago gives 4 < 10, so the cached value is
        // served and the API is not called.
        var savedAt = await cache.GetCustomCreatedAt(cacheKey);
        if (savedAt == null)
        {
            return false;
        }

        // The stamp is compared against UtcNow, so it has to be a UTC time; a local-time stamp
        // would shift the window by the zone offset. A stamp in the future gives a negative gap,
        // which also counts as throttled.
        var timePassed = (DateTime.UtcNow - savedAt.Value).TotalSeconds;
        return timePassed < _throttlePeriod.TotalSeconds;
    }

    /// <summary>
    /// Deletes a trashed discussion thread
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="threadId">ID of the thread to delete</param>
    /// <returns>Task representing the asynchronous operation</returns>
    /// <exception cref="ArgumentException">Thrown when parameters are invalid</exception>
    /// <exception cref="ApiException">Thrown when API call fails</exception>
    public async Task DeleteTrashedThread(UserModel user, long threadId)
    {
        // Ids of zero or less are rejected before any request, and the caches are left untouched.
        if (threadId <= 0)
            throw new ArgumentException("Thread ID must be greater than zero", nameof(threadId));

        await _messageDataSource.DeleteTrashedThread(_restClientProvider.GetSessionRestClient(user), user, threadId);
        await CleanCaches(user);
    }

    /// <summary>
    /// Trashes a discussion thread for the current user
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="threadId">ID of the thread to trash</param>
    /// <returns>Task representing the asynchronous operation</returns>
    /// <exception cref="ArgumentException">Thrown when parameters are invalid</exception>
    /// <exception cref="ApiException">Thrown when API call fails</exception>
    public async Task TrashDiscussionThread(UserModel user, long threadId)
    {
        if (threadId <= 0)
            throw new ArgumentException("Thread ID must be greater than zero", nameof(threadId));
        
        await _messageDataSource.TrashDiscussionThread(_restClientProvider.GetSessionRestClient(user), user, threadId);
        await CleanCaches(user);
    }

    /// <summary>
    /// Recovers a discussion thread from trash folder back to received folder
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="threadId">ID of the thread to be recovered</param>
    /// <returns>Task representing the asynchronous operation</returns>
    /// <exception cref="ArgumentException">Thrown when parameters are invalid</exception>
    /// <exception cref="ApiException">Thrown when API call fails</exception>
    public async Task<RecoveredDiscussionThreadModel> RecoverTrashedDiscussionThread(UserModel user, long threadId)
    {
        if (threadId <= 0)
            throw new ArgumentException("Thread ID must be greater than zero", nameof(threadId));

        // Recovering moves the thread between folders, so every cached folder list and the unread
        // count are invalidated.
        var result = await _messageDataSource.RecoverTrashedDiscussionThread(_restClientProvider.GetSessionRestClient(user), user, threadId);
        await CleanCaches(user);
        return result.Map();
    }

    /// <summary>
    /// Generates a cache key for a cursor-paginated message list.
    /// </summary>
    private static string MessageListCursorCacheKey(UserModel user, string folder, int limit)
    {
        // The limit is part of the key, so the same folder at limits 25 and 50 is cached
        // separately. The initial suffix marks the entry as the first page only.
        return $"MessageListCursor-{user.Id}-{folder}-{limit}-initial";
    }

    /// <summary>
    /// Searches through all message threads using cursor-based pagination.
    /// This method ignores throttling and cache and always searches for messages in the API.
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="searchTerm">Search term</param>
    /// <param name="folder">Folder to search in</param>
    /// <param name="limit">Page size</param>
    /// <param name="cursor">Cursor from previous response (null for first page)</param>
    /// <param name="fromTimeStamp">Fetch data from the specified timestamp. This parameter is mainly used for search requests (optional)</param>
    /// <returns>Cursor paginated result</returns>
    public async Task<CursorPagedResult<MessageThreadModel>> SearchMessageListCursor(UserModel user, string searchTerm, string folder = "received", int limit = 25, string cursor = null, long? fromTimeStamp = null)
    {
        // A blank or whitespace term returns an empty result without any API call, and nothing is
        // cached.
        if (string.IsNullOrWhiteSpace(searchTerm))
        {
            return new CursorPagedResult<MessageThreadModel>();
        }

        var restClient = _restClientProvider.GetSessionRestClient(user);

        var response = await _messageDataSource.GetDiscussionThreadsFromFolderCursorAsync(restClient, user, folder, limit, cursor, searchTerm, fromTimeStamp);
        var messageList = response.DiscussionThreads.Map();

        var returnValue = new CursorPagedResult<MessageThreadModel>
        {
            Items = messageList,
            NextCursor = ExtractCursorFromUrl(response.Links?.Next),
            Links = new LinksModel
            {
                First = response.Links?.First,
                Last = response.Links?.Last,
                Next = response.Links?.Next,
                Self = response.Links?.Self
            },
            Folder = folder,
            Limit = limit,
            FoundInFolder = response.FoundInFolder
        };

        return returnValue;
    }

    /// <summary>
    /// Returns a cursor-paginated message list from a specific folder.
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="folder">Folder to load: "received", "sent", "draft", or "trash"</param>
    /// <param name="limit">Page size (1-100)</param>
    /// <param name="cursor">Cursor from previous response (null for first page)</param>
    /// <param name="fromTimeStamp">Fetch data from the specified timestamp. This parameter is mainly used for search requests (optional)</param>
    /// <returns>Cursor paginated result</returns>
    public async Task<CursorPagedResult<MessageThreadModel>> GetMessageListCursor(UserModel user, string folder = "received", int limit = 25, string cursor = null, long? fromTimeStamp = null)
    {
        // Only a first-page request, with no cursor, can be served from cache or stored. Cursor
        // pages always go to the API, because a cursor points into a server-side position that a
        // cached copy could not follow.
        if (string.IsNullOrEmpty(cursor))
        {
            var cacheKey = MessageListCursorCacheKey(user, folder, limit);
            if (await ShouldRateLimit(_messageListCursorCache, cacheKey))
            {
                var cached = await _messageListCursorCache.Get(cacheKey);
                // Even inside the throttle window a null cache hit falls through to the API, so a
                // cleared entry never comes back as null to the caller.
                if (cached != null)
                {
                    return cached;
                }
            }
        }

        // Fetch from API
        var restClient = _restClientProvider.GetSessionRestClient(user);
        // An empty search term is passed so the folder list is unfiltered; SearchMessageListCursor
        // reuses the same endpoint with a term.
        var response = await _messageDataSource.GetDiscussionThreadsFromFolderCursorAsync(restClient, user, folder, limit, cursor, string.Empty, fromTimeStamp);
        var messageList = response.DiscussionThreads.Map();

        var returnValue = new CursorPagedResult<MessageThreadModel>
        {
            Items = messageList,
            NextCursor = ExtractCursorFromUrl(response.Links?.Next),
            Links = new LinksModel
            {
                First = response.Links?.First,
                Last = response.Links?.Last,
                Next = response.Links?.Next,
                Self = response.Links?.Self
            },
            Folder = folder,
            Limit = limit
        };

        // Cache only the initial page (no cursor provided)
        if (string.IsNullOrEmpty(cursor))
        {
            await _messageListCursorCache.Insert(MessageListCursorCacheKey(user, folder, limit), returnValue);
        }

        return returnValue;
    }

    /// <summary>
    /// Returns a cached cursor-paginated message list from a specific folder.
    /// Returns an empty result if nothing is cached.
    /// </summary>
    /// <param name="user">Current user</param>
    /// <param name="folder">Folder to load: "received", "sent", "draft", or "trash"</param>
    /// <param name="limit">Page size (1-100)</param>
    /// <returns>Cursor paginated result from cache or empty</returns>
    public async Task<CursorPagedResult<MessageThreadModel>> GetMessageListCursorFromCache(UserModel user, string folder = "received", int limit = 25)
    {
        var cacheKey = MessageListCursorCacheKey(user, folder, limit);
        var cached = await _messageListCursorCache.Get(cacheKey);
        return cached ?? new CursorPagedResult<MessageThreadModel>();
    }

    /// <summary>
    /// Extracts cursor value from a next link URL.
    /// </summary>
    /// <param name="url">Next link URL</param>
    /// <returns>Cursor value or null</returns>
    private static string ExtractCursorFromUrl(string url)
    {
        if (string.IsNullOrEmpty(url))
            return null;

        try
        {
            // A relative or malformed next link makes the Uri constructor throw; it is caught
            // below and treated as having no next page. A link without a cursor parameter also
            // gives null, because the indexer returns null for a missing key.
            var uri = new Uri(url);
            var queryParams = System.Web.HttpUtility.ParseQueryString(uri.Query);
            return queryParams["cursor"];
        }
        catch
        {
            return null;
        }
    }
}
