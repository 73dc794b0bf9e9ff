/*
 * Holds a message being composed in settable fields: body, title, recipient GUIDs and names,
 * participants, SeeNames and SeeResponses, DraftId and IsDirty. It can send the message directly
 * or save, load, trash and send drafts.
 */
using Wilma.Lib.V2.Models.Messaging.V2;

namespace Wilma.Core.ViewModels.Contracts.Messaging.V2
{
    public interface INewMessageViewModelV2
    {
        public string Message { get; set; }
        public string Title { get; set; }
        public List<string> RecipientGUIDs { get; set; }
        public bool SeeNames { get; set; }
        public bool SeeResponses { get; set; }
        public List<string> RecipientNames { get; set; }
        public long DraftId { get; set; }
        public bool IsDirty { get; set; }

        Task SendMessageAsync();
        void Clear();
        Task<List<RecipientModel>> SearchForRecipient(string e, CancellationToken debounceToken);
        public List<AuthorModel> Participants { get; set; }
        Task LoadDraft(CancellationToken ctx);
        /// <summary>
        /// The draft operations come in two forms. LoadDraft and TrashDraftAsync each have an
        /// overload with an explicit draft id, while SendDraftMessageAsync always needs one.
        /// </summary>
        Task LoadDraft(long messageDraftId, CancellationToken ctx);
        Task SaveDraft();
        bool HasDraft();
        bool NoDraftCreated();
        Task TrashDraftAsync();
        Task TrashDraftAsync(long draftId);
        void AddRecipient(RecipientModel recipientModel);
        UserModel GetCurrentUser { get; }
        Task SendDraftMessageAsync(long draftId);
    }
}
