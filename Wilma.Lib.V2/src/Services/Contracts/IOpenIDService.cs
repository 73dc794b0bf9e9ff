/*
 * Contract for OpenID client handling. It builds a registration URL for a provider and a Wilma
 * URL, and trades an authorization code or a refresh token for a TokenBundle. It also loads
 * registrations, loads and saves providers, and reads the email from an ID token.
 */
using System.Threading.Tasks;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models.OpenID;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IOpenIDService
{

	Task<string> CreateOpenIDRegistrationUrl(OidcProvider provider, string wilmaUrl);

	Task<string> CreateOpenIDRegistrationUrl(OidcProvider provider, string wilmaUrl, string app_clientid);


	Task<TokenBundle> ExchangeAuthCodeToTokenBundle(string code, string registration_id, string wilmaUrl);

	
	OpenIDRegistration LoadRegistration(string registrationID);
	

	string RedirectUri { get; set; }

	OidcProvider LoadProvider(string oidc_clientid);

	void SaveProvider(OidcProvider provider);

	Task<TokenBundle> FetchTokenBundle(string refresh_token, string client_id, string configuration_endpoint, string wilmaUrl);

	string GetEmailFromIdToken(string id_token);
}
