/*
 * Removes each Akavache entry whose key starts with the given prefix, plus its "CustomCreatedAt-"
 * companion entry. It then flushes the cache and returns how many prefixed keys it found.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Akavache;

namespace Wilma.Lib.V2.DataSources;

public static class GenericCacheHelpers
{
	public static Task<Int32> DeleteByPrefix(String prefix)
	{
		return DeleteByPrefix(BlobCache.LocalMachine, prefix);
	}

	public static async Task<Int32> DeleteByPrefix(IBlobCache cache, String prefix)
	{
		if (cache == null)
			throw new ArgumentNullException(nameof(cache));

		if (String.IsNullOrWhiteSpace(prefix))
			return 0;

		var allKeys = await cache.GetAllKeys()
			.FirstAsync();

		var keysToRemove = allKeys
			.Where(k => k.StartsWith(prefix, StringComparison.Ordinal))
			.Distinct()
			.ToArray();

		foreach (var key in keysToRemove)
		{
			await cache.Invalidate(key);

			// Companion keys that matched the prefix themselves are skipped, so no doubly prefixed
			// key is invalidated.
			if (!key.StartsWith("CustomCreatedAt-", StringComparison.Ordinal))
			{
				await cache.Invalidate(String.Concat("CustomCreatedAt-", key));
			}
		}

		await cache.Flush();

		return keysToRemove.Length;
	}

}
