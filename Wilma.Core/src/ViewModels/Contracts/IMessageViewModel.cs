/*
 * Contract for one message's view model: loading its content from cache or server, unread counts,
 * replies, deletion, archiving and conversation state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Messaging.V1;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface IMessageViewModel
    {
        ISessionService SessionService { get; }
        Task<MessageContentModel> GetMessageFromCache();
        Task<MessageContentModel> GetMessageFromServer();
		Task<int> UnreadCount();
		/// <summary>
		/// Unlike UnreadCount, this takes the user to count for as an argument.
		/// </summary>
		Task<int> GetUnreadCount(UserModel userModel);
		Task SendReply(string text);
        Task Delete();
        Task Archive();
        string QuickReplyWarning { get;  }
        IEnumerable<MessageContentModel> Conversation { get; }
        bool SentByMe(MessageContentModel message);
        /// <summary>
        /// Takes an explicit message id rather than using SelectedMessageId.
        /// </summary>
        Task<bool> IsMessageUnread(int mMessageID);
        AppointmentEnrollmentStateModel AppointmentState { get; }
        int SelectedMessageId { get; set; }
    }
}
