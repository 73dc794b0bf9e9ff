/*
 * Stores the device token in the settings service under one fixed key. The public methods only
 * delegate to private ones. Loading turns any exception from the settings read into an empty
 * string. Saving a null or empty token removes the key rather than storing it.
 */
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.Services;

public class TokenHandler : ITokenHandler
{
    private readonly ISettingsService _settingsService;
    public static readonly string DeviceTokenSettingsKey = "DEVICE_TOKEN";

    public TokenHandler(ISettingsService settingsService)
    {
        _settingsService = settingsService;
    }

    public async Task<string> LoadToken()
    {
        return await LoadTokenInternal();
    }

    public async Task SaveToken(string token)
    {
        await SaveTokenInternal(token);
    }

    private async Task<string> LoadTokenInternal()
    {
        try
        {
            return await _settingsService.ReadFromSettings<string>(DeviceTokenSettingsKey);
        }
        catch
        {
            return string.Empty;
        }
    }

    private async Task SaveTokenInternal(string token)
    {
        // An empty token means clear, so no empty value is ever written.
        if (string.IsNullOrEmpty(token))
        {
            await _settingsService.RemoveFromSettings(DeviceTokenSettingsKey);
        }
        else
        {
            await _settingsService.WriteToSettings(DeviceTokenSettingsKey, token);
        }
    }
}
