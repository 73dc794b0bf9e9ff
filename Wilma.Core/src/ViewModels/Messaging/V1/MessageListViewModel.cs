using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts.Messaging.V1;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Messaging.V1;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.ViewModels.Messaging.V1;

public class MessageListViewModel(IMessageService messageService, ISessionService sessionService)
    : IMessageListViewModel
{
    private readonly IMessageService _messageService = messageService;
    public ISessionService SessionService { get; } = sessionService;

    public async Task<List<MessageModel>> GetMessagesFromServer(Enumerators.MessageTypes folder)
    {
        // Legacy support for mapping incoming types to API
        // incoming | desired :
        // 0 (inbox) | 1 (inbox)
        var mappedMessageType =
            folder == Enumerators.MessageTypes.Unread ? Enumerators.MessageTypes.Inbox : folder;

        // The call is wrapped so an expired session can log in again and retry before giving up.
        var messages = await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
                _messageService.GetMessageList(GetCurrentUser, mappedMessageType))
            .ConfigureAwait(false);

        // Unread shows only unread messages and Inbox only read ones, although both
        // fetch the same server list; every other folder is returned unfiltered.
        return folder switch
        {
            Enumerators.MessageTypes.Unread => OrderedMessageList(messages?.Where(msg => msg.Unread)),
            Enumerators.MessageTypes.Inbox => OrderedMessageList(messages?.Where(msg => !msg.Unread)),
            _ => OrderedMessageList(messages)
        };
    }

    public async Task<List<MessageModel>> GetMessagesFromCache(Enumerators.MessageTypes folder)
    {
        // Legacy support for mapping incoming types to API
        // incoming | desired :
        // 0 (inbox) | 1 (inbox)
        var mappedMessageType =
            folder == Enumerators.MessageTypes.Unread ? Enumerators.MessageTypes.Inbox : folder;

        // The cache is read without any relogin attempt, so this path works offline.
        var messages = await _messageService.GetMessageListCache(GetCurrentUser, mappedMessageType).ConfigureAwait(false);

        return folder switch
        {
            Enumerators.MessageTypes.Unread => OrderedMessageList(messages?.Where(msg => msg.Unread)),
            Enumerators.MessageTypes.Inbox => OrderedMessageList(messages?.Where(msg => !msg.Unread)),
            _ => OrderedMessageList(messages)
        };
    }

    /// <summary>
    /// The selected user role decides whose messages are loaded and cached.
    /// </summary>
    private UserModel GetCurrentUser => SessionService.SelectedUserRole;

    private static List<MessageModel> OrderedMessageList(IEnumerable<MessageModel> messages)
    {
        // A null list from the service yields an empty list, never null; newest messages come
        // first.
        return messages?.OrderByDescending(msg => msg.TimeStamp).ToList() ?? [];
    }

    public static string Timestamp(MessageThreadModelV2 msg)
    {
        // Invariant culture with a fixed pattern gives, for example, "05.03.2024 14:07" on every
        // device locale.
        return msg.TimeStamp.ToString("dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture);
    }

    public static string Timestamp(MessageModel msg)
    {
        return msg.TimeStamp.ToString("dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Sent folders show who the message went to; all other folders show who sent it.
    /// </summary>
    public static string SenderOrRecipient(MessageModel messageModel, Enumerators.MessageTypes folder)
    {
        return folder switch
        {
            Enumerators.MessageTypes.OutboxDelivered or Enumerators.MessageTypes.Outbox => messageModel.Recipient,
            _ => messageModel.Sender
        };
    }
}
