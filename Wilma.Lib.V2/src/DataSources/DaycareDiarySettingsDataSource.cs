/*
 * Fetches the reservation settings for the user's schools with one GET under the user's slug,
 * sending no form key or other parameters.
 */
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources;

public class DaycareDiarySettingsDataSource : IDaycareDiarySettingsDataSource
{
    public async Task<ReservationSettingsJson> ReservationSettings(IWilmaRestClient client, UserModel userModel)
    {
        BaseGetRequest request = new BaseGetRequest($"{userModel.Slug}{"/api/v1/settings/schools"}");

        return await client.GetAsync<ReservationSettingsJson, BaseGetRequest>(request).ConfigureAwait(false);
    }
}
