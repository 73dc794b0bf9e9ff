/*
 * Streams a server account's users asynchronously and fetches a user's photo bytes from the server
 * or the cache, with a check on whether the cached photo is valid.
 */
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IUserService
{
  public IAsyncEnumerable<UserModel> GetUserModels(UserAccountModel userAccountModel);

  public Task<byte[]?> GetUserPhotoAsync(UserModel userModel);
  public Task<byte[]?> GetUserPhotoFromCacheAsync(UserModel userModel);
  public Task<bool> IsPhotoCacheValid(UserModel userModel);
}
