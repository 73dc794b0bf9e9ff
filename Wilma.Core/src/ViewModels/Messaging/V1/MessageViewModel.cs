using System.Globalization;
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Messaging.V1;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.ViewModels.Messaging.V1;

/// <summary>
/// One message of the first messaging version with its replies; every call acts on
/// SelectedMessageId for the selected role.
/// </summary>
public class MessageViewModel(IMessageService messageService, ISessionService sessionService)
    : Wilma.Core.ViewModels.Contracts.Messaging.V1.IMessageViewModel, Wilma.Core.ViewModels.Contracts.IMessageViewModel
{
    private readonly IMessageService _messageService = messageService;
    private MessageContentModel? _message;

    public ISessionService SessionService { get; } = sessionService;

    public int SelectedMessageId { get; set; }

    private UserModel CurrentUser => SessionService.SelectedUserRole;

    public static bool CollatedReplyVisible(MessageContentModel message) => message.AllowCollatedReply;

    public static int RecipientCount(MessageContentModel message) => message.Recipients?.Count ?? 0;

    public static string SentTimeText(MessageContentModel message)
    {
        return message.TimeStamp.ToString(DateFormats.DATE_AND_TIME_LONG, CultureInfo.InvariantCulture);
    }

    public async Task<MessageContentModel?> GetMessageFromCache()
    {
        _message = await _messageService.GetContentFromCache(CurrentUser, SelectedMessageId).ConfigureAwait(false);
        return _message;
    }

    public async Task<MessageContentModel?> GetMessageFromServer()
    {
        _message = await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _messageService.GetContentFromServer(CurrentUser, SelectedMessageId)).ConfigureAwait(false);
        return _message;
    }

    public async Task<int> UnreadCount()
    {
        return await GetUnreadCount(CurrentUser).ConfigureAwait(false);
    }

    public async Task<int> GetUnreadCount(UserModel userModel)
    {
        return await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _messageService.GetUnreadMessageCount(userModel)).ConfigureAwait(false);
    }

    public async Task SendReply(string text)
    {
        await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _messageService.Reply(CurrentUser, SelectedMessageId, text)).ConfigureAwait(false);
    }

    public async Task Delete()
    {
        await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _messageService.Delete(CurrentUser, SelectedMessageId)).ConfigureAwait(false);
    }

    public async Task Archive()
    {
        await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _messageService.Archive(CurrentUser, SelectedMessageId)).ConfigureAwait(false);
    }

    /// <summary>
    /// A quick reply to a message with several recipients goes to all of them, so the box warns
    /// about it; otherwise there is no warning.
    /// </summary>
    public string QuickReplyWarning => _message != null && CollatedReplyVisible(_message) && RecipientCount(_message) > 1
        ? LocalizationHelper.GetLocalizedText("QuickReplyWarning")
        : string.Empty;

    /// <summary>
    /// The loaded message and its replies, oldest first, so the newest entry is the last one.
    /// </summary>
    public IEnumerable<MessageContentModel> Conversation => _message is null
        ? []
        : new[] { _message }.Concat(_message.RelatedMessages ?? []).OrderBy(x => x.TimeStamp).ToList();

    public bool SentByMe(MessageContentModel message)
    {
        var user = CurrentUser;
        return user != null && message.SenderId == user.PrimusID && message.SenderType == user.UserType;
    }

    /// <summary>
    /// Read from the cached inbox list only; a message not in it counts as read.
    /// </summary>
    public async Task<bool> IsMessageUnread(int mMessageID)
    {
        var messages = await _messageService.GetMessageListCache(CurrentUser, Enumerators.MessageTypes.Inbox).ConfigureAwait(false);
        return messages?.Any(x => x.Id == mMessageID && x.Unread) ?? false;
    }

    /// <summary>
    /// The banner shows only for an event message. Taking part gives green, an open invitation gives
    /// red when applying is required and blue otherwise; the button opens the enrolment while any
    /// time can still be booked, changed or cancelled.
    /// </summary>
    public AppointmentEnrollmentStateModel AppointmentState
    {
        get
        {
            var events = _message is { IsEvent: true } ? _message.EventData?.Events : null;
            if (events is null || events.Count == 0)
            {
                return new AppointmentEnrollmentStateModel { AppointmentBannerVisible = false };
            }

            var participating = events.FirstOrDefault(x => x.IsParticipating);
            var open = events.FirstOrDefault(x => x.IsEnrollable);
            var state = new AppointmentEnrollmentStateModel
            {
                AppointmentBannerVisible = true,
                ButtonVisible = events.Any(x => x.IsEnrollable || x.IsModifiable || x.IsCancellable),
                ButtonText = LocalizationHelper.GetLocalizedText("FolderNameEvents")
            };

            if (participating != null)
            {
                state.Color = AppointmentEnrollmentStateModel.ColorGreen;
                state.MainText = participating.Subject;
                state.SecondaryText = participating.TimeSingleRow;
            }
            else if (open != null)
            {
                state.Color = _message.EventData.MustApply ? AppointmentEnrollmentStateModel.ColorRed : AppointmentEnrollmentStateModel.ColorBlue;
                state.MainText = LocalizationHelper.GetLocalizedText("appointment_not_handled");
                state.SecondaryText = open.EnrollmentSingleRow;
            }
            else
            {
                state.Color = AppointmentEnrollmentStateModel.ColorBlue;
                state.MainText = LocalizationHelper.GetLocalizedText("appointment_not_handled");
                state.SecondaryText = string.Empty;
            }

            return state;
        }
    }
}
