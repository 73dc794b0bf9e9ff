/*
 * Stores typed values as strings in two IStorageProvider instances, one for plain settings and one
 * for secure storage, chosen by constructor argument order. Every write passes through
 * SerializeIfNeeded and every read through DeserializeIfNeeded, so strings are stored raw and
 * other types as Newtonsoft JSON.
 */
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

/// <inheritdoc cref="ISettingsService"/>
public class SettingsService : ISettingsService
{
    private readonly IStorageProvider _storageProvider;

    private readonly IStorageProvider _secureStorageProvider;

    /// <summary>
    /// Both parameters share one interface, so swapping the arguments silently swaps where settings
    /// and secure values go.
    /// </summary>
    public SettingsService(IStorageProvider storageProvider, IStorageProvider secureStorageProvider)
    {
        this._storageProvider = storageProvider;
        this._secureStorageProvider = secureStorageProvider;
    }


    /// <inheritdoc/>
    public async Task ClearSecureStorage()
    {
        await _secureStorageProvider.Clear();
    }

    /// <inheritdoc/>
    public async Task ClearSettings()
    {
        await _storageProvider.Clear();
    }

    /// <inheritdoc/>
    public async Task<T> ReadFromSecureStorage<T>(string key)
    {
        var value = await _secureStorageProvider.GetAsync(key);
        return await DeserializeIfNeeded<T>(value);
    }

    /// <inheritdoc/>
    public async Task<T> ReadFromSettings<T>(string key)
    {
        var value = await _storageProvider.GetAsync(key);
        return await DeserializeIfNeeded<T>(value);
    }

    /// <inheritdoc/>
    public async Task RemoveFromSecureStorage(string key)
    {
        await _secureStorageProvider.Remove(key);
    }

    /// <inheritdoc/>
    public async Task RemoveFromSettings(string key)
    {
        await _storageProvider.Remove(key);
    }

    /// <inheritdoc/>
    public async Task WriteToSecureStorage<T>(string key, T value)
    {
        var serializedValue = await SerializeIfNeeded(value);
        await _secureStorageProvider.SetAsync(key, serializedValue);
    }

    /// <inheritdoc/>
    public async Task WriteToSettings<T>(string key, T value)
    {
        var serializedValue = await SerializeIfNeeded(value);
        await _storageProvider.SetAsync(key, serializedValue);
    }

    /// <summary>
    /// Serializes an object to JSON.
    /// Note that string is considered an incompatible object for serialization
    /// and will not be serialized.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private async Task<string> SerializeIfNeeded(object value)
    {
        // Strings skip JSON so they are stored without added quotes; for example, an int 5 is
        // stored as "5" and a string abc as abc.
        if (value is string st)
        {
            return st;
        }

        return await Task.FromResult<string>(Newtonsoft.Json.JsonConvert.SerializeObject(value));
    }

    private async Task<T> DeserializeIfNeeded<T>(string value)
    {
        // Empty or missing values yield default(T); with SettingsStorageProvider a missing key
        // comes back as an empty string and lands here, and a stored empty string reads back as
        // null for a string T.
        if (string.IsNullOrEmpty(value))
        {
            return await Task.FromResult(default(T));
        }

        // A string T returns the raw text, matching how SerializeIfNeeded stored it; parsing
        // unquoted text as JSON would fail.
        if (typeof(T) == typeof(string))
        {
            return (T)Convert.ChangeType(value, typeof(string));
        }

        return await Task.FromResult<T>(Newtonsoft.Json.JsonConvert.DeserializeObject<T>(value));
    }
}
