/*
 * Reads one message by SelectedMessageId for the selected role, from the cache or from the server.
 * It also books or cancels an appointment time through the message service. Server calls run
 * through the session service's ApiCallTryReloginIfRequiredAsync, while the cache read does not.
 * Every read uses SelectedMessageId, which stays 0 until it is set.
 */
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Messaging.V1;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.ViewModels.Messaging.Contracts;

/// <summary>
/// Appointment invitation of a first-version message: its times and booking them for the selected
/// role.
/// </summary>
public class AppointmentViewModel(IMessageService messageService, ISessionService sessionService) : IAppointmentViewModel
{
    private readonly IMessageService _messageService = messageService;

    public ISessionService SessionService { get; } = sessionService;

    public int SelectedMessageId { get; set; }

    /// <summary>
    /// Read again on every call, so a role switched between calls changes the user the next call
    /// uses.
    /// </summary>
    private UserModel CurrentUser => SessionService.SelectedUserRole;

    public async Task<MessageContentModel?> GetMessageFromCache()
    {
        return await _messageService.GetContentFromCache(CurrentUser, SelectedMessageId).ConfigureAwait(false);
    }

    public async Task<MessageContentModel?> GetMessageFromServer()
    {
        return await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _messageService.GetContentFromServer(CurrentUser, SelectedMessageId)).ConfigureAwait(false);
    }

    /// <summary>
    /// Uses its own id argument rather than SelectedMessageId; the cancel argument picks the action
    /// that is sent.
    /// </summary>
    public async Task<AppointmentDataModel?> SaveAppointment(int id, int appointmentId, int participantCount, WilmaApi.AppointmentAction cancel)
    {
        return await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _messageService.SaveAppointment(CurrentUser, id, appointmentId, participantCount, cancel)).ConfigureAwait(false);
    }

    /// <summary>
    /// The times the invitation shows: open ones and those the user or another guardian took.
    /// </summary>
    public async Task<List<AppointmentModel>?> GetAvailableAppointmentsAsync()
    {
        // Always asks the server, never the cache. A null message, null event data or null event
        // list gives null, not an empty list.
        var message = await GetMessageFromServer().ConfigureAwait(false);
        return message?.EventData?.Events?.Where(x => x.IsVisible).ToList();
    }
}
