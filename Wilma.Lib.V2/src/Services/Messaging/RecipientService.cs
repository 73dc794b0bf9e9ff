/*
 * Serves messaging recipient lookups for a user, such as classes, groups, teachers, personnel,
 * workplace instructors, training coordinators and Primus search results. The cache is read first;
 * on a miss, the recipient data source is called with the user's session REST client. Every public
 * getter goes through GetOrCreateCachedAsync with a key built by CacheKey from the user id, a
 * per-method base key and the method's arguments, and non-null results are stored for 59 minutes.
 * Most failures are reported to crash tracking and replaced by an empty model. Cancellation and
 * four login or session exceptions still reach the caller. ClearRecipientCache removes one user's
 * entries, one base key prefix at a time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Wilma.Lib.V2.DataSources;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Contracts.Messaging;
using Wilma.Lib.V2.DataSources.Json.Messaging;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Messaging.V2;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Lib.V2.Services.Contracts.Messaging;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Lib.V2.Services.Messaging;

public class RecipientService : IRecipientDataService
{
    /// <summary>
    /// Base keys, one per public getter. CacheKey puts the user id before them and the call's
    /// arguments after them, and ClearRecipientCache deletes each of them as a prefix, so a new
    /// getter needs its own constant added in both places.
    /// </summary>
    private const string CacheKeyRecipients = "RecipientService.GetRecipients";
    private const string CacheKeyRecipientClassById = "RecipientService.GetRecipientClassById";
    private const string CacheKeyOwnTeachers = "RecipientService.GetOwnTeachers";
    private const string CacheKeyGroupsCurrent = "RecipientService.GetGroupsCurrent";
    private const string CacheKeyGroupsPast = "RecipientService.GetGroupsPast";
    private const string CacheKeyGroupsFuture = "RecipientService.GetGroupsFuture";
    private const string CacheKeyGroupById = "RecipientService.GetGroupById";
    private const string CacheKeyTeachersBySchoolId = "RecipientService.GetTeachersBySchoolId";
    private const string CacheKeyPersonnelBySchoolId = "RecipientService.GetPersonnelBySchoolId";
    private const string CacheKeyWorkplaceInstructorsBySchoolId = "RecipientService.GetWorkplaceInstructorsBySchoolId";
    private const string CacheKeyTrainingCoordinatorsBySchoolId = "RecipientService.GetTrainingCoordinatorsBySchoolId";
    private const string CacheKeyPrimusSearchGroups = "RecipientService.GetPrimusSearchGroups";
    private const string CacheKeyPrimusStudents = "RecipientService.GetPrimusStudents";
    private const string CacheKeyPrimusTeachers = "RecipientService.GetPrimusTeachers";
    private const string CacheKeyPrimusPersonnel = "RecipientService.GetPrimusPersonnel";
    private const string CacheKeyPrimusWorkplaceInstructors = "RecipientService.GetPrimusWorkplaceInstructors";
    private const string CacheKeyPrimusTrainingCoordinators = "RecipientService.GetPrimusTrainingCoordinators";
    /// <summary>
    /// Passed as the time span to every cache Insert in GetOrCreateCachedAsync.
    /// </summary>
    private readonly System.TimeSpan _cacheTimeSpan = System.TimeSpan.FromMinutes(59);
    private readonly IRecipientDataSource _recipientDataSource;
    private readonly IRestClientProvider _restClientProvider;
    /// <summary>
    /// Several getters share one cache by model type, and only the key keeps their entries apart.
    /// The group cache serves current, past and future groups. The student records cache serves
    /// class, group and Primus student lookups. The teacher cache serves own, per-school and Primus
    /// teachers.
    /// </summary>
    private readonly IGenericCache<IndexRecordsView> _recipientsCache;
    private readonly IGenericCache<RecipientStudentRecords> _studentRecordsCache;
    private readonly IGenericCache<TeacherCollection> _teacherCollectionCache;
    private readonly IGenericCache<GroupRecord> _groupRecordCache;
    private readonly IGenericCache<PersonnelRecordsView> _personnelRecordsCache;
    private readonly IGenericCache<RecipientWorkplaceInstructorRecords> _workplaceInstructorRecordsCache;
    private readonly IGenericCache<RecipientTrainingCoordinatorRecords> _trainingCoordinatorRecordsCache;
    private readonly IGenericCache<PrimusSearchCollection> _primusSearchCollectionCache;
    private readonly IGenericCache<MainNode> _mainNodeCache;

    /// <summary>
    /// Only stores the injected data source, REST client provider and typed caches; no call is made
    /// here.
    /// </summary>
    public RecipientService(
        IRecipientDataSource recipientDataSource,
        IRestClientProvider restClientProvider,
        IGenericCache<IndexRecordsView> recipientsCache,
        IGenericCache<RecipientStudentRecords> studentRecordsCache,
        IGenericCache<TeacherCollection> teacherCollectionCache,
        IGenericCache<GroupRecord> groupRecordCache,
        IGenericCache<PersonnelRecordsView> personnelRecordsCache,
        IGenericCache<RecipientWorkplaceInstructorRecords> workplaceInstructorRecordsCache,
        IGenericCache<RecipientTrainingCoordinatorRecords> trainingCoordinatorRecordsCache,
        IGenericCache<PrimusSearchCollection> primusSearchCollectionCache,
        IGenericCache<MainNode> mainNodeCache)
    {
        _recipientDataSource = recipientDataSource;
        _restClientProvider = restClientProvider;
        _recipientsCache = recipientsCache;
        _studentRecordsCache = studentRecordsCache;
        _teacherCollectionCache = teacherCollectionCache;
        _groupRecordCache = groupRecordCache;
        _personnelRecordsCache = personnelRecordsCache;
        _workplaceInstructorRecordsCache = workplaceInstructorRecordsCache;
        _trainingCoordinatorRecordsCache = trainingCoordinatorRecordsCache;
        _primusSearchCollectionCache = primusSearchCollectionCache;
        _mainNodeCache = mainNodeCache;
    }

    /// <summary>
    /// Takes no extra key parts, so there is one entry per user; on a handled failure it returns an
    /// empty IndexRecordsView.
    /// </summary>
    public Task<IndexRecordsView> GetRecipients(UserModel userModel)
    {
        return GetOrCreateCachedAsync(
            _recipientsCache,
            CacheKey(userModel, CacheKeyRecipients),
            () => _recipientDataSource.GetRecipients(_restClientProvider.GetSessionRestClient(userModel), userModel),
            () => new IndexRecordsView());
    }

    /// <summary>
    /// The class id becomes a key part, so each class is cached separately in the student records
    /// cache it shares with GetGroupById and GetPrimusStudents.
    /// </summary>
    public Task<RecipientStudentRecords> GetRecipientClassById(UserModel userModel, string classId)
    {
        return GetOrCreateCachedAsync(
            _studentRecordsCache,
            CacheKey(userModel, CacheKeyRecipientClassById, classId),
            () => _recipientDataSource.GetRecipientClassById(_restClientProvider.GetSessionRestClient(userModel), userModel, classId),
            () => new RecipientStudentRecords());
    }

    /// <summary>
    /// One entry per user in the teacher cache; the per-school and Primus teacher lookups use other
    /// base keys in the same cache.
    /// </summary>
    public Task<TeacherCollection> GetOwnTeachers(UserModel userModel)
    {
        return GetOrCreateCachedAsync(
            _teacherCollectionCache,
            CacheKey(userModel, CacheKeyOwnTeachers),
            () => _recipientDataSource.GetOwnTeachers(_restClientProvider.GetSessionRestClient(userModel), userModel),
            () => new TeacherCollection());
    }

    /// <summary>
    /// Current, past and future groups live in the same _groupRecordCache and differ only by base
    /// key.
    /// </summary>
    public Task<GroupRecord> GetGroupsCurrent(UserModel userModel)
    {
        return GetOrCreateCachedAsync(
            _groupRecordCache,
            CacheKey(userModel, CacheKeyGroupsCurrent),
            () => _recipientDataSource.GetGroupsCurrent(_restClientProvider.GetSessionRestClient(userModel), userModel),
            () => new GroupRecord());
    }

    public Task<GroupRecord> GetGroupsPast(UserModel userModel)
    {
        return GetOrCreateCachedAsync(
            _groupRecordCache,
            CacheKey(userModel, CacheKeyGroupsPast),
            () => _recipientDataSource.GetGroupsPast(_restClientProvider.GetSessionRestClient(userModel), userModel),
            () => new GroupRecord());
    }

    public Task<GroupRecord> GetGroupsFuture(UserModel userModel)
    {
        return GetOrCreateCachedAsync(
            _groupRecordCache,
            CacheKey(userModel, CacheKeyGroupsFuture),
            () => _recipientDataSource.GetGroupsFuture(_restClientProvider.GetSessionRestClient(userModel), userModel),
            () => new GroupRecord());
    }

    /// <summary>
    /// The group id is the key part; it returns student records, not a GroupRecord, and shares that
    /// cache with class and Primus lookups.
    /// </summary>
    public Task<RecipientStudentRecords> GetGroupById(UserModel userModel, string groupId)
    {
        return GetOrCreateCachedAsync(
            _studentRecordsCache,
            CacheKey(userModel, CacheKeyGroupById, groupId),
            () => _recipientDataSource.GetGroupById(_restClientProvider.GetSessionRestClient(userModel), userModel, groupId),
            () => new RecipientStudentRecords());
    }

    /// <summary>
    /// Keyed per school id, so teachers of different schools are cached apart.
    /// </summary>
    public Task<TeacherCollection> GetTeachersBySchoolId(UserModel userModel, string schoolId)
    {
        return GetOrCreateCachedAsync(
            _teacherCollectionCache,
            CacheKey(userModel, CacheKeyTeachersBySchoolId, schoolId),
            () => _recipientDataSource.GetTeachersBySchoolId(_restClientProvider.GetSessionRestClient(userModel), userModel, schoolId),
            () => new TeacherCollection());
    }

    /// <summary>
    /// Keyed per school id, and it shares the personnel cache with GetPrimusPersonnel.
    /// </summary>
    public Task<PersonnelRecordsView> GetPersonnelBySchoolId(UserModel userModel, string schoolId)
    {
        return GetOrCreateCachedAsync(
            _personnelRecordsCache,
            CacheKey(userModel, CacheKeyPersonnelBySchoolId, schoolId),
            () => _recipientDataSource.GetPersonnelBySchoolId(_restClientProvider.GetSessionRestClient(userModel), userModel, schoolId),
            () => new PersonnelRecordsView());
    }

    /// <summary>
    /// Keyed per school id, and it shares its cache with GetPrimusWorkplaceInstructors.
    /// </summary>
    public Task<RecipientWorkplaceInstructorRecords> GetWorkplaceInstructorsBySchoolId(UserModel userModel, string schoolId)
    {
        return GetOrCreateCachedAsync(
            _workplaceInstructorRecordsCache,
            CacheKey(userModel, CacheKeyWorkplaceInstructorsBySchoolId, schoolId),
            () => _recipientDataSource.GetWorkplaceInstructorsBySchoolId(_restClientProvider.GetSessionRestClient(userModel), userModel, schoolId),
            () => new RecipientWorkplaceInstructorRecords());
    }

    /// <summary>
    /// Keyed per school id, and it shares its cache with GetPrimusTrainingCoordinators.
    /// </summary>
    public Task<RecipientTrainingCoordinatorRecords> GetTrainingCoordinatorsBySchoolId(UserModel userModel, string schoolId)
    {
        return GetOrCreateCachedAsync(
            _trainingCoordinatorRecordsCache,
            CacheKey(userModel, CacheKeyTrainingCoordinatorsBySchoolId, schoolId),
            () => _recipientDataSource.GetTrainingCoordinatorsBySchoolId(_restClientProvider.GetSessionRestClient(userModel), userModel, schoolId),
            () => new RecipientTrainingCoordinatorRecords());
    }

    /// <summary>
    /// Keyed per school id; the search collection cache is used only by this getter.
    /// </summary>
    public Task<PrimusSearchCollection> GetPrimusSearchGroups(UserModel userModel, string schoolId)
    {
        return GetOrCreateCachedAsync(
            _primusSearchCollectionCache,
            CacheKey(userModel, CacheKeyPrimusSearchGroups, schoolId),
            () => _recipientDataSource.GetPrimusSearchGroups(_restClientProvider.GetSessionRestClient(userModel), userModel, schoolId),
            () => new PrimusSearchCollection());
    }

    /// <summary>
    /// Both ids are key parts in order, so user 42, school "7" and search "s1" give
    /// "42:RecipientService.GetPrimusStudents:7:s1".
    /// </summary>
    public Task<RecipientStudentRecords> GetPrimusStudents(UserModel userModel, string schoolId, string searchId)
    {
        return GetOrCreateCachedAsync(
            _studentRecordsCache,
            CacheKey(userModel, CacheKeyPrimusStudents, schoolId, searchId),
            () => _recipientDataSource.GetPrimusStudents(_restClientProvider.GetSessionRestClient(userModel), userModel, schoolId, searchId),
            () => new RecipientStudentRecords());
    }

    /// <summary>
    /// Keyed by school and search id in the teacher cache shared with the other teacher getters.
    /// </summary>
    public Task<TeacherCollection> GetPrimusTeachers(UserModel userModel, string schoolId, string searchId)
    {
        return GetOrCreateCachedAsync(
            _teacherCollectionCache,
            CacheKey(userModel, CacheKeyPrimusTeachers, schoolId, searchId),
            () => _recipientDataSource.GetPrimusTeachers(_restClientProvider.GetSessionRestClient(userModel), userModel, schoolId, searchId),
            () => new TeacherCollection());
    }

    /// <summary>
    /// Keyed by school and search id; on a handled failure it returns an empty
    /// PersonnelRecordsView.
    /// </summary>
    public Task<PersonnelRecordsView> GetPrimusPersonnel(UserModel userModel, string schoolId, string searchId)
    {
        return GetOrCreateCachedAsync(
            _personnelRecordsCache,
            CacheKey(userModel, CacheKeyPrimusPersonnel, schoolId, searchId),
            () => _recipientDataSource.GetPrimusPersonnel(_restClientProvider.GetSessionRestClient(userModel), userModel, schoolId, searchId),
            () => new PersonnelRecordsView());
    }

    /// <summary>
    /// Keyed by school and search id; on a handled failure it returns an empty
    /// RecipientWorkplaceInstructorRecords.
    /// </summary>
    public Task<RecipientWorkplaceInstructorRecords> GetPrimusWorkplaceInstructors(UserModel userModel, string schoolId, string searchId)
    {
        return GetOrCreateCachedAsync(
            _workplaceInstructorRecordsCache,
            CacheKey(userModel, CacheKeyPrimusWorkplaceInstructors, schoolId, searchId),
            () => _recipientDataSource.GetPrimusWorkplaceInstructors(_restClientProvider.GetSessionRestClient(userModel), userModel, schoolId, searchId),
            () => new RecipientWorkplaceInstructorRecords());
    }

    /// <summary>
    /// Keyed by school and search id; on a handled failure it returns an empty
    /// RecipientTrainingCoordinatorRecords.
    /// </summary>
    public Task<RecipientTrainingCoordinatorRecords> GetPrimusTrainingCoordinators(UserModel userModel, string schoolId, string searchId)
    {
        return GetOrCreateCachedAsync(
            _trainingCoordinatorRecordsCache,
            CacheKey(userModel, CacheKeyPrimusTrainingCoordinators, schoolId, searchId),
            () => _recipientDataSource.GetPrimusTrainingCoordinators(_restClientProvider.GetSessionRestClient(userModel), userModel, schoolId, searchId),
            () => new RecipientTrainingCoordinatorRecords());
    }

    /// <summary>
    /// Deletes by prefix for each of the seventeen base keys, built without parts. The entries of
    /// every argument combination for this user therefore match, because their suffixes only extend
    /// the prefix.
    /// </summary>
    public async Task ClearRecipientCache(UserModel userModel)
    {
        // The deletions run one after another, and an exception from any of them ends the method
        // before the remaining prefixes are cleared.
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyRecipients));
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyPrimusTrainingCoordinators));
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyWorkplaceInstructorsBySchoolId));
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyPrimusWorkplaceInstructors));
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyGroupsCurrent));
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyGroupsFuture));
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyGroupsPast));
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyGroupById));
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyOwnTeachers));
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyPersonnelBySchoolId));
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyRecipientClassById));
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyTeachersBySchoolId));
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyTrainingCoordinatorsBySchoolId));
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyPrimusSearchGroups));
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyPrimusStudents));
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyPrimusTeachers));
        await GenericCacheHelpers.DeleteByPrefix(CacheKey(userModel, CacheKeyPrimusPersonnel));
    }

    /// <summary>
    /// Builds "userId:baseKey" and then ":part" for each argument in order, so keys stay unique per
    /// user, per getter and per argument set.
    /// </summary>
    private static string CacheKey(UserModel userModel, string baseKey, params string[] parts)
    {
        // Without a user, the bare base key is returned and the parts are left out.
        if (userModel == null)
        {
            return baseKey;
        }

        // A params call with no arguments passes an empty array, which leaves the suffix empty.
        // The null check covers an explicit null array.
        var suffix = parts == null || parts.Length == 0
            ? string.Empty
            : ":" + string.Join(":", parts);

        // User 42 with GetRecipients gives "42:RecipientService.GetRecipients". With GetGroupById
        // and "g1" it gives "42:RecipientService.GetGroupById:g1".
        return userModel.Id + ":" + baseKey + suffix;
    }

    /// <summary>
    /// Returns a cached value on a hit. Otherwise it runs the factory, stores a non-null result,
    /// and returns it. The caller parameter is filled by the compiler with the public getter's name
    /// for crash reports.
    /// </summary>
    private async Task<T> GetOrCreateCachedAsync<T>(
        IGenericCache<T> cache,
        string cacheKey,
        Func<Task<T>> factory,
        Func<T> fallbackFactory,
        [CallerMemberName] string caller = null) where T : class
    {
        // The cache read is outside the try, so an exception from Get goes straight to the caller
        // instead of producing the fallback.
        var cached = await cache.Get(cacheKey).ConfigureAwait(false);
        if (cached != null)
        {
            return cached;
        }

        try
        {
            // The factory, and with it the session REST client lookup, runs only on a cache miss.
            var result = await factory();
            // A null result is not stored and is returned as null; the fallback is used only when
            // an exception is caught.
            if (result != null)
            {
                // A failure here is caught below like a fetch failure, so the caller gets the
                // empty fallback even though data was fetched.
                await cache.Insert(cacheKey, result, _cacheTimeSpan).ConfigureAwait(false);
            }

            return result;
        }
        catch (OperationCanceledException)
        {
            // Cancellation is rethrown unchanged, so a cancelled request is neither reported nor
            // turned into an empty result.
            throw;
        }
        catch (Exception ex) when (IsAuthOrSessionException(ex))
        {
            // The when filter sends login, password change, MFA and missing session errors here,
            // so the general handler below never swallows them.
            throw;
        }
        catch (Exception ex)
        {
            // Any other failure is reported with the getter's name in the "caller" property before
            // the fallback is returned.
            Crashes.TrackError(ex, new Dictionary<string, string>
            {
                { "Event", "RecipientDataServiceCallFailed" },
                { "caller", caller }
            });

            // The fallback value is not inserted into the cache, so the next call for the same key
            // tries the data source again.
            return fallbackFactory();
        }
    }

    /// <summary>
    /// True only for the four listed types; other exceptions, including subclasses of none of
    /// these, take the report-and-fallback path.
    /// </summary>
    private static bool IsAuthOrSessionException(Exception ex) =>
        ex is Lib.V2.Exceptions.LoginFailedException
            || ex is Lib.V2.Exceptions.PasswordChangedException
            || ex is Lib.V2.Exceptions.MfaRequiredException
            || ex is Lib.V2.Exceptions.NoSessionFoundException;
}
