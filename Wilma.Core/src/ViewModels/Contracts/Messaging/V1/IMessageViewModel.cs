/*
 * Carries a settable SelectedMessageId and loads a message from cache or the server. It can send a
 * reply, delete or archive, and exposes the conversation, a quick reply warning and the
 * appointment enrollment state. There are two unread counts, one of them for a given UserModel,
 * and a check whether a message id is unread.
 */
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Models.Messaging.V1;

namespace Wilma.Core.ViewModels.Contracts.Messaging.V1
{
    public interface IMessageViewModel
    {
        ISessionService SessionService { get; }
        Task<MessageContentModel?> GetMessageFromCache();
        Task<MessageContentModel?> GetMessageFromServer();
        Task<int> UnreadCount();
        Task<int> GetUnreadCount(UserModel userModel);
        Task SendReply(string text);
        Task Delete();
        Task Archive();
        string QuickReplyWarning { get; }
        IEnumerable<MessageContentModel> Conversation { get; }
        bool SentByMe(MessageContentModel message);
        Task<bool> IsMessageUnread(int mMessageID);
        AppointmentEnrollmentStateModel AppointmentState { get; }
        int SelectedMessageId { get; set; }

    }
}
