/*
 * Drives one discussion thread, whose thread id is given to Initialize or InitializeFromCache.
 * Header properties such as Title, Sender, Recipients and reply permissions describe the thread.
 * Message ids come through MessageIdList, GetInitialMessageIdList and BatchSize, and chat items
 * are fetched per id from the server or cache. Selection is held in SelectedMessageId and reported
 * through OnSelectionChanged.
 */
namespace Wilma.Core.ViewModels.Contracts.Messaging.V2
{
    using Wilma.Core.ViewModels.Messaging.V2;
    using Wilma.Lib.V2.Constants;
    using Wilma.Lib.V2.Models.Messaging.V1;
    using Wilma.Lib.V2.Models.Messaging.V2;

    public interface IMessageThreadViewModelV2
    {
        public bool CanReplyToAll { get; }
        public bool CanUserAddNewRecipients { get; }
        public int HiddenRecipientCount { get; }
        public List<AuthorModel> Recipients { get; }
        public string Title { get; }
        public string MessagingRoleId { get; }
        public string Sender { get; }
        public bool CanCancelThread { get; set; }
        public DateTime MessageCreatedAt { get; }

        Task AddParticipant(RecipientModel participant);
        Task CancelThread(CancellationToken cancellationToken = default);
        Task Initialize(long threadId, CancellationToken cancellationToken = default);
        Task Reply(string replyMessage, CancellationToken cancellationToken = default);
        Task<long> ReplyAsNewThread(string replyMessage, CancellationToken cancellationToken = default);
        /// <summary>
        /// Unlike Initialize, Reply and CancelThread, the recipient search and the chat item
        /// loaders take a token with no default, so a caller must pass one.
        /// </summary>
        Task<List<RecipientModel>> SearchForRecipient(string searchFilter, CancellationToken ctx);
        Task<MessageItem> GetChatItems(long id, CancellationToken token);

        public List<long> MessageIdList { get; }
        public long LastReadMessageId { get; }
        public int BatchSize { get; }
        public long SelectedMessageId { get; }
        List<long> GetInitialMessageIdList();
        Task SetAsReadIfNeeded(long messageId);
        void SelectMessage(long messageId);
        event Action OnSelectionChanged;
        void ClearSelection();
        Task MarkThreadAsUnread();
        bool IsMessageOpenedFeatureAvailableForMessage(string messageAuthorId);
        Task TrashThread();
        /// <summary>
        /// Recovering and deleting a trashed thread each come in two forms: one with no arguments
        /// and one taking an explicit thread id.
        /// </summary>
        Task<RecoveredDiscussionThreadModel> RecoverTrashedThread();
        Task<RecoveredDiscussionThreadModel> RecoverTrashedThread(long threadId);
        Task DeleteTrashedThread();
        Task DeleteTrashedThread(long threadId);
        Task<MessageItem> GetChatItemsFromCache(long id, CancellationToken token);
        Task InitializeFromCache(long threadId);
    }
}
