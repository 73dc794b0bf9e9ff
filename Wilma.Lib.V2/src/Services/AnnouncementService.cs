/*
 * Fetches a user's announcements through that user's session client, maps them to models and
 * writes them to caches. The FromCache methods read only what an earlier fetch inserted and never
 * call the server. ListOfAnnouncementsAsync writes the user's whole list under one key, and
 * GetAnnouncementContentAsync writes each single announcement under a key that also holds its id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

/// <summary>
/// Announcements are cached as one list per role; a single announcement's content is cached under
/// its own key.
/// </summary>
public class AnnouncementService : IAnnouncementService
{
	private readonly IRestClientProvider _restClientProvider;
	private readonly IAnnouncementDataSource _source;
	private readonly IGenericCache<Announcement[]> _cache;
	private readonly IGenericCache<Announcement> _contentCache;

	/// <summary>
	/// The keys include the user's Id so that each account's entries stay apart; for example, user
	/// 7 and item 42 give "Announcement:7:42".
	/// </summary>
	internal static string Key(UserModel user) => $"Announcements:{user.Id}";
	internal static string Key(UserModel user, int itemId) => $"Announcement:{user.Id}:{itemId}";

	public AnnouncementService(
		IRestClientProvider restClientProvider,
		IAnnouncementDataSource source,
		IGenericCache<Announcement[]> cache,
		IGenericCache<Announcement> contentCache)
	{
		_restClientProvider = restClientProvider;
		_source = source;
		_cache = cache;
		_contentCache = contentCache;
	}

	public async Task<List<Announcement>> ListOfAnnouncementsAsync(UserModel user)
	{
		var restClient = _restClientProvider.GetSessionRestClient(user);
		var json = await _source.GetAnnouncementsAsync(restClient, user).ConfigureAwait(false);
		// A null response or a missing News list gives an empty list, and that empty list is still
		// written to the cache.
		var announcements = (json?.News ?? []).Select(Map).ToList();
		await _cache.Insert(Key(user), announcements.ToArray()).ConfigureAwait(false);
		return announcements;
	}

	public async Task<IEnumerable<Announcement>> ListFromCache(UserModel userModel)
	{
		// A null user returns an empty list before Key would dereference it, and a cache miss also
		// returns an empty list.
		if (userModel == null)
			return [];

		return await _cache.Get(Key(userModel)).ConfigureAwait(false) ?? [];
	}

	public async Task<Announcement?> GetAnnouncementContentAsync(int itemID, UserModel userModel)
	{
		var restClient = _restClientProvider.GetSessionRestClient(userModel);
		var json = await _source.GetAnnouncementContentAsync(restClient, userModel, itemID).ConfigureAwait(false);
		// Null content is neither mapped nor cached, so any copy cached earlier is left as it was.
		if (json == null)
			return null;

		var announcement = Map(json);
		await _contentCache.Insert(Key(userModel, itemID), announcement).ConfigureAwait(false);
		return announcement;
	}

	public async Task<Announcement?> GetAnnouncementContentFromCacheAsync(int itemID, UserModel userModel) =>
		await _contentCache.Get(Key(userModel, itemID)).ConfigureAwait(false);

	/// <summary>
	/// StartDate is parsed with the "yyyy-MM-dd" format by JsonHelper.TimeFromJson.
	/// </summary>
	private static Announcement Map(AnnouncementJson json) => new Announcement
	{
		ItemID = json.Id,
		Title = json.Topic,
		Subtitle = json.Description,
		Creator = json.Creator,
		Content = json.ContentHtml,
		SentTime = JsonHelper.TimeFromJson(json.StartDate, "yyyy-MM-dd"),
	};
}
