/*
 * String key-value store with async get, set, remove and clear.
 */
using System.Threading.Tasks;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IStorageProvider
{
  Task<string> GetAsync(string key);

  Task SetAsync(string key, string value);

  Task Clear();

  Task Remove(string key);
}
