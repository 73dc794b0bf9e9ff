/*
 * Declares the asynchronous contract for messaging: cursor-paged thread lists and search, thread
 * and entry reads, replies, drafts, trash and recovery, read-status pages and recipient search.
 * Every method returns a Task and takes the acting UserModel first. Several reads also come as a
 * FromCache variant returning the same type.
 */
using Wilma.Lib.V2.DataSources.Json.Messaging;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Messaging.V2;

namespace Wilma.Lib.V2.Services.Contracts.Messaging;

public interface IMessageServiceV2 {
    // Konstanter
    public const int DEFAULT_PAGE_SIZE = 25;
    /// <summary>
    /// Interface constants can be read as IMessageServiceV2.MAX_MESSAGE_LENGTH without any
    /// instance; no member here takes or checks them.
    /// </summary>
    public const int MAX_MESSAGE_LENGTH = 10000;
    public const int MAX_MESSAGE_TITLE_LENGTH = 90;

    // Metoder
    Task<int> GetDiscussionUnreadCountAsync(UserModel user);
    Task MarkMessageAsRead(UserModel user, long threadId, long messageId);
    /// <summary>
    /// skipCache defaults to false, so callers opt in to bypassing the cache.
    /// </summary>
    Task<MessageThreadDiscussionModel> GetMessageThreadById(UserModel user, long threadId, bool skipCache = false);
    Task<MessageUserInfoModel> GetMessageUserInfo(UserModel currentUser);
    Task<MessageThreadDiscussionModel> ReplyToMessageThread(UserModel user, long threadId, string message);
    Task<MessageThreadDiscussionModel> PatchDiscussionThread(UserModel user, long threadId, List<string> recipientIds);
    Task<List<RecipientModel>> SearchRecipient(UserModel user, string searchFilter, CancellationToken ctx);
    Task<MessageThreadDiscussionModel> CreateDiscussionThread(UserModel user, CreateMessageThreadModel createMessageThreadModel);
    Task<MessageThreadDiscussionModel> ReplyToMessageWithNewThread(UserModel user, long threadId, long messageId, string message);
    Task<MessageThreadDiscussionModel> CancelDiscussionThread(UserModel user, long threadId);
    Task<MessageThreadEntryModel> GetMessageThreadEntryById(UserModel user, long threadId, long messageId, CancellationToken token);
    Task<MessageThreadEntryModel> GetMessageThreadEntryFromCache(UserModel user, long threadId, long messageId);
    Task MarkThreadUnread(UserModel user, long threadId);
    Task<int> GetDraftDiscussionThreadsCountAsync(UserModel user);
    Task<MessageThreadDiscussionModel> GetDraftDiscussionThreadById(UserModel user, long threadId, bool skipCache = false);
    Task<DraftView> CreateDraftDiscussionThread(UserModel user, CreateMessageThreadModel messageThreadModel);
    Task<DraftView> UpdateDraftDiscussionThread(UserModel user, long threadId, CreateMessageThreadModel messageThreadModel);
    Task<MessageThreadDiscussionModel> SendDraftDiscussionThread(UserModel user, long threadId);
    Task DeleteDraftDiscussionThread(UserModel user, long threadId);
    Task<MessageThreadEntryModel> GetDraftMessageThreadEntryById(UserModel user, long threadId, long messageId, CancellationToken token);
    Task<MessageThreadEntryModel> GetDraftMessageThreadEntryFromCache(UserModel user, long threadId, long messageId);
    /// <summary>
    /// pageNumber starts at 0. The pageSize default is the literal 25, not DEFAULT_PAGE_SIZE, so
    /// changing the constant leaves this default unchanged.
    /// </summary>
    Task<PagedMessageOpenedStateItemModelResult> GetMessageReadStatus(UserModel user, long threadId, long messageId, int pageNumber = 0, int pageSize = 25);
    Task DeleteTrashedThread(UserModel user, long threadId);
    Task TrashDiscussionThread(UserModel user, long threadId);
    Task<RecoveredDiscussionThreadModel> RecoverTrashedDiscussionThread(UserModel user, long threadId);
    Task<int> GetDiscussionUnreadCountFromCache(UserModel user);
    Task<MessageUserInfoModel> GetMessageUserInfoFromCache(UserModel currentUser);
    Task<MessageThreadDiscussionModel> GetMessageThreadByIdFromCache(UserModel user, long threadId, bool skipCache = false);
    /// <summary>
    /// Calls made through the interface take these defaults from here, not from the implementation:
    /// a bare call uses folder "received", limit 25 and a null cursor.
    /// </summary>
    Task<CursorPagedResult<MessageThreadModel>> GetMessageListCursor(UserModel user, string folder = "received", int limit = DEFAULT_PAGE_SIZE, string? cursor = null, long? fromTimeStamp = null);
    Task<CursorPagedResult<MessageThreadModel>> SearchMessageListCursor(UserModel user, string searchTerm, string folder = "received", int limit = DEFAULT_PAGE_SIZE, string? cursor = null, long? fromTimeStamp = null);
    /// <summary>
    /// Unlike the two methods above, this one has no cursor or fromTimeStamp parameter.
    /// </summary>
    Task<CursorPagedResult<MessageThreadModel>> GetMessageListCursorFromCache(UserModel user, string folder = "received", int limit = DEFAULT_PAGE_SIZE);
}
