using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// Server must support token authentication use this DataSource.
/// Announcement Data source access API V2 methods.
/// Different event calendar and announcements.
/// </summary>
public interface IAnnouncementDataSource
{
    /// <summary>
    /// List announcements.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <returns>AnnouncementListJson</returns>
    Task<AnnouncementListJson> GetAnnouncementsAsync(IWilmaRestClient client, UserModel userModel);

    /// <summary>
    /// We can get announcement content in single api method.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="itemId">int announcement id</param>
    /// <returns>AnnouncementJson</returns>
    Task<AnnouncementJson> GetAnnouncementContentAsync(IWilmaRestClient client, UserModel userModel, int itemId);
}
