using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.OpenID;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

/// <summary>
/// Keeps OpenID registrations and providers in the app settings, so a provider can still be found
/// when its account signs in again later.
/// </summary>
public class OpenIDServicePersistence : IOpenIDServicePersistence
{
	private readonly ISettingsService _settingsService;

	public OpenIDServicePersistence(ISettingsService settingsService)
	{
		_settingsService = settingsService;
	}

	public void SaveRegistration(string registration_id, OpenIDRegistration registration) =>
		_settingsService.WriteToSettings($"OidcRegistration:{registration_id}", registration).GetAwaiter().GetResult();

	public OpenIDRegistration LoadRegistration(string registration_id) =>
		_settingsService.ReadFromSettings<OpenIDRegistration>($"OidcRegistration:{registration_id}").GetAwaiter().GetResult();

	public void SaveProvider(OidcProvider provider) =>
		_settingsService.WriteToSettings($"OidcProvider:{provider.ClientId}", provider).GetAwaiter().GetResult();

	public OidcProvider LoadProvider(string client_id) =>
		_settingsService.ReadFromSettings<OidcProvider>($"OidcProvider:{client_id}").GetAwaiter().GetResult();
}
