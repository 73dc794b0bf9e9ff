using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// A service to send a reset password link to a user's email.
/// </summary>
public interface IResetPasswordDataSource
{
    /// <summary>
    /// Sends reset password link by the username and email.
    /// </summary>
    /// <param name="client">IRestClient</param>
    /// <param name="username">string</param>
    /// <param name="email">string</param>
    /// <returns>ResetPasswordJson</returns>
    Task<ResetPasswordJson> SendResetPasswordLinkAsync(IWilmaRestClient client, string username, string email);
}
