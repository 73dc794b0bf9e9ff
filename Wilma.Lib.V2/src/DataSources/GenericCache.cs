/*
 * Typed key-value cache on Akavache's shared LocalMachine store. Each insert writes the item and a
 * companion entry holding its UTC insert time under a prefixed key, with the same expiry, then
 * flushes to disk. Reads turn a missing key into a default value instead of an exception. Deleting
 * an item leaves its companion timestamp in place; ClearCustomCreatedAt removes that separately.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Akavache;
using System.Reactive.Linq;
using Wilma.Lib.V2.DataSources.Contracts;

namespace Wilma.Lib.V2.DataSources;

public class GenericCache<T> : IGenericCache<T>
{
    public GenericCache()
    {
        // This sets a property on the process-wide store, so creating any instance changes date
        // handling for every other user of LocalMachine.
        BlobCache.LocalMachine.ForcedDateTimeKind = DateTimeKind.Local;
    }

    public async Task Insert(string key, T item)
    {
        // Items written without an explicit lifetime expire after 14 days, and so does their
        // timestamp entry.
        await BlobCache.LocalMachine.InsertObject(key, item, TimeSpan.FromDays(14));
        await BlobCache.LocalMachine.InsertObject(CustomCreatedAtKey(key), DateTimeOffset.UtcNow, TimeSpan.FromDays(14));

        // Flushing after both writes pushes them to disk before the task completes.
        await BlobCache.LocalMachine.Flush();
    }

    public async Task Insert(string key, T item, TimeSpan timeSpan)
    {
        await BlobCache.LocalMachine.InsertObject(key, item, timeSpan);
        await BlobCache.LocalMachine.InsertObject(CustomCreatedAtKey(key), DateTimeOffset.UtcNow, timeSpan);

        await BlobCache.LocalMachine.Flush();
    }

    public async Task Delete(string key)
    {
        await BlobCache.LocalMachine.Invalidate(key);
        await BlobCache.LocalMachine.Flush();
    }

    public async Task<T> Get(string key)
    {
        try
        {
            // Akavache raises KeyNotFoundException for a missing or expired key, and this method
            // turns that into default(T); a stored default therefore looks the same as a missing
            // one.
            return await BlobCache.LocalMachine.GetObject<T>(key);
        }
        catch (KeyNotFoundException)
        {
            return default;
        }
    }

    public async Task<DateTimeOffset?> GetCreatedAt(string key)
    {
        // This returns Akavache's own metadata time for the key, which can differ from the
        // timestamp this class stores itself.
        return await BlobCache.LocalMachine.GetCreatedAt(key);
    }

    private string CustomCreatedAtKey(string key) => "CustomCreatedAt-" + key;

    public async Task<DateTimeOffset?> GetCustomCreatedAt(string key)
    {
        try
        {
            return await BlobCache.LocalMachine.GetObject<DateTimeOffset>(CustomCreatedAtKey(key));
        }
        catch (KeyNotFoundException)
        {
            return null;
        }
    }

    public async Task ClearCustomCreatedAt(string key)
    {
        await Delete(CustomCreatedAtKey(key));
    }
}
