/*
 * Loads recipients as a MainNode tree, and skipCache defaults to false. A Recipients list of Node
 * items is changed through add, remove, clear and InitRecipients from author participants, with
 * separate calls to set or cancel the selected recipients. Single school nodes can be populated
 * asynchronously, and the cache can be cleared.
 */
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models.Messaging.V2;

namespace Wilma.Core.ViewModels.Contracts.Messaging.Recipient
{
    public interface IRecipientViewModel
    {
        UserModel GetCurrentUser {  get; }
        Task<MainNode> LoadAllRecipientsAsync(bool skipCache = false);
        List<Node> Recipients { get; }
        void AddRecipient(Node node);
        void RemoveRecipient(Node node);
        void ClearRecipients();
        void InitRecipients(List<AuthorModel> participants);
        void SetSelectedRecipients();
        void CancelSelectedRecipients();

        Task PopulateSchoolNodeAsync(Node node);
        Task<MainNode> LoadRecipientsAsync();
        Task ClearCache();
    }
}
