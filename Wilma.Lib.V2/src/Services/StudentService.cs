/*
 * Fetches a student's details through the user's session REST client, turns the payload into a
 * StudentModel and stores it in a generic cache for twenty minutes. The cache key is built from
 * the user id and the student id. A separate read method returns the cached copy without a network
 * call.
 */
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Utils.Crashlytics;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Services;

public class StudentService : IStudentService
{
    internal const string KeyStudent = "StudentDetails";
    private IRestClientProvider _restClientProvider;
    private readonly IStudentDataSource _studentDataSource;
    private readonly IGenericCache<StudentModel> _studentCache;

    public StudentService(IRestClientProvider restClientProvider, IStudentDataSource studentDataSource, IGenericCache<StudentModel> studentCache)
    {
        _restClientProvider = restClientProvider;
        _studentDataSource = studentDataSource;
        _studentCache = studentCache;
    }

    /// <summary>
    /// Always makes a request and then overwrites the cache entry. Callers that only want stored
    /// data use GetStudentBasicDataCache.
    /// </summary>
    public async Task<StudentModel> GetStudentBasicData(UserModel userModel, int studentId)
    {
        var wilmaRestClient = _restClientProvider.GetSessionRestClient(userModel);
        var studentJson = await _studentDataSource.GetStudentDetails(wilmaRestClient, userModel, studentId);
        var studentModel = Map(studentJson);
        await _studentCache.Insert(Key(userModel, KeyStudent, studentId), studentModel, CacheTimeSpan);
        return studentModel;
    }

    public Task<StudentModel> GetStudentBasicDataCache(UserModel userModel, int studentId)
    {
        return _studentCache.Get(Key(userModel, KeyStudent, studentId));
    }

    /// <summary>
    /// A null payload becomes an empty StudentModel, so this never returns null to the cache or to
    /// callers.
    /// </summary>
    private StudentModel Map(StudentDetailJson studenJson)
    {
        return studenJson.payload ?? new StudentModel
        {
        };


    }
    /// <summary>
    /// For prefix StudentDetails, user Id abc and student 42, the key is StudentDetails:abc:42, so
    /// two users viewing one student get separate entries.
    /// </summary>
    internal static string Key(UserModel user, string prefix, int id)
    {
        return $"{prefix}:{user.Id}:{id}";
    }

    /// <summary>
    /// Twenty minutes. It is settable so the lifetime can be changed within the assembly.
    /// </summary>
    internal static TimeSpan CacheTimeSpan { get; set; } = new TimeSpan(0, 20, 0);
}
