/*
 * Adapts the MAUI SecureStorage API to IStorageProvider; Clear and Remove run synchronously and
 * return an already completed task, while the get and set methods await the platform's
 * asynchronous calls.
 */
using Microsoft.Maui.Storage;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

/// <inheritdoc cref="IStorageProvider"/>
public class SecureStorageProvider : IStorageProvider
{
    /// <inheritdoc/>
    public Task Clear()
    {
        SecureStorage.RemoveAll();
        return Task.CompletedTask;
    }

    /// <inheritdoc/>
    public async Task<string> GetAsync(string key)
    {
        return await SecureStorage.GetAsync(key);
    }

    /// <inheritdoc/>
    public Task Remove(string key)
    {
        SecureStorage.Remove(key);
        return Task.CompletedTask;
    }

    /// <inheritdoc/>
    public async Task SetAsync(string key, string value)
    {
        await SecureStorage.SetAsync(key, value);
    }
}
