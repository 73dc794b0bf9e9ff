#nullable enable
namespace Wilma.Core.ViewModels.Contracts
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Wilma.Core.Services.Contracts;
    using Wilma.Lib.V2.Constants;
    using Wilma.Lib.V2.Models.Messaging.V1;

    /// <summary>
    /// Handles appointment reservations.
    /// </summary>
    public interface IAppointmentViewModel
    {
        /// <summary>
        /// Gets or sets the at the moment selected message's Id.
        /// </summary>
        public int SelectedMessageId { get; set; }

        /// <summary>
        /// Gets the session service for user handling.
        /// </summary>
        ISessionService SessionService { get; }

        /// <summary>
        /// Get message content from cache.
        /// </summary>
        /// <returns>Task with message content.</returns>
        Task<MessageContentModel?> GetMessageFromCache();

        /// <summary>
        /// Get message content from server.
        /// </summary>
        /// <returns>Task with message content.</returns>
        Task<MessageContentModel?> GetMessageFromServer();

        /// <summary>
        /// Save an Appointment.
        /// </summary>
        /// <param name="id">Id of a reservation.</param>
        /// <param name="appointmentId">Id of an appointment.</param>
        /// <param name="participantCount">a number how many people with a same id.</param>
        /// <param name="cancel">the action of appointment.</param>
        /// <returns>Task with integer indicating that is the appointment saved.</returns>
        Task<AppointmentDataModel?> SaveAppointment(int id, int appointmentId, int participantCount, Wilma.Lib.V2.Constants.WilmaApi.AppointmentAction cancel);

        /// <summary>
        /// Gets available appointments.
        /// </summary>
        /// <returns>A list of available appointments.</returns>
        Task<List<AppointmentModel>?> GetAvailableAppointmentsAsync();
    }
}
