/*
 * Contract for a user's announcements: a list call and a by-id content call against the server,
 * each with a cache twin. The by-id calls may return null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IAnnouncementService
{
	Task<List<Announcement>> ListOfAnnouncementsAsync(UserModel user);
	Task<Announcement?> GetAnnouncementContentAsync(int itemID, UserModel userModel);
	Task<Announcement?> GetAnnouncementContentFromCacheAsync(int itemID, UserModel userModel);
	Task<IEnumerable<Announcement>> ListFromCache(UserModel userModel);
}
