/*
 * Builds per-user news endpoints under the user's slug and fetches them through the supplied REST
 * client. Both methods deserialize into the same list JSON shape, and the single-item call just
 * picks the first entry of that list.
 */
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources;

public class AnnouncementDataSource : IAnnouncementDataSource
{
    public async Task<AnnouncementJson> GetAnnouncementContentAsync(IWilmaRestClient client, UserModel userModel,
        int itemId)
    {
        var r = new BaseGetRequest($"{userModel.Slug}/news/index_json/{itemId}");
        var response = await client.GetAsync<AnnouncementListJson, BaseGetRequest>(r);
        // An absent or empty News list yields null rather than an exception.
        return response.News is { Count: > 0 } ? response.News.FirstOrDefault() : null;
    }

    public async Task<AnnouncementListJson> GetAnnouncementsAsync(IWilmaRestClient client, UserModel userModel)
    {
        var r = new BaseGetRequest($"{userModel.Slug}/news/index_json");
        return await client.GetAsync<AnnouncementListJson, BaseGetRequest>(r);
    }
}
