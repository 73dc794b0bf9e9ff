/*
 * Adapts MAUI Preferences to IStorageProvider, with every call completing synchronously; a missing
 * key reads as an empty string rather than null, which SettingsService treats as no value.
 */
using Microsoft.Maui.Storage;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

/// <inheritdoc cref="IStorageProvider"/>
public class SettingsStorageProvider : IStorageProvider
{
    /// <inheritdoc/>
    public Task Clear()
    {
        Preferences.Clear();
        return Task.CompletedTask;
    }

    /// <inheritdoc/>
    public async Task<string> GetAsync(string key)
    {
        return Preferences.Get(key, string.Empty);
    }

    /// <inheritdoc/>
    public Task Remove(string key)
    {
        Preferences.Remove(key);
        return Task.CompletedTask;
    }

    /// <inheritdoc/>
    public Task SetAsync(string key, string value)
    {
        Preferences.Set(key, value);
        return Task.CompletedTask;
    }
}
