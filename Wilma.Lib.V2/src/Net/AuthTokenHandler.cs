/*
 * Stores each account's OIDC access token and its expiry in secure storage under the key
 * AccessToken:{id}, and reports whether that stored entry is still usable. TrySetTokens copies the
 * token from the account model into storage. The validity checks read the entry back and compare
 * its expiry with the current UTC time. RemoveAccessAndRefreshToken deletes the entry and clears
 * the token fields on the model.
 */
using System.Threading.Tasks;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Net;

public interface IAuthTokenHandler
{
	Task TrySetTokens(IWilmaRestClient client, UserAccountModel userAccountModel);
	Task<(bool success, AccessToken token)> ValidateOrRefreshAccessToken(UserAccountModel userAccountModel);
	Task<(bool success, AccessToken token)> ValidateOrRefreshAccessToken(string userAccountId);
	Task<string> TryGetAccessTokenFromStorage(string userAccountId);
	Task<bool> IsAccessTokenValid(string userAccountId);
	Task RemoveAccessAndRefreshToken(UserAccountModel useraccount);
}

public enum PasswordState
{
	Ok,
	Changed,
	MfaRequired,
	Failed
}

/// <summary>
/// Keeps each account's OpenID access token in secure storage, with its expiry, after a sign-in.
/// Renewal itself is left to the sign-in provider, which asks here first.
/// </summary>
public class AuthTokenHandler : IAuthTokenHandler
{
	private readonly ISettingsService _settingsService;

	public AuthTokenHandler(ISettingsService settingsService)
	{
		_settingsService = settingsService;
	}

	/// <summary>
	/// Example: id 42 gives AccessToken:42. Every read, write and remove in this class goes through
	/// this key.
	/// </summary>
	private static string Key(string userAccountId) => $"AccessToken:{userAccountId}";

	public async Task TrySetTokens(IWilmaRestClient client, UserAccountModel userAccountModel)
	{
		// A null or empty token returns at once and leaves any earlier stored entry untouched.
		if (string.IsNullOrEmpty(userAccountModel.OidcAccessToken))
			return;

		await _settingsService.WriteToSecureStorage(Key(userAccountModel.Id),
			new AccessToken { Token = userAccountModel.OidcAccessToken, Expires = userAccountModel.OidcExpires });
	}

	/// <summary>
	/// Only the token stored for the account's current sign-in counts: tokens from a new
	/// registration still need their Wilma sign-in.
	/// </summary>
	public async Task<(bool success, AccessToken token)> ValidateOrRefreshAccessToken(UserAccountModel userAccountModel)
	{
		var (success, token) = await ValidateOrRefreshAccessToken(userAccountModel.Id);
		// This is plain string equality, so a stored token that differs from the model's current
		// one fails even when it has not expired.
		return success && token.Token == userAccountModel.OidcAccessToken ? (true, token) : (false, null);
	}

	public async Task<(bool success, AccessToken token)> ValidateOrRefreshAccessToken(string userAccountId)
	{
		var token = await _settingsService.ReadFromSecureStorage<AccessToken>(Key(userAccountId));
		// Expiry is strict, so an entry that expires exactly now counts as invalid. Nothing is
		// renewed or written here; a missing or expired entry gives (false, null).
		return token != null && token.Expires > DateTimeOffset.UtcNow ? (true, token) : (false, null);
	}

	/// <summary>
	/// Returns the stored token even after it has expired, and null when nothing is stored.
	/// </summary>
	public async Task<string> TryGetAccessTokenFromStorage(string userAccountId) =>
		(await _settingsService.ReadFromSecureStorage<AccessToken>(Key(userAccountId)))?.Token;

	public async Task<bool> IsAccessTokenValid(string userAccountId) =>
		(await ValidateOrRefreshAccessToken(userAccountId)).success;

	public async Task RemoveAccessAndRefreshToken(UserAccountModel useraccount)
	{
		if (useraccount == null)
			return;

		// Storage is cleared first, so if that call throws, the model keeps its tokens.
		await _settingsService.RemoveFromSecureStorage(Key(useraccount.Id));
		useraccount.OidcAccessToken = null;
		useraccount.OidcRefreshToken = null;
	}
}
