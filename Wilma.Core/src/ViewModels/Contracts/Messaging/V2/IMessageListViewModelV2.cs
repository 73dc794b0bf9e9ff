/*
 * Pages discussion threads by folder through CursorPagedResult, with limit defaulting to 25 and
 * cursor defaulting to null. The same paging applies to cached lists and to search. Threads can be
 * marked read or unread, folders checked for drafts or trash, and drafts or trashed threads
 * deleted or trashed.
 */
using Wilma.Lib.V2.Models.Messaging.V1;
using Wilma.Lib.V2.Models.Messaging.V2;

namespace Wilma.Core.ViewModels.Contracts.Messaging.V2
{
    public interface IMessageListViewModelV2
    {
        Task MarkThreadAsUnread(long threadId);
        Task MarkThreadAsRead(long threadId, long messageId);
        bool IsDraftPage(string folder);
        bool IsTrashPage(string folder);
        Task DeleteDraft(long draftId);
        Task TrashMessage(long draftId);
        Task DeleteTrashedThread(long id);
        Task<CursorPagedResult<MessageThreadModelV2>> GetDiscussionThreadList(string folder, int limit = 25, string cursor = null);
        Task<CursorPagedResult<MessageThreadModelV2>> GetCachedDiscussionThreadList(string folder, int limit = 25);
        Task<CursorPagedResult<MessageThreadModelV2>> SearchForDiscussionThreads(string searchString, string folder, int limit = 25, string cursor = null);
    }
}
