namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// Cache where we can ask created date.
/// </summary>
public interface IGenericCache
{
    /// <summary>
    /// Get created date when inserting item to the cache
    /// </summary>
    /// <param name="key">string</param>
    /// <returns>Task of DateTimeOffset?</returns>
    Task<DateTimeOffset?> GetCreatedAt(string key);

    /// <summary>
    /// Get custom created date when inserting item to the cache
    /// </summary>
    /// <param name="key">string</param>
    /// <returns>Task of DateTimeOffset?</returns>
    Task<DateTimeOffset?> GetCustomCreatedAt(string key);

    /// <summary>
    /// Custom created at date is needed when we try to get list of items in single key with dynamic single cache length.
    /// </summary>
    /// <param name="key">string</param>
    /// <returns>Task</returns>
    Task ClearCustomCreatedAt(string key);
}

/// <summary>
/// Generic cache base.
/// </summary>
/// <typeparam name="T">Data type stored to the cache with this key</typeparam>
public interface IGenericCache<T> : IGenericCache
{
    /// <summary>
    /// Get item from cache with a cache key.
    /// </summary>
    /// <param name="key">string</param>
    /// <returns>Task of T</returns>
    Task<T> Get(string key);

    /// <summary>
    /// Insert item to the key with default length.
    /// </summary>
    /// <param name="key">string to insert</param>
    /// <param name="item">T item to insert</param>
    /// <returns>Task</returns>
    Task Insert(string key, T item);

    /// <summary>
    /// Insert item to the cache with custom length.
    /// </summary>
    /// <param name="key">string to insert</param>
    /// <param name="item">T item to insert</param>
    /// <param name="timeSpan">TimeSpan cache length this item</param>
    /// <returns>Task</returns>
    Task Insert(string key, T item, TimeSpan timeSpan);

    /// <summary>
    /// Delete item in a key.
    /// </summary>
    /// <param name="key">string key to delete cache</param>
    /// <returns>Task</returns>
    Task Delete(string key);
}
