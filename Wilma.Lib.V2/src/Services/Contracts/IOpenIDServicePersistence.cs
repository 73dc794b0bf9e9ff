using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models.OpenID;

namespace Wilma.Lib.V2.Services.Contracts;

/// <summary>
/// Part of secondary OpenID Service that is for providing persistent storage for OpenID client registrations
/// and OIDC Providers.
/// </summary>
public interface IOpenIDServicePersistence
{
	/// <summary>
	/// Save a new OpenID client registration to a persistent storage
	/// </summary>
	void SaveRegistration(string registration_id, OpenIDRegistration registration);

	/// <summary>	
	/// Load an OpenID client registration from a persistent storage
	/// </summary>
	OpenIDRegistration LoadRegistration(string registration_id);
	


	/// <summary>
	/// Save an OIDC provider to a persistent storage
	/// </summary>
	void SaveProvider(OidcProvider provider);


	/// <summary>
	///  Load an OIDC provider from a persistent storage
	/// </summary>
	OidcProvider LoadProvider(string client_id);
}
