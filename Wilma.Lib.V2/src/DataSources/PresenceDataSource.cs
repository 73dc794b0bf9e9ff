/*
 * Reads a user's presence history between two dates from the presences API under the user's slug.
 * It returns the payload list from inside the response wrapper.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Lib.V2.Models.EarlyEdu;

namespace Wilma.Lib.V2.DataSources
{
    public class PresenceDataSource : IPresenceDataSource
    {
        public async Task<IEnumerable<JsonPresenceHistoryJson>> GetPresences(IWilmaRestClient client, UserModel userModel, DateTime startDate, DateTime endDate)
        {
            var request = new BaseGetRequest(userModel.Slug + @"/api/v1/presences");
            // Dates go out as yyyy-MM-dd, so the time of day is dropped and only the calendar day
            // counts.
            request.AddParam("startdate", startDate.ToString("yyyy-MM-dd"));
            request.AddParam("enddate", endDate.ToString("yyyy-MM-dd"));
            PresenceListJson response = await client.GetAsync<PresenceListJson, BaseGetRequest>(request);

            // The wrapper is unwrapped here, so callers receive the payload list directly.
            return response.payload;
        }
    }
}
