/*
 * Loads message content by id, derives a contact from the message sender, and tells whether a
 * message was sent by the current user. It sends a message to several contacts with a subject, a
 * body and the otherNames and otherReplies options.
 */
using Wilma.Core.Model;
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Models.Messaging.V1;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface INewMessageViewModel
    {
        ISessionService SessionService { get; }
        Task<MessageContentModel> GetMessageContent(int messageId);
        Task<ContactItemModel> GetRecipientFromSender(MessageContentModel message);
        Task SendMessageAsync(IEnumerable<ContactItemModel> recipients, string subject, string message, bool otherNames, bool otherReplies);
        bool SentByMe(MessageContentModel message);
    }
}
