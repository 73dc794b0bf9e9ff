/*
 * Builds the sign-in address for an OpenID provider and later trades the returned code, or a
 * refresh token, for a token bundle. CreateOpenIDRegistrationUrl must run first for the code
 * exchange: ExchangeAuthCodeToTokenBundle loads the registration it saved, by the id taken from
 * the state, to resend the same client id and code verifier. Discovery and token requests each use
 * a session-free client made for that endpoint's address. RedirectUri must be set before building
 * the URL or exchanging a code, since both send it.
 */
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Wilma.Lib.V2.DataSources.OIdcLogin;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.OpenID;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

/// <summary>
/// OpenID sign-in with an authorization code and PKCE: the provider's endpoints come from its
/// discovery document, and each sign-in keeps a registration (client id, discovery address, code
/// verifier) under a random id that travels in the state.
/// </summary>
public class OpenIDService : IOpenIDService
{
	private readonly IRestClientProvider _restClientProvider;
	private readonly IOpenIDServicePersistence _persistence;

	public OpenIDService(IRestClientProvider restClientProvider, IOpenIDServicePersistence persistence)
	{
		_restClientProvider = restClientProvider;
		_persistence = persistence;
	}

	/// <summary>
	/// Not set by the constructor; the authorization request and the code exchange must send the
	/// same value, because the provider compares them.
	/// </summary>
	public string RedirectUri { get; set; }

	public static string CreateRandomString(int length)
	{
		const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
		// Each character is drawn from these 62 symbols by a cryptographic generator.
		return RandomNumberGenerator.GetString(chars, length);
	}

	public Task<string> CreateOpenIDRegistrationUrl(OidcProvider provider, string wilmaUrl) =>
		CreateOpenIDRegistrationUrl(provider, wilmaUrl, provider.ClientId);

	public async Task<string> CreateOpenIDRegistrationUrl(OidcProvider provider, string wilmaUrl, string app_clientid)
	{
		var discovery = await Discover(provider.ConfigurationUri);
		// The 16-character id keys the saved registration. The 64-character verifier falls within
		// the 43 to 128 characters that PKCE allows.
		var registrationId = CreateRandomString(16);
		var registration = new OpenIDRegistration
		{
			ClientID = app_clientid,
			ConfigurationUri = provider.ConfigurationUri,
			CodeVerifier = CreateRandomString(64),
		};
		_persistence.SaveRegistration(registrationId, registration);

		// The S256 challenge is the SHA-256 of the verifier's ASCII bytes in unpadded base64url;
		// the verifier itself is sent only at the code exchange.
		var challenge = Base64Url(SHA256.HashData(Encoding.ASCII.GetBytes(registration.CodeVerifier)));
		// The state is a JSON object, so it is escaped before it goes into the query.
		var state = JsonConvert.SerializeObject(new OidcStateHolder { RegistrationID = registrationId });
		// The discovery values are JsonElement objects from System.Text.Json, and a string value
		// formats as its plain text; a missing key throws KeyNotFoundException.
		return $"{discovery["authorization_endpoint"]}?response_type=code&scope=openid%20email" +
			$"&client_id={Uri.EscapeDataString(app_clientid)}&redirect_uri={Uri.EscapeDataString(RedirectUri)}" +
			$"&state={Uri.EscapeDataString(state)}&code_challenge={challenge}&code_challenge_method=S256";
	}

	public async Task<TokenBundle> ExchangeAuthCodeToTokenBundle(string code, string registration_id, string wilmaUrl)
	{
		var registration = LoadRegistration(registration_id);
		var tokenEndpoint = new Uri((await Discover(registration.ConfigurationUri))["token_endpoint"].ToString());
		// Only the endpoint's path goes into the request, because the session-free client below is
		// created for tokenEndpoint itself.
		var request = new AuthCodeToTokenBundleRequest(tokenEndpoint.AbsolutePath)
		{
			Client_id = registration.ClientID,
			Grant_type = "authorization_code",
			Redirect_uri = RedirectUri,
			Code = code,
			Code_verifier = registration.CodeVerifier,
		};
		return await _restClientProvider.GetSessionFreeRestClient(tokenEndpoint)
			.PostAsync<TokenBundle, AuthCodeToTokenBundleRequest>(request);
	}

	public async Task<TokenBundle> FetchTokenBundle(string refresh_token, string client_id, string configuration_endpoint, string wilmaUrl)
	{
		// Unlike the code exchange, no saved registration is needed here: the caller supplies the
		// client id and the discovery address.
		var tokenEndpoint = new Uri((await Discover(configuration_endpoint))["token_endpoint"].ToString());
		var request = new TokenBundleRequest(tokenEndpoint.AbsolutePath)
		{
			Client_id = client_id,
			Grant_type = "refresh_token",
			Refresh_token = refresh_token,
		};
		return await _restClientProvider.GetSessionFreeRestClient(tokenEndpoint)
			.PostAsync<TokenBundle, TokenBundleRequest>(request);
	}

	public OpenIDRegistration LoadRegistration(string registrationID) => _persistence.LoadRegistration(registrationID);

	public OidcProvider LoadProvider(string oidc_clientid) => _persistence.LoadProvider(oidc_clientid);

	public void SaveProvider(OidcProvider provider) => _persistence.SaveProvider(provider);

	/// <summary>
	/// Reads the email claim from the token's payload; the signature is not checked here.
	/// </summary>
	public string GetEmailFromIdToken(string id_token)
	{
		// The payload is the second dot-separated part of the JWT and is base64url; mapping '-'
		// and '_' back lets Convert.FromBase64String read it.
		var payload = id_token.Split('.')[1].Replace('-', '+').Replace('_', '/');
		// Pads to a multiple of four: a length of 22 gets (4 - 22 % 4) % 4 = 2 '=' characters, and
		// a length of 24 gets none.
		payload = payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=');
		// A payload without an email claim gives null.
		return (string)JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)))["email"];
	}

	private async Task<Dictionary<string, object>> Discover(string configurationUri)
	{
		var uri = new Uri(configurationUri);
		// PathAndQuery is resolved against the client built from the same URI, which keeps any
		// query string.
		return await _restClientProvider.GetSessionFreeRestClient(uri).GetAsync<Dictionary<string, object>>(uri.PathAndQuery);
	}

	/// <summary>
	/// Standard base64 turned into unpadded base64url, as PKCE challenges require.
	/// </summary>
	private static string Base64Url(byte[] bytes) =>
		Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
}
