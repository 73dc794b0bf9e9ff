using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// Server must support OIDC authentication use this DataSource.
/// Get users models from config.json and user's own endpoint.
/// </summary>
public interface IUserDataSource
{
    /// <summary>
    /// Read config.json and call user's own endpoint to return user infoes.
    /// Wilma Cloud returns multiple roles for one user. One for each instance the user is bound to.
    /// </summary>
    /// <param name="restClient">IWilmaRestClient</param>
    /// <returns>System.Collections.Generic.IAsyncEnumerable<UserModel></returns>
    IAsyncEnumerable<UserModel> GetUserModels(IWilmaRestClient restClient);
}
