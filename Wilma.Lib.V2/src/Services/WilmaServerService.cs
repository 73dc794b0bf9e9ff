/*
 * Fetches Wilma server data through session-free REST clients. FetchWilmaList downloads the
 * published server list and maps each entry, turning a missing former URL into an empty string. It
 * caches the result for 30 minutes under a fixed key, which FetchWilmaListFromCache reads back.
 * Both methods return an empty list instead of failing.
 */
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Net;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

public class WilmaServerService : IWilmaServerService
{
    private readonly IRestClientProvider _restClientProvider;
    private const string _cacheKey = "wilmalistcache";
    private TimeSpan _cacheTime = TimeSpan.FromMinutes(30);
    private readonly IGenericCache<List<WilmaUrlEntity>> _cache;

    public WilmaServerService(IRestClientProvider restClientProvider, IGenericCache<List<WilmaUrlEntity>> cache)
    {
        _restClientProvider = restClientProvider;
        _cache = cache;
    }

    public async Task<ServerInfo?> FetchServerInfo(string url)
    {
        var request = new BaseGetRequest("/index_json")
        {
            LangId = LocalizationHelper.SelectedLanguage
        };
        // new Uri throws on a malformed or relative url, and that exception is not caught here.
        var response = await _restClientProvider.GetSessionFreeRestClient(new Uri(url))
            .GetAsync<ServerInfo, BaseGetRequest>(request);
        return response;
    }

    public async Task<List<WilmaUrlEntity>> FetchWilmaListFromCache()
    {
        return await _cache.Get(_cacheKey) ?? [];
    }

    public async Task<List<WilmaUrlEntity>> FetchWilmaList()
    {
        try
        {
            var response = await _restClientProvider
                .GetSessionFreeRestClient(new Uri(WilmaApi.WilmaUrlListDomain))
                .GetAsync<WilmaResponse>(WilmaApi.WilmaUrlListPage);
            var returnValue = Map(response);
            // The cache is written only after a successful download and mapping, so a failure
            // leaves any earlier cached list in place.
            await _cache.Insert(_cacheKey, returnValue, _cacheTime);
            return returnValue;
        }
        catch (Exception)
        {
            // This also catches a failed cache insert, which discards a list that had downloaded
            // correctly.
            return [];
        }
    }

    private static List<WilmaUrlEntity> Map(WilmaResponse list)
    {
        // The empty-string default keeps the case-insensitive Equals in the migration matching
        // from running on a null FormerUrl.
        return list.wilmat.Select(x => new WilmaUrlEntity { Url = x.url, Name = x.name, FormerUrl = x.formerUrl ?? string.Empty }).ToList();
    }
}

public class WilmaResponse
{
    public List<Wilmat> wilmat { get; set; }
}

public class Wilmat
{
    public string url { get; set; }
    public string name { get; set; }
    public string formerUrl { get; set; }
}
