/*
 * Lists, creates and deletes daycare diary reservations, and reads a user's reservation time
 * balance. Server reads go through a session REST client and the data source, are mapped into
 * models, and are then stored in one of two caches. The FromCache methods only return what an
 * earlier server read stored under exactly the same key. An update is a delete followed by a
 * create.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json.EarlyEdu;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

public class DaycareDiaryService : IDaycareDiaryService
{
	private readonly IRestClientProvider _restClientProvider;
	private readonly IDaycareDiaryDataSource _daycareDiaryDataSource;
	/// <summary>
	/// Holds the time balance for one user and day, keyed by CacheKey(user, date).
	/// </summary>
	private readonly IGenericCache<ReservationTimesModel> _timesCache;
	/// <summary>
	/// Holds reservation lists for one user and date range, keyed by CacheKey(user, start, end).
	/// </summary>
	private readonly IGenericCache<ReservationModel[]> _reservationCache;

	public DaycareDiaryService(IRestClientProvider restClientProvider, 
		IDaycareDiaryDataSource daycareDiaryDataSource, IGenericCache<ReservationTimesModel> timesCache,
		IGenericCache<ReservationModel[]> reservationCache)
	{
		_restClientProvider = restClientProvider;
		_daycareDiaryDataSource = daycareDiaryDataSource;
		_timesCache = timesCache;
		_reservationCache = reservationCache;
	}

	public async Task DeleteReservation(UserModel user, ReservationModel model)
	{
		var restClient = _restClientProvider.GetSessionRestClient(user);
		await _daycareDiaryDataSource
				.Delete(restClient, user, model)
				.ConfigureAwait(false);
	}

	public async Task<ReservationTimesModel> GetReservationTimes(UserModel user, DateTime date)
	{
		var restClient = _restClientProvider.GetSessionRestClient(user);
		var timesJson = await _daycareDiaryDataSource
				.Times(restClient, user, date)
				.ConfigureAwait(false);

		var mappedTimes = MapTime(timesJson);

		// The mapped result is cached before it is returned, so a later
		// GetReservationTimesFromCache for the same user and day finds it.
		await _timesCache.Insert(CacheKey(user, date), mappedTimes);

		return mappedTimes;
	}

	/// <summary>
	/// Only the day part of the date goes into the key, so 08:00 and 17:30 on the same day give the
	/// same key.
	/// </summary>
	private string CacheKey(UserModel user, DateTime date)
		=> $"{user.Id}:{date.Date.Ticks}";

	/// <summary>
	/// Both endpoints are cut to the day. A cached list is found only when the start and end days
	/// match exactly, not for a range inside or overlapping the cached one.
	/// </summary>
	private string CacheKey(UserModel user, DateTime date1, DateTime date2)
		=> $"{user.Id}:{date1.Date.Ticks}:{date2.Date.Ticks}";

	public async Task<ReservationTimesModel> GetReservationTimesFromCache(UserModel user, DateTime date)
	{
		return await _timesCache
			.Get(CacheKey(user, date))
			.ConfigureAwait(false);
	}

	public async Task<IEnumerable<ReservationModel>> ListReservationsFromCache(UserModel user, DateTime startDate, DateTime endDate)
	{
		return await _reservationCache
			.Get(CacheKey(user, startDate, endDate))
			.ConfigureAwait(false);
	}

	public async Task<IEnumerable<ReservationModel>> ListReservations(UserModel user, DateTime startDate, DateTime endDate)
	{
		var restClient = _restClientProvider.GetSessionRestClient(user);
		var list = await _daycareDiaryDataSource
			.List(restClient, user, startDate, endDate)
			.ConfigureAwait(false);

		var mappedList = Map(list.payload);

		// mappedList is a deferred Select. ToArray runs the mapping once to fill the cache, and
		// each enumeration of the returned value runs it again, making objects separate from the
		// cached ones.
		await _reservationCache.Insert(
			CacheKey(user, startDate, endDate),
			mappedList.ToArray());

		return mappedList;
	}

	public async Task<CreateMassReservationResponseModel> SaveMassReservations(UserModel user, List<ReservationModel> reservations)
	{
		var restClient = _restClientProvider.GetSessionRestClient(user);
		// The bulk overload of Create sends all reservations in one call, and the payload's errors
		// and created resources are mapped into the response model.
		return Map((await _daycareDiaryDataSource
			.Create(restClient, user, reservations)
			.ConfigureAwait(false)).payload);
	}

	/// <summary>
	/// Delete runs before create. If the delete throws, nothing is created; if the create throws
	/// after a successful delete, the reservation stays deleted.
	/// </summary>
	public async Task UpdateReservation(UserModel user, ReservationModel model)
	{
		await DeleteReservation(user, model).ConfigureAwait(false);
		await SaveReservation(user, model).ConfigureAwait(false);
	}

	public async Task SaveReservation(UserModel user, ReservationModel reservation)
	{
		var restClient = _restClientProvider.GetSessionRestClient(user);
		await _daycareDiaryDataSource
					.Create(restClient, user, reservation)
					.ConfigureAwait(false);
	}

	private static CreateMassReservationResponseModel Map(CreateMassReservationResponseContent content)
		=> new CreateMassReservationResponseModel
		{
			Errors = Map(content.Errors),
			Resources = Map(content.Resources).ToList()
		};

	/// <summary>
	/// A null error list stays null in the model rather than becoming empty.
	/// </summary>
	private static List<CreateMassReservationErrorModel> Map(List<CreateMassReservationError> errors)
		=> errors?.Select(e => new CreateMassReservationErrorModel
		{
			Error = e.Error,
			Resource = MapReservation(e.Resource)
		}).ToList();

	private static IEnumerable<ReservationModel> Map(List<ReservationJson> jsonModels)
		=> jsonModels.Select(MapReservation);

	/// <summary>
	/// Start and End are both read with the "yyyy-MM-dd HH:mm" pattern.
	/// </summary>
	private static ReservationModel MapReservation(ReservationJson j)
		=> new ReservationModel
		{
			Editable = j.Editable,
			Id = j.Id,
			StartDate = JsonHelper.TimeFromJson(j.Start, "yyyy-MM-dd HH:mm"),
			EndDate = JsonHelper.TimeFromJson(j.End, "yyyy-MM-dd HH:mm")
		};

	private static ReservationTimesModel MapTime(ReservationTimesJson jsonModel)
		=> new ReservationTimesModel
		{
			Available = jsonModel.Available,
			Used = jsonModel.Used,
			Reserved = jsonModel.Reserved,
			Agreement = jsonModel.Agreement
		};
}
