/*
 * Adapts the V2 message service into a message-list view model that returns pages of discussion
 * threads and forwards thread actions. Each list method fetches a page, either live through the
 * session service's re-login wrapper or straight from the cache, and maps every MessageThreadModel
 * to a MessageThreadModelV2. It then wraps the mapped list in a CursorPagedResult that repeats the
 * folder and limit it was asked for. The action methods pass an id, together with the current
 * user, to a single service call and discard its result.
 */
using Wilma.Core.ViewModels.Contracts.Messaging.V1;
using Wilma.Core.ViewModels.Contracts.Messaging.V2;
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Messaging.V1;
using Wilma.Lib.V2.Services.Contracts.Messaging;
using Wilma.Lib.V2.Models.Messaging.V2;

namespace Wilma.Core.ViewModels.Messaging.V2
{
    /// <summary>
    /// Implementation of IMessageListViewModelV2 using the standard V2 SearchMessageListCursor and GetMessageListCursor endpoints.
    /// </summary>
    /// <remarks>
    /// Initializes a new instance of the MessageListViewModelV2 class.
    /// </remarks>
    /// <param name="messageService">Message service for API calls</param>
    /// <param name="sessionService">Session service for authentication</param>
    public class MessageListViewModelV2(
        IMessageServiceV2 messageService,
        ISessionService sessionService) : IMessageListViewModelV2
    {
        private readonly IMessageServiceV2 _messageService = messageService;
        private readonly ISessionService _sessionService = sessionService;

        /// <summary>
        /// This is a property, not a stored field, so SelectedUserRole is read on every access.
        /// Inside the lambdas it is read when the wrapper runs the lambda, so if the wrapper runs
        /// it again after a re-login, the user is read again.
        /// </summary>
        private UserModel GetCurrentUser => _sessionService.SelectedUserRole;

        public bool IsDraftPage(string folder)
        {
            // This is an exact, case-sensitive match, so "Draft" or " draft" returns false.
            // IsTrashPage behaves the same way for "trash".
            return folder == "draft";
        }

        public bool IsTrashPage(string folder)
        {
            return folder == "trash";
        }

        /// <summary>
        /// Gets a paginated list of discussion threads using the standard V2 GetMessageListCursor endpoint.
        /// </summary>
        /// <param name="folder">The folder to get threads from. Valid values: "received" for received messages, "sent" for sent messages, "draft" for draft messages, "trash" for deleted messages.</param>
        /// <param name="limit">Maximum number of threads to retrieve per page</param>
        /// <param name="cursor">The cursor for pagination</param>
        /// <returns>A task representing the asynchronous operation that returns a paged result of message threads.</returns>
        public async Task<CursorPagedResult<MessageThreadModelV2>> GetDiscussionThreadList(string folder, int limit = 25, string? cursor = null)
        {
            // The cursor and limit are passed through unchanged. Running the call through
            // ApiCallTryReloginIfRequiredAsync lets the session service handle an expired login
            // around it.
            var response = await _sessionService.ApiCallTryReloginIfRequiredAsync(() =>
                _messageService.GetMessageListCursor(GetCurrentUser, folder, limit, cursor));

            // Unread is the inverse of IsRead. TimeStamp uses LastActivity unless LastActivity
            // equals its type's default value; for example, a thread with no recorded activity
            // falls back to SentAt. A null Recipients becomes an empty list, and a null response
            // or a null Items gives an empty page instead of null.
            var items = response?.Items?.Select((Func<MessageThreadModel, MessageThreadModelV2>)(x => new MessageThreadModelV2
            {
                Id = x.Id,
                Subject = x.Subject,
                Unread = !x.IsRead,
                TimeStamp = x.LastActivity != default
                    ? x.LastActivity.DateTime
                    : x.SentAt,
                Sender = x.Sender,
                Recipients = x.Recipients ?? [],
                LatestMessageId = x.LatestMessageId,
            })).ToList() ?? [];

            // When the response is null, NextCursor and Links are null, and a null NextCursor
            // gives the caller no cursor for another page.
            return new CursorPagedResult<MessageThreadModelV2>
            {
                Items = items,
                NextCursor = response?.NextCursor,
                Links = response?.Links,
                Folder = folder,
                Limit = limit
            };
        }

        public async Task<CursorPagedResult<MessageThreadModelV2>> GetCachedDiscussionThreadList(string folder, int limit = 25)
        {
            // The cache read takes no cursor and, unlike the other list methods, does not go
            // through the re-login wrapper.
            var response = await _messageService.GetMessageListCursorFromCache(GetCurrentUser, folder, limit);

            // The same mapping appears in all three list methods, so any change to one must be
            // copied to the other two to keep the models consistent.
            var items = response?.Items?.Select((Func<MessageThreadModel, MessageThreadModelV2>)(x => new MessageThreadModelV2
            {
                Id = x.Id,
                Subject = x.Subject,
                Unread = !x.IsRead,
                TimeStamp = x.LastActivity != default
                    ? x.LastActivity.DateTime
                    : x.SentAt,
                Sender = x.Sender,
                Recipients = x.Recipients ?? [],
                LatestMessageId = x.LatestMessageId,
            })).ToList() ?? [];

            return new CursorPagedResult<MessageThreadModelV2>
            {
                Items = items,
                NextCursor = response?.NextCursor,
                Links = response?.Links,
                Folder = folder,
                Limit = limit
            };
        }

        public async Task<CursorPagedResult<MessageThreadModelV2>> SearchForDiscussionThreads(string searchString, string folder, int limit = 25, string? cursor = null)
        {
            // The search text and folder are both sent to the service, so a search is limited to
            // one folder. The result is mapped and wrapped exactly as in GetDiscussionThreadList.
            var response = await _sessionService.ApiCallTryReloginIfRequiredAsync(() =>
                _messageService.SearchMessageListCursor(GetCurrentUser, searchString, folder, limit, cursor));

            var items = response?.Items?.Select((Func<MessageThreadModel, MessageThreadModelV2>)(x => new MessageThreadModelV2
            {
                Id = x.Id,
                Subject = x.Subject,
                Unread = !x.IsRead,
                TimeStamp = x.LastActivity != default
                    ? x.LastActivity.DateTime
                    : x.SentAt,
                Sender = x.Sender,
                Recipients = x.Recipients ?? [],
                LatestMessageId = x.LatestMessageId,
            })).ToList() ?? [];

            return new CursorPagedResult<MessageThreadModelV2>
            {
                Items = items,
                NextCursor = response?.NextCursor,
                Links = response?.Links,
                Folder = folder,
                Limit = limit
            };
        }

        public async Task MarkThreadAsUnread(long threadId)
        {
            // There is no try/catch here or in the other action methods, so any exception from the
            // wrapper reaches the caller.
            await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.MarkThreadUnread(GetCurrentUser, threadId));
        }

        public async Task MarkThreadAsRead(long threadId, long messageId)
        {
            // Marking as read needs both the thread id and a message id, whereas marking as unread
            // needs only the thread id.
            await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.MarkMessageAsRead(GetCurrentUser, threadId, messageId));
        }

        public async Task DeleteDraft(long draftId)
        {
            // Drafts are removed with their own service call rather than through TrashMessage.
            await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.DeleteDraftDiscussionThread(GetCurrentUser, draftId));
        }

        public async Task TrashMessage(long id)
        {
            await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.TrashDiscussionThread(GetCurrentUser, id));
        }

        public async Task DeleteTrashedThread(long id)
        {
            // This call removes a thread that is already in the trash, which is a separate step
            // from TrashMessage.
            await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.DeleteTrashedThread(GetCurrentUser, id));
        }
    }
}
