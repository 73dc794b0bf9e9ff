using Akavache;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Entities;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

/// <summary>
/// Nicely cached profile service for all your profile needs.
/// </summary>
public class ProfileService : IProfileService
{
    private readonly IRestClientProvider _restClientProvider;
    private readonly IProfileDataSource _source;
    private readonly IGenericCache<WilmaClassModel[]> _classCache;
    private readonly IGenericCache<WilmaSchoolModel[]> _schoolCache;
    /// <summary>
    /// Cache keys are built as "prefix:userId" or "prefix:userId:classId", so each user's school
    /// and class lists stay apart.
    /// </summary>
    internal const string KeySchool = "KeySchool";
    internal const string KeyClass = "ClassDetails";
    /// <summary>
    /// One day; both the school list and every class-details entry are inserted with this lifetime.
    /// </summary>
    internal static TimeSpan CacheTimeSpan { get; set; } = new TimeSpan(1, 0, 0, 0);

    public ProfileService(IRestClientProvider restClientProvider, IProfileDataSource source, IGenericCache<WilmaClassModel[]> classCache, IGenericCache<WilmaSchoolModel[]> schoolCache)
    {
        this._restClientProvider = restClientProvider;
        this._source = source;
        this._classCache = classCache;
        this._schoolCache = schoolCache;
    }


    /// <summary>
    /// Fetches profile list for a user and parses it,
    /// servers from API, not the cache.
    /// </summary>
    /// <param name="userModel">user</param>
    /// <returns>list of profiles from server</returns>
    public async Task<IEnumerable<WilmaSchoolModel>> GetProfilesListAsync(UserModel userModel)
    {
        // Needs a session client because the profile lists are per-user data.
        IWilmaRestClient client = _restClientProvider.GetSessionRestClient(userModel);
        // Map is lazy, so model is a deferred query; ToArray below runs it once for the cache and
        // the caller enumerates it again, building fresh model objects.
        var model = Map(await this._source.GetProfilesList(client, userModel));
        // A fetch that throws never reaches this line, so a failed request leaves the previous
        // cached list in place.
        await _schoolCache.Insert(Key(userModel, KeySchool), model.ToArray(), CacheTimeSpan);
        return model;
    }

    /// <summary>
    /// Checks the profile's list cache for profiles.
    /// It's highly recommended that you use this method
    /// before using the network.
    /// </summary>
    /// <param name="userModel">usermodel for current user</param>
    /// <returns>IEnumerable of wilmaschoolmodels</returns>
    public async Task<IEnumerable<WilmaSchoolModel>> GetProfilesListCache(UserModel userModel) =>
        await _schoolCache.Get(Key(userModel, KeySchool));

    /// <summary>
    ///    Fetches profile class details for a user and parses it,
    ///   servers from API, not the cache.
    /// </summary>
    /// <param name="userModel">the user for which to request profile</param>
    /// <param name="classId">id to fetch</param>
    /// <returns></returns>
    public async Task<IEnumerable<WilmaClassModel>> GetProfilesClassDetailsAsync(UserModel userModel, int classId)
    {
        IWilmaRestClient client = _restClientProvider.GetSessionRestClient(userModel);
        var model = Map(await this._source.GetProfilesClassDetails(client, userModel, classId));
        // Keyed by class id as well, so each class is cached separately under the same user.
        await this._classCache.Insert(Key(userModel, KeyClass, classId), model.ToArray(), CacheTimeSpan);
        return model;
    }

    /// <summary>
    /// Checks whether the class with <paramref name="classId"/>
    /// has been cached.
    ///
    /// If the class id is 0, this will return an empty collection.
    /// </summary>
    /// <param name="userModel">usermodel for current user</param>
    /// <param name="classId">the id of the class to fetch from cache</param>
    /// <returns>IEnumerable of wilmaclassmodel</returns>
    public async Task<IEnumerable<WilmaClassModel>> GetProfilesClassDetailsCache(UserModel userModel, int classId)
    {
        // Zero is treated as "no class" and answered without touching the cache.
        if (classId == 0)
        {
            return await Task.FromResult(Enumerable.Empty<WilmaClassModel>());
        }
        return await _classCache.Get(Key(userModel, KeyClass, classId));
    }

    /// <summary>
    /// Maps a ProfileListJson object to the universal
    /// WilmaSchoolModel list format.
    /// </summary>
    /// <param name="profileList">json to parse</param>
    /// <returns>parsed school models</returns>
    private IEnumerable<WilmaSchoolModel> Map(ProfileListJson profileList)
    {
        // A null result, null Schools or an empty list all yield an empty sequence rather than
        // throwing.
        if (profileList?.Schools?.Any() != true) yield break;
        foreach (var school in profileList.Schools)
        {
            var wilmaSchoolModel = new WilmaSchoolModel
            {
                ItemId = school.Id,
                Title = school.Caption,
            };

            // Unlike Schools, Classes is not null-checked; a school without a class array throws
            // here during enumeration.
            foreach (var @class in school.Classes)
            {
                wilmaSchoolModel.Classes.Add(new WilmaClassModel
                {
                    ItemId = @class.Id,
                    Title = @class.Caption
                });
            }

            yield return wilmaSchoolModel;
        }
    }

    /// <summary>
    /// Maps a ProfileClassDetailsJson object to the universal
    /// WilmaClassModel list format.
    /// </summary>
    /// <param name="profilesClassDetails">json to parse</param>
    /// <returns>parsed class models</returns>
    private IEnumerable<WilmaClassModel> Map(ProfileClassDetailsJson profilesClassDetails)
    {
        // Null or empty JSON yields an empty sequence, so the cache then stores an empty array.
        if (profilesClassDetails?.Classes?.Any() != true) yield break;
        foreach (var classJson in profilesClassDetails.Classes)
        {
            var wilmaClassModel = new WilmaClassModel
            {
                ItemId = classJson.Id,
                Title = classJson.Caption
            };

            // Students is not null-checked; a class with a null student list throws when
            // enumerated.
            foreach (var student in classJson.Students)
            {
                wilmaClassModel.Students.Add(new WilmaStudentModel
                {
                    ItemID = student.Id,
                    Title = student.Name,
                    SchoolId = student.SchoolId,

                });
            }
            yield return wilmaClassModel;
        }
    }

    /// <summary>
    /// Example: prefix "KeySchool" and user id 7 give "KeySchool:7".
    /// </summary>
    internal static String Key(UserModel user, string prefix) => $"{prefix}:{user.Id}";

    /// <summary>
    /// Example: prefix "ClassDetails", user 7, class 12 give "ClassDetails:7:12".
    /// </summary>
    internal static String Key(UserModel user, string prefix, int id) => $"{prefix}:{user.Id}:{id}";
}
