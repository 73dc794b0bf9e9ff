using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// API V2 implementation for daycare diary settings datasource.
/// </summary>
public interface IDaycareDiarySettingsDataSource
{
    /// <summary>
    /// Service to get reservationSettings.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <returns>ReservationSettingsJson</returns>
    Task<ReservationSettingsJson> ReservationSettings(IWilmaRestClient client, UserModel userModel);
}
