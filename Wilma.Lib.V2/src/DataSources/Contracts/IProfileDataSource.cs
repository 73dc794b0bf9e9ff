using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// List profiles with master profile status.
/// </summary>
public interface IProfileDataSource
{
    /// <summary>
    /// Get list of ProfileListJson.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <returns>Task ProfileListJson</returns>
    Task<ProfileListJson> GetProfilesList(IWilmaRestClient client, UserModel userModel);

    /// <summary>
    /// Get ProfileClassDetailsJson.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="classId">int classId</param>
    /// <returns>Task ProfileClassDetailsJson</returns>
    Task<ProfileClassDetailsJson> GetProfilesClassDetails(IWilmaRestClient client, UserModel userModel, int classId);
}
