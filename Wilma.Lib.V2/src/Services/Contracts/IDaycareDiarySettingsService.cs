/*
 * Contract for reading a user's reservation settings, from the server or the cache, as a sequence
 * of settings models.
 */
using Wilma.Lib.V2.DataSources.Json.EarlyEdu;
using Wilma.Lib.V2.Models;
using M = Wilma.Lib.V2.Models.EarlyEdu;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IDaycareDiarySettingsService
{
	Task<IEnumerable<M.ReservationSettingsModel>> GetReservationSettings(UserModel user);
	Task<IEnumerable<M.ReservationSettingsModel>> GetReservationSettingsFromCache(UserModel user);
}
