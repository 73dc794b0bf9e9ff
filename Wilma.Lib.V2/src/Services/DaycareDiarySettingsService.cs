/*
 * Fetches a user's reservation settings from the server, maps the payload into models and caches
 * them under a key for that user. GetReservationSettingsFromCache returns what the last server
 * fetch for that user stored.
 */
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

public class DaycareDiarySettingsService : IDaycareDiarySettingsService
{
	private readonly IRestClientProvider _restClientProvider;
	private readonly IDaycareDiarySettingsDataSource _daycareDiarySettingsDataSource;
	private readonly IGenericCache<ReservationSettingsModel[]> _settingsCache;

	public DaycareDiarySettingsService(IRestClientProvider restClientProvider, 
		IDaycareDiarySettingsDataSource daycareDiarySettingsDataSource,
		IGenericCache<ReservationSettingsModel[]> settingsCache)
	{
		_restClientProvider = restClientProvider;
		_daycareDiarySettingsDataSource = daycareDiarySettingsDataSource;
		_settingsCache = settingsCache;
	}

	public async Task<IEnumerable<ReservationSettingsModel>> GetReservationSettings(UserModel user)
	{
		var restClient = _restClientProvider.GetSessionRestClient(user);
		var settings = await _daycareDiarySettingsDataSource
								.ReservationSettings(restClient, user)
								.ConfigureAwait(false);

		var mappedSettings = Map(settings.payload);

		// ToArray runs the deferred mapping to store a fixed snapshot. The returned mappedSettings
		// runs the mapping again each time it is enumerated.
		await _settingsCache.Insert(
			CacheKey(user),
			mappedSettings.ToArray());

		return mappedSettings;
	}

	public async Task<IEnumerable<ReservationSettingsModel>> GetReservationSettingsFromCache(UserModel user)
		=> await _settingsCache.Get(CacheKey(user));

	/// <summary>
	/// The key is prefixed with the model's type name, so user id 42 gives
	/// "ReservationSettingsModel:42".
	/// </summary>
	private string CacheKey(UserModel user) 
		=> $"{nameof(ReservationSettingsModel)}:{user.Id}";

	/// <summary>
	/// ReservationsEditableFrom is read with the "yyyy-MM-dd HH:mm" pattern.
	/// </summary>
	private static IEnumerable<ReservationSettingsModel> Map(List<ReservationSettingsPayload> jsonModels)
		=> jsonModels.Select(x => new ReservationSettingsModel
		{
			Id = x.Id,
			Caption = x.Caption,
			ReservationsEditableFrom = JsonHelper.TimeFromJson(x.ReservationsEditableFrom, "yyyy-MM-dd HH:mm"),
		});
}
