/*
 * Lists the roles under an account, stamping each with its account's Id and URL. Also fetches user
 * photos and caches their bytes under an id-based key. A cache age check tells callers whether a
 * stored photo is older than two days.
 */
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

public class UserService : IUserService
{
    private readonly IRestClientProvider _restClientProvider;
    private readonly IUserDataSource _userDataSource;
    private readonly IPhotoDataSource _photoDataSource;
    private readonly IGenericCache<byte[]> _byteCache;

    /// <summary>
    /// Photos at least this old count as outdated. It is a static field, so changing it affects
    /// every instance.
    /// </summary>
    internal static TimeSpan OutdatedCacheTimeSpan = TimeSpan.FromDays(2);

    public UserService(IRestClientProvider restClientProvider, IUserDataSource userDataSource,
        IPhotoDataSource photoDataSource, IGenericCache<byte[]> byteCache)
    {
        _restClientProvider = restClientProvider;
        _userDataSource = userDataSource;
        _photoDataSource = photoDataSource;
        _byteCache = byteCache;
    }

    /// <summary>
    /// Lazy: nothing is requested until the caller enumerates. Each role gets ParentId set to the
    /// account Id, which is what the account manager uses to cascade removals.
    /// </summary>
    public async IAsyncEnumerable<UserModel> GetUserModels(UserAccountModel userAccountModel)
    {

        var wilmaRestClient = _restClientProvider.GetSessionRestClient(userAccountModel);
        var users = _userDataSource.GetUserModels(wilmaRestClient);
        await foreach (var userModel in users)
        {
            userModel.ParentId = userAccountModel.Id;
            userModel.WilmaUrl = userAccountModel.WilmaUrl;
            yield return userModel;
        }

    }

    public async Task<byte[]?> GetUserPhotoFromCacheAsync(UserModel userModel)
    {
            return await _byteCache.Get(PhotoCacheKey(userModel));
    }

    /// <summary>
    /// A missing created time counts as invalid. For example, a photo cached 30 hours ago is valid,
    /// while one cached 50 hours ago is not, since the limit is 48 hours.
    /// </summary>
    public async Task<bool> IsPhotoCacheValid(UserModel userModel)
    {
        var createdAt = await _byteCache.GetCreatedAt(PhotoCacheKey(userModel));
        if (createdAt  == null)
            return false;
        return (DateTimeOffset.UtcNow - createdAt.Value).TotalHours < OutdatedCacheTimeSpan.TotalHours;
    }

    /// <summary>
    /// Always fetches and overwrites the cached bytes, with no lifetime passed to the cache.
    /// Freshness is judged separately by IsPhotoCacheValid.
    /// </summary>
    public async Task<byte[]?> GetUserPhotoAsync(UserModel userModel)
    {
        var wilmaRestClient = _restClientProvider.GetSessionRestClient(userModel);
        var photoBytes = await _photoDataSource.GetPhoto(wilmaRestClient, userModel, 0);
        await _byteCache.Insert(PhotoCacheKey(userModel), photoBytes);
        return photoBytes;
    }

    /// <summary>
    /// For a user Id of 7, the key is photo_7.
    /// </summary>
    private string PhotoCacheKey(UserModel userModel)
    {
        return "photo_"+userModel.Id;
    }
}
