/*
 * Loads message lists for a folder, either through the session service or from the message
 * service's cache. Both paths fetch the Received list when asked for All, then filter by read
 * state and sort newest first. The two paths share the folder mapping and the filtering.
 */
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Messaging.V1;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Core.Services.Contracts;
using System.Globalization;
using EnumMessageTypes = Wilma.Lib.V2.Constants.Enumerators.MessageTypes;
using ConstEnumMessageTypes = Wilma.Lib.V2.Constants.Enumerators.MessageTypes;

namespace Wilma.Core.ViewModels;

public class MessageListViewModel : IMessageListViewModel
{
    private readonly IMessageService _messageService;

    public ISessionService SessionService { get; }

    public MessageListViewModel(IMessageService messageService, ISessionService sessionService)
    {
        _messageService = messageService;
        SessionService = sessionService;
    }

    public async Task<List<MessageModel>> GetMessagesFromServer(EnumMessageTypes folder)
    {
        // All has no request of its own. The switch below splits the Received list: All keeps
        // unread messages and Received keeps read ones.
        var mappedMessageType = folder == EnumMessageTypes.All ? EnumMessageTypes.Received : folder;

        // The fetch is passed as a delegate so the session service decides when to run it; the
        // cache path calls the service directly.
        var messageList = await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
                _messageService.GetMessageList(GetCurrentUser, mappedMessageType))
            .ConfigureAwait(false);

        return folder switch
        {
            EnumMessageTypes.All => OrderedMessageList(messageList?.Where(msg => msg.Unread)),
            EnumMessageTypes.Received => OrderedMessageList(messageList?.Where(msg => !msg.Unread)),
            _ => OrderedMessageList(messageList)
        };
    }

    public async Task<List<MessageModel>> GetMessagesFromCache(EnumMessageTypes folder)
    {
        var mappedMessageType = folder == EnumMessageTypes.All ? EnumMessageTypes.Received : folder;
        var messageList = await _messageService.GetMessageListCache(GetCurrentUser, mappedMessageType)
            .ConfigureAwait(false);

        return folder switch
        {
            EnumMessageTypes.All => OrderedMessageList(messageList?.Where(msg => msg.Unread)),
            EnumMessageTypes.Received => OrderedMessageList(messageList?.Where(msg => !msg.Unread)),
            _ => OrderedMessageList(messageList)
        };
    }

    /// <summary>
    /// This is read on every access, so each fetch uses whichever role is selected at that moment.
    /// </summary>
    private UserModel GetCurrentUser => SessionService.SelectedUserRole;

    /// <summary>
    /// A null sequence becomes an empty list, so callers never receive null.
    /// </summary>
    private static List<MessageModel> OrderedMessageList(IEnumerable<MessageModel> messages) =>
        messages?.OrderByDescending(msg => msg.TimeStamp).ToList() ?? [];

    /// <summary>
    /// A fixed pattern with the invariant culture gives the same text on every device culture.
    /// </summary>
    public static string Timestamp(MessageModel msg) => msg.TimeStamp.ToString("dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture);

    /// <summary>
    /// Sent items and drafts show the recipient; every other folder shows the sender.
    /// </summary>
    public static string SenderOrRecipient(MessageModel messageModel, EnumMessageTypes folder) => folder switch
    {
        ConstEnumMessageTypes.Sended or ConstEnumMessageTypes.Drafts => messageModel.Recipient,
        _ => messageModel.Sender
    };
}
