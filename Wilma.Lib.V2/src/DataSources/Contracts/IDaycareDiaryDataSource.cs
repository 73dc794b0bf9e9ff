using Wilma.Lib.V2.DataSources.Json.EarlyEdu;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// API V2 implementation of DaycareDiary datasource.
/// </summary>
public interface IDaycareDiaryDataSource
{
    /// <summary>
    /// Service to list reservations between startDate and endDate.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="startDate">DateTime start</param>
    /// <param name="endDate">DateTime end</param>
    /// <returns>ReservationListJson</returns>
    Task<ReservationListJson> List(IWilmaRestClient client, UserModel userModel, DateTime startDate, DateTime endDate);

    /// <summary>
    /// Service to get reservationTimes for a day.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="date">DateTime</param>
    /// <returns>ReservationTimesJson</returns>
    Task<ReservationTimesJson> Times(IWilmaRestClient client, UserModel userModel, DateTime date);

    /// <summary>
    /// Service to create reservation.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="model">ReservationModel</param>
    /// <returns>Task<CreateReservationResponse></returns>
    Task<CreateReservationResponse> Create(IWilmaRestClient client, UserModel userModel, ReservationModel model);

    /// <summary>
    /// Service to create multiple reservations.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="reservations">List<ReservationModel></param>
    /// <returns>CreateMassReservationResponse</returns>
    Task<CreateMassReservationResponse> Create(IWilmaRestClient client, UserModel userModel, List<ReservationModel> reservations);

    /// <summary>
    /// Service to delete reservation
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="model">ReservationModel</param>
    /// <returns>DeleteReservationResponse</returns>
    Task<DeleteReservationResponse> Delete(IWilmaRestClient client, UserModel userModel, ReservationModel model);
}
