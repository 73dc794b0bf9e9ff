/*
 * Fetches schedule data for a given day with a GET to the user's schedule path, sending a bare
 * mobile flag, the date and json format.
 */
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources
{
    public class ScheduleDataSource : IScheduleDataSource
    {
        public async Task<ScheduleJson> FetchSchedule(IWilmaRestClient client, UserModel user, DateTime dayInWeek)
        {
            // The day is sent as dd.MM.yyyy, day first with dots, not in ISO form.
            var date = dayInWeek.ToString("dd.MM.yyyy");
            var request = new BaseGetRequest($"{user.Slug}/schedule/index_json");
            request.AddParam("mobile");
            request.AddParam("date", date);
            request.Format = "json";
            var result = await client.GetAsync<ScheduleJson, BaseGetRequest>(request);
            return result;
        }
    }
}
