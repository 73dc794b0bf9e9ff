using Wilma.Lib.V2.DataSources.Json.Messaging;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts.Messaging;

/// <summary>
/// This is new messaging api. Is threadbased messaging. Datasource to get UserInfo, DraftThread and DiscussionThread.
/// </summary>
public interface IMessageDataSourceV2
{
    /// <summary>
    /// Get messages in a thread.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="threadId">long message.threadId</param>
    /// <param name="messageIds">Messages.Id</param>
    /// <param name="token">Cancellation token to cancel request for the API.</param>
    /// <returns>Task<DiscussionThreadMessage></returns>
    Task<DiscussionThreadMessage> FetchThreadMessages(IWilmaRestClient client, UserModel userModel, long threadId, IEnumerable<long> messageIds, CancellationToken token);

    /// <summary>
    /// Get discussion thread id.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="threadId">long message.threadId</param>
    /// <returns>Task<DiscussionThreadDetailsObject></returns>
    Task<DiscussionThreadDetailsObject> GetDiscussionThreadById(IWilmaRestClient client, UserModel userModel, long threadId);

    /// <summary>
    /// Get unread counter.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <returns>Task<int></returns>
    Task<int> GetDiscussionThreadsUnreadAsync(IWilmaRestClient client, UserModel userModel);

    /// <summary>
    /// Search service to find recipients from Wilma.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="searchValue">string name for search</param>
    /// <param name="ctx">CancellationToken</param>
    /// <returns>Task<RecipientCollection></returns>
    Task<RecipientCollection> GetRecipientsSearch(IWilmaRestClient client, UserModel userModel, string searchValue, CancellationToken ctx);

    /// <summary>
    /// Get information of a user to send messages.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <returns>Task<UserInfoDto></returns>
    Task<UserInfoDto> GetUserInfo(IWilmaRestClient client, UserModel userModel);

    /// <summary>
    /// Change thread status.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="threadId">long message.threadId</param>
    /// <param name="payload">Done to change status to DONE.</param>
    /// <returns>Task<DiscussionThreadDetailsView></returns>
    Task<DiscussionThreadDetailsView> PatchDiscussionThread(IWilmaRestClient client, UserModel userModel, long threadId, DiscussionThreadPatchPayload payload);

    /// <summary>
    /// Create new discussion thread.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="payload">DiscussionThreadPayload</param>
    /// <returns>Task<DiscussionThreadDetailsView></returns>
    Task<DiscussionThreadDetailsView> PostCreateDiscussionThread(IWilmaRestClient client, UserModel userModel, DiscussionThreadPayload payload);

    /// <summary>
    /// Mark message in thread as read with message id to mark all messages read.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="threadId">long message.threadId</param>
    /// <param name="messageId">long?message.id</param>
    /// <returns>Task</returns>
    Task PostMarkDiscussionThreadAsRead(IWilmaRestClient client, UserModel userModel, long threadId, long? messageId);

    /// <summary>
    /// Reply to new discussion new discussion thread. Message as invitation can be enabled.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="payload">DiscussionThreadReplyPayload</param>
    /// <returns>Task<DiscussionThreadDetailsView></returns>
    Task<DiscussionThreadDetailsView> PostReplyDiscussionThreadAsNewMessage(IWilmaRestClient client, UserModel userModel, DiscussionThreadReplyPayload payload);

    /// <summary>
    /// Reply to existing discussion thread.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="threadId">long message.threadId</param>
    /// <param name="message">string message as is markdown.</param>
    /// <returns>Task<DiscussionThreadDetailsView></returns>
    Task<DiscussionThreadDetailsView> PostReplyToDiscussionThread(IWilmaRestClient client, UserModel userModel, long threadId, string message);

    /// <summary>
    /// Get count of draft threads.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <returns>count of draft discussion threads.</returns>
    Task<int> GetDraftDiscussionThreadsCountAsync(IWilmaRestClient client, UserModel userModel);

    /// <summary>
    /// Create new draft discussion thread.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="payload">DiscussionThreadDraftPayload</param>
    /// <returns>Task<DraftView></returns>
    Task<DraftView> PostCreateDraftDiscussionThread(IWilmaRestClient client, UserModel userModel, DiscussionThreadDraftPayload payload);

    /// <summary>
    /// Save draft discussion thread.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="threadId">long Message.threadId</param>
    /// <param name="payload">DiscussionThreadDraftPayload</param>
    /// <returns>Task<DraftView></returns>
    Task<DraftView> UpdateDraftDiscussionThread(IWilmaRestClient client, UserModel userModel, long threadId, DiscussionThreadDraftPayload payload);

    /// <summary>
    /// Send draft discussion thread: NEW and Reply to send message.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="threadId">long Message.threadId</param>
    /// <param name="payload">DiscussionThreadDraftPatchPayload</param>
    /// <returns>Task<DiscussionThreadDetailsView></returns>
    Task<DiscussionThreadDetailsView> SendDraftDiscussionThread(IWilmaRestClient client, UserModel userModel, long threadId, DiscussionThreadDraftPatchPayload payload);

    /// <summary>
    /// Delete draft discussion thread.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="threadId">long Message.threadId</param>
    /// <returns>Task</returns>
    Task DeleteDraftDiscussionThread(IWilmaRestClient client, UserModel userModel, long threadId);

    /// <summary>
    /// Get draft thread messages. Message content is new GET operation. On Wilma 4.5 this is not implemented yet by the server.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="threadId">long Message.threadId</param>
    /// <param name="messageIds">IEnumerable<long> messages.id</param>
    /// <param name="token">CancellationToken</param>
    /// <returns>Task<DiscussionThreadMessage></returns>
    Task<DiscussionThreadMessage> FetchDraftThreadMessages(IWilmaRestClient client, UserModel userModel, long threadId, IEnumerable<long> messageIds, CancellationToken token);

    /// <summary>
    /// Get discussion thread and a single message status will be presented as pages of userModels.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="threadId">long Message.threadId</param>
    /// <param name="messageId">long Message.id</param>
    /// <param name="pageNumber">int</param>
    /// <param name="pageSize">int</param>
    /// <returns>Task<MessageReadStatusResponse></returns>
    Task<MessageReadStatusResponse> GetMessageReadStatus(IWilmaRestClient client, UserModel userModel, long threadId, long messageId, int pageNumber, int pageSize);

    /// <summary>
    /// Delete trashed discussion thread.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="threadId">long Message.threadId</param>
    /// <returns>Task</returns>
    Task DeleteTrashedThread(IWilmaRestClient client, UserModel userModel, long threadId);

    /// <summary>
    /// Move discussion thread to trashed state.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="threadId">long Message.threadId</param>
    /// <returns>Task</returns>
    Task TrashDiscussionThread(IWilmaRestClient client, UserModel userModel, long threadId);

    /// <summary>
    /// Restore trashed discussion thread.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="threadId">long Message.threadId</param>
    /// <returns>Task</returns>
    Task<RecoveredDiscussionThreadResult> RecoverTrashedDiscussionThread(IWilmaRestClient client, UserModel userModel, long threadId);

    /// <summary>
    /// Get threads in folder tooled with searchText and limit.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="folder">string showing folder name folder  unread/all/sent/drafts/trashed</param>
    /// <param name="limit">int how many values to get in one page</param>
    /// <param name="cursor">string for paging and it is quite long opaque string parameter</param>
    /// <param name="searchText">string for textual search to search threads with recipients containing this string both current and thread creator</param>
    /// <param name="fromTimeStamp">long? unix timestamp</param>
    /// <returns>Task<CursorPagedDiscussionThreadViewResult></returns>
    Task<CursorPagedDiscussionThreadViewResult> GetDiscussionThreadsFromFolderCursorAsync(IWilmaRestClient client, UserModel userModel, string folder, int limit, string cursor = null, string searchText = null, long? fromTimeStamp = null);
}
