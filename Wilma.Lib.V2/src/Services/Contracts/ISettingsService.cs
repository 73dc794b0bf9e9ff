/*
 * Key-value storage with two separate stores, plain settings and secure storage. Each store offers
 * a typed write, a nullable read, a remove and a clear-all.
 */
using System.Threading.Tasks;

namespace Wilma.Lib.V2.Services.Contracts;

public interface ISettingsService
{
  Task WriteToSettings<T>(string key, T value);
  Task<T?> ReadFromSettings<T>(string key);
  Task RemoveFromSettings(string key);
  Task ClearSettings();

  Task WriteToSecureStorage<T>(string key, T value);
  Task<T?> ReadFromSecureStorage<T>(string key);
  Task RemoveFromSecureStorage(string key);
  Task ClearSecureStorage();
}
