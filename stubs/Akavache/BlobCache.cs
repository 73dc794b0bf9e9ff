// Stand-in for Akavache (not served here): a small working blob cache on System.Reactive with
// the members the app calls. Entries live in memory, stored as JSON so that a read hands back a
// copy, and expire after the time they were inserted with.
using System.Collections.Concurrent;
using System.Reactive;
using System.Reactive.Linq;
using Newtonsoft.Json;

namespace Akavache;

/// <summary>
/// Keeps entries in process memory as JSON with their creation and expiry times; each read
/// deserializes a new copy and drops expired entries.
/// </summary>
public interface IBlobCache
{
    DateTimeKind? ForcedDateTimeKind { get; set; }
    IObservable<Unit> InsertObject<T>(string key, T value, TimeSpan? expiration = null);
    IObservable<T> GetObject<T>(string key);
    IObservable<DateTimeOffset?> GetCreatedAt(string key);
    IObservable<IEnumerable<string>> GetAllKeys();
    IObservable<Unit> Invalidate(string key);
    IObservable<Unit> Flush();
}

public static class BlobCache
{
    /// <summary>
    /// Unlike Akavache, where LocalMachine persists to disk, this default keeps entries only for
    /// the life of the process.
    /// </summary>
    public static IBlobCache LocalMachine { get; set; } = new InMemoryBlobCache();
}

public class InMemoryBlobCache : IBlobCache
{
    private readonly ConcurrentDictionary<string, (string Json, DateTimeOffset CreatedAt, DateTimeOffset? ExpiresAt)> entries = new();

    public DateTimeKind? ForcedDateTimeKind { get; set; }

    public IObservable<Unit> InsertObject<T>(string key, T value, TimeSpan? expiration = null)
    {
        var now = DateTimeOffset.UtcNow;
        entries[key] = (JsonConvert.SerializeObject(value), now, expiration.HasValue ? now + expiration.Value : null);
        return Observable.Return(Unit.Default);
    }

    public IObservable<T> GetObject<T>(string key)
    {
        if (!TryGet(key, out var entry))
            return Observable.Throw<T>(new KeyNotFoundException(key));
        var settings = new JsonSerializerSettings();
        if (ForcedDateTimeKind == DateTimeKind.Local)
            settings.DateTimeZoneHandling = DateTimeZoneHandling.Local;
        else if (ForcedDateTimeKind == DateTimeKind.Utc)
            settings.DateTimeZoneHandling = DateTimeZoneHandling.Utc;
        return Observable.Return(JsonConvert.DeserializeObject<T>(entry.Json, settings));
    }

    public IObservable<DateTimeOffset?> GetCreatedAt(string key) =>
        Observable.Return(TryGet(key, out var entry) ? entry.CreatedAt : (DateTimeOffset?)null);

    public IObservable<IEnumerable<string>> GetAllKeys() =>
        Observable.Return(entries.Keys.Where(k => TryGet(k, out _)).ToList().AsEnumerable());

    public IObservable<Unit> Invalidate(string key)
    {
        entries.TryRemove(key, out _);
        return Observable.Return(Unit.Default);
    }

    public IObservable<Unit> Flush() => Observable.Return(Unit.Default);

    private bool TryGet(string key, out (string Json, DateTimeOffset CreatedAt, DateTimeOffset? ExpiresAt) entry)
    {
        if (entries.TryGetValue(key, out entry) && (entry.ExpiresAt == null || entry.ExpiresAt > DateTimeOffset.UtcNow))
            return true;
        entries.TryRemove(key, out _);
        return false;
    }
}
