using System.Threading.Tasks;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Net;

/// <summary>
/// Token handling for a user account: reading stored access tokens, checking them, refreshing them
/// and clearing them.
/// </summary>
public interface IAuthTokenHandler
{
	Task TrySetTokens(IWilmaRestClient client, UserAccountModel userAccountModel);
	/// <summary>
	/// The bool tells whether a usable access token came back, so check it before trusting the
	/// token.
	/// </summary>
	Task<(bool success, AccessToken token)> ValidateOrRefreshAccessToken(UserAccountModel userAccountModel);
	Task<(bool success, AccessToken token)> ValidateOrRefreshAccessToken(string userAccountId);
	Task<string> TryGetAccessTokenFromStorage(string userAccountId);
	Task<bool> IsAccessTokenValid(string userAccountId);
	Task RemoveAccessAndRefreshToken(UserAccountModel useraccount);
}

/// <summary>
/// Outcome of a password sign-in, where MfaRequired means a second step is still needed.
/// </summary>
public enum PasswordState
{
	Ok,
	Changed,
	MfaRequired,
	Failed
}
