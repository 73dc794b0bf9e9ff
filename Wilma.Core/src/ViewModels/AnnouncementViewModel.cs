/*
 * Fetches announcements for one person, either the whole list or one item by id, from the server
 * or from the service's cache. Server calls go through the session service's
 * ApiCallTryReloginIfRequiredAsync. Cache reads call the announcement service directly. All of
 * them use the person set by Initialize.
 */
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.ViewModels;

/// <summary>
/// Announcements of the person given to Initialize, as a list and one at a time.
/// </summary>
public class AnnouncementViewModel(IAnnouncementService announcementService, ISessionService sessionService) : IAnnouncementViewModel
{
    private readonly IAnnouncementService _announcementService = announcementService;
    /// <summary>
    /// Null until Initialize runs; any fetch before that passes null to the service.
    /// </summary>
    private UserModel _person;

    public ISessionService SessionService { get; } = sessionService;

    /// <summary>
    /// Must be called before any fetch; every service call passes this person.
    /// </summary>
    public void Initialize(UserModel person)
    {
        _person = person;
    }

    public async Task<List<Announcement>?> GetAnnouncementFromServer()
    {
        return await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _announcementService.ListOfAnnouncementsAsync(_person)).ConfigureAwait(false);
    }

    public async Task<List<Announcement>?> GetAnnouncementFromCache()
    {
        var announcements = await _announcementService.ListFromCache(_person).ConfigureAwait(false);
        // Copies the cached sequence into a new list; a null cache result stays null.
        return announcements?.ToList();
    }

    public async Task<Announcement?> GetAnnouncementContent(int itemid)
    {
        return await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _announcementService.GetAnnouncementContentAsync(itemid, _person)).ConfigureAwait(false);
    }

    /// <summary>
    /// Reads a single item from the cache without the session wrapper, so no server call is made
    /// here.
    /// </summary>
    public async Task<Announcement?> GetAnnouncementContentFromCache(int itemid)
    {
        return await _announcementService.GetAnnouncementContentFromCacheAsync(itemid, _person).ConfigureAwait(false);
    }
}
