/*
 * Contract for a user's daycare reservations: list them between a start and an end date from the
 * server or the cache, and save, update or delete one. It also reads reservation times for a date
 * and saves many reservations in one call.
 */
using Wilma.Lib.V2.DataSources.Json.EarlyEdu;
using Wilma.Lib.V2.Models;
using System;
using M = Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Lib.V2.Models.EarlyEdu;
namespace Wilma.Lib.V2.Services.Contracts;

public interface IDaycareDiaryService
{
	Task<IEnumerable<ReservationModel>> ListReservationsFromCache(UserModel user, DateTime startDate, DateTime endDate);
	Task<IEnumerable<ReservationModel>> ListReservations(UserModel user, DateTime startDate, DateTime endDate);
	Task SaveReservation(UserModel user, ReservationModel model);
	Task DeleteReservation(UserModel user, ReservationModel model);
	Task<ReservationTimesModel> GetReservationTimes(UserModel user, DateTime date);
	Task<ReservationTimesModel> GetReservationTimesFromCache(UserModel user, DateTime date);
	/// <summary>
	/// The whole batch returns a single response model, not one result per reservation.
	/// </summary>
	Task<CreateMassReservationResponseModel> SaveMassReservations(UserModel user, List<ReservationModel> reservations);
	Task UpdateReservation(UserModel user, ReservationModel model);
}
