using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// Authentication data source provide access to API to do proper authentication and logout from the service.
/// Can sync to UserAccountModel with Login and Logout method.
/// </summary>
public interface IBasicAuthenticationDataSource
{
    /// <summary>
    /// Login for a wilma service.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userAccountModel">model to send</param>
    /// <returns>logged in LoginResultJson</returns>
    Task<LoginResultJson> Login(Services.Contracts.IWilmaRestClient client, UserAccountModel userAccountModel);

    /// <summary>
    /// Logout from a wilma service.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userAccountModel">sending model</param>
    /// <returns>sessionjson</returns>
    Task<SessionJson> Logout(Services.Contracts.IWilmaRestClient client, UserAccountModel userAccountModel);
}
