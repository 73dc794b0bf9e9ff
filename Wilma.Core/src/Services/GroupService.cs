/*
 * Loads a user's current, future and past course groups through a data source, stores each raw
 * CourseGroupListJson in a cache under a per-user key, and maps it into CourseGroupModel arrays.
 * The *CacheAsync methods map the stored JSON again without network access. GetCourse finds one
 * group by id. It first races the three cached lookups and, only if none matches, the three
 * network fetches, which also refresh the cache. The cache here holds unmapped JSON, so every
 * cached read repeats the mapping, including the observation event filter and the start-time
 * computation from minutes past midnight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Wilma.Core.DataSources.Contracts;
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Exams;
using Wilma.Lib.V2.Models.Observation;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.Services;

/// <remarks>Known bug at https://developercommunity.microsoft.com/t/impossible-cast-when-upcasting-items-in-ienumera/308376
/// LINQ's Enumerable throws System.Runtime.InvalidCastException when upcasting in a 
/// sequence. Thus "Cast<T>" cannot upcast from StudentCourseGroupModel to CourseGroupModel. This bug exists only in UWP 
/// and Xamarin. WinForms and Console is ok. Thus fails tests (although production code is fine)</remarks>
public class GroupService(
    IRestClientProvider restClientProvider,
    IGroupDataSource GroupDataSource,
    
    IGenericCache<CourseGroupListJson> GroupModelCache) : IGroupService
{
    /// <summary>
    /// Cache key prefixes for the three group lists; Key appends the user id to each.
    /// </summary>
    internal const string KeyCurrent = "Groups:Current";
    internal const string KeyFuture = "Groups:Future";
    internal const string KeyPast = "Groups:Past";
    
    private readonly IGroupDataSource _GroupDataSource = GroupDataSource;
    /// <summary>
    /// Holds raw JSON rather than mapped models, so every Get is followed by Map.
    /// </summary>
    private readonly IGenericCache<CourseGroupListJson> _courseGroupModelCache = GroupModelCache;
    private readonly IRestClientProvider _restClientProvider = restClientProvider;
    
    public async Task<CourseGroupModel?> GetCourse(UserModel user, int courseId)
    {
        // All three cache reads start at once. Each loop pass awaits whichever finishes first,
        // removes it so WhenAny is not handed it again, and scans it for the id. If the same id
        // appears in several lists, the first task to finish decides which copy is returned.
        List<Task<IEnumerable<CourseGroupModel>>> cacheTasks =
        [
            GetCurrentGroupsCacheAsync(user),
            GetPastGroupsCacheAsync(user),
            GetFutureGroupsCacheAsync(user)
        ];
        while (cacheTasks.Any()) {
            var finishedTask = await Task.WhenAny(cacheTasks);
            cacheTasks.Remove(finishedTask);
            var courses = await finishedTask;
            var matchingCourse = courses?.FirstOrDefault(x => x.Id == courseId);

            if (matchingCourse != null)
            {
                return matchingCourse;
            }
        }
        
        // Reached only when no cached list holds the id. The three fetches start together and each
        // writes its list to the cache when it completes; after an early return the others keep
        // running and still update the cache.
        List<Task<IEnumerable<CourseGroupModel>>> tasks =
        [
            GetCurrentGroupsAsync(user),
            GetPastGroupsAsync(user),
            GetFutureGroupsAsync(user)
        ];
        while (tasks.Any()) {
            var finishedTask = await Task.WhenAny(tasks);
            tasks.Remove(finishedTask);
            var courses = await finishedTask;
            var matchingCourse = courses?.FirstOrDefault(x => x.Id == courseId);

            if (matchingCourse != null)
            {
                return matchingCourse;
            }
        }

        // Null means the id was found in none of the six lists, cached or fetched.
        return null;
    }

    /// <summary>
    /// Gets currently active groups
    /// </summary>
    /// <param name="user"></param>
    /// <returns></returns>
    public async Task<IEnumerable<CourseGroupModel>> GetCurrentGroupsAsync(UserModel user)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        var groups = await _GroupDataSource.GetCurrentGroups(user, restClient).ConfigureAwait(false);
        JsonConvert.SerializeObject(groups, new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto
        });

        // The raw response is passed to the cache without a check, even when null or empty,
        // replacing the previous entry for this user.
        await _courseGroupModelCache.Insert(Key(user, KeyCurrent), groups);

        return Map(groups);
    }
    
    /// <summary>
    /// Gets future groups
    /// </summary>
    /// <param name="user"></param>
    /// <returns></returns>
    public async Task<IEnumerable<CourseGroupModel>> GetFutureGroupsAsync(UserModel user)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        var groups = await _GroupDataSource.GetFutureGroups(user, restClient).ConfigureAwait(false);
        // Same pattern as GetCurrentGroupsAsync: cache the raw response under this user's future
        // key, then map it.
        await _courseGroupModelCache.Insert(Key(user, KeyFuture), groups);

        return Map(groups);
    }
    
    /// <summary>
    /// Gets past groups
    /// </summary>
    /// <param name="user"></param>
    /// <returns></returns>
    public async Task<IEnumerable<CourseGroupModel>> GetPastGroupsAsync(UserModel user)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        var groups = await _GroupDataSource.GetPastGroups(user, restClient).ConfigureAwait(false);
        await _courseGroupModelCache.Insert(Key(user, KeyPast), groups);

        return Map(groups);
    }

    public async Task<IEnumerable<CourseGroupModel>> GetFutureGroupsCacheAsync(UserModel user)
    {
        // Reads the raw list last stored by GetFutureGroupsAsync; Map turns a null entry or null
        // Groups into an empty sequence.
        var groupsCache = await _courseGroupModelCache.Get(Key(user, KeyFuture));
        var groups = Map(groupsCache);
        return groups;
    }
    
    public async Task<IEnumerable<CourseGroupModel>> GetPastGroupsCacheAsync(UserModel user)
    {
        var groupsCache = await _courseGroupModelCache.Get(Key(user, KeyPast));
        var groups = Map(groupsCache);
        return groups;
    }
    
    public async Task<IEnumerable<CourseGroupModel>> GetCurrentGroupsCacheAsync(UserModel user)
    {
        var groupsCache = await _courseGroupModelCache.Get(Key(user, KeyCurrent));
        var groups = Map(groupsCache);
        return groups;
    }

    /// <summary>
    /// Checks the current, past and future keys in that order and returns true at the first
    /// non-null entry, so one cached list is enough; an entry holding an empty list still counts.
    /// </summary>
    public async Task<bool> GroupsCacheExists(UserModel role)
    {
        string[] prefixes = { KeyCurrent, KeyPast, KeyFuture };
        foreach (var prefix in prefixes)
        {
            var group = await _courseGroupModelCache.Get(Key(role, prefix));
            if (group != null)
            {
                return true;
            }
        }
        
        return false;
    }

    private static IEnumerable<CourseGroupModel> Map(CourseGroupListJson? json)
    {
        if (json == null || json.Groups == null)
        {
            return System.Linq.Enumerable.Empty<CourseGroupModel>();
        }

        // ToArray runs the mapping once, so callers that enumerate the result repeatedly do not
        // repeat it.
        var mappedGroups = json.Groups.Select(MapTransformerFunc).ToArray();
        return mappedGroups;
    }


    /// <remarks>UWP requires static methods for Selector</remarks>
    private static CourseGroupModel MapTransformerFunc(CourseGroupJson jsonGroup) 
    { 
        // Exams use the group's Caption as CourseName and take StartTime and EndTime straight from
        // the "HH:mm" strings, without combining them with Date. Observation events are kept only
        // when StartAt is positive, Recess is false and Edit is positive. Data packs the fields
        // into a bracketed list: StartAt 480, Length 45, Edit 1 and captions A and B give
        // "[480,45,1,0,A,B]". The recess digit is always 0 because of the filter.
        var returnedGroup = new CourseGroupModel 
        { 
            Id = jsonGroup.Id, 
            Caption = jsonGroup.Caption, 
            CourseID = jsonGroup.CourseID, 
            CourseName = jsonGroup.CourseName, 
            CourseCode = jsonGroup.CourseCode, 
            Name = jsonGroup.Name, 
            StartDate = JsonHelper.TimeFromJson(jsonGroup.StartDate, "yyyy-MM-dd HH:mm"), 
            EndDate = JsonHelper.TimeFromJson(jsonGroup.EndDate, "yyyy-MM-dd HH:mm"), 
            Committed = jsonGroup.Committed,
            Teachers = jsonGroup.Teachers?.Select(x => new CourseGroupTeacherModel
            {
                TeacherCode = x.TeacherCode,
                TeacherID = x.TeacherID,
                TeacherName = x.TeacherName
            }).ToList(),
            Homework = jsonGroup.Homework?.Select(x => new HomeworkModel
            {
                RowNumber = x.RowNumber,
                CourseId = x.CourseId,
                Date = JsonHelper.TimeFromJson(x.Date, "yyyy-MM-dd HH:mm"),
                Homework = x.Homework
            }).ToList(),
            Students = jsonGroup.Students?.Select(x => 
                new WilmaStudentModel 
                { 
                    ItemID = x.Id,
                    Title = x.Name,
                    SchoolId = x.SchoolId,
                    Events = x.Events?.Where(studentEvent => studentEvent.StartAt > 0 && studentEvent.Recess == false && studentEvent.Edit > 0)
                        .Select(studentEvent => new ObservationEventModel
                        {
                            Eventid = studentEvent.EventID,
                            Startmins = studentEvent.StartAt,
                            Startat = ParseStartAt(studentEvent.StartAt),
                            Length = studentEvent.Length,
                            Index = studentEvent.Index ?? 0,
                            Editable = studentEvent.Edit,
                            Recess = studentEvent.Recess,
                            Caption = studentEvent.Caption1,
                            Caption2 = studentEvent.Caption2,
                            ObservationTypeId = studentEvent.Type,
                            OtherTypeId = studentEvent.OtherType,
                            Data = $"[{studentEvent.StartAt},{studentEvent.Length},{studentEvent.Edit},{(studentEvent.Recess ? 1 : 0)},{studentEvent.Caption1},{studentEvent.Caption2}]"
                        })
                        .ToList()
                }).ToList(), 
            Exams = jsonGroup.Exams?.Select(x => new ExamModel 
            { 
                CourseName = jsonGroup.Caption, 
                Name = x.Caption, 
                Grade = x.Grade,
                Info = x.Topic,
                Timestamp  = JsonHelper.TimeFromJson(x.Date, "yyyy-MM-dd HH:mm"),
                Unseen = x.Unseen,
                VerbalGrade = x.VerbalGrade,
                StartTime = JsonHelper.TimeFromJson(x.TimeStart, "HH:mm"),
                EndTime = JsonHelper.TimeFromJson(x.TimeEnd, "HH:mm"),
                ExamSeen = JsonHelper.TimeFromJson(x.ExamSeen, "yyyy-MM-dd"),
                ExamID = x.ExamId
            }).ToList(), 
            Diary = jsonGroup.Diary?.Select(x => new CourseGroupDiaryModel 
            { 
                RowNumber = x.RowNumber,
                Date = JsonHelper.TimeFromJson(x.Date, "yyyy-MM-dd HH:mm"), 
                Lesson = x.Lesson,
                Note = x.Note,
                TeacherCode = x.TeacherCode,
                TeacherID = x.TeacherID,
                TeacherName = x.TeacherName
            }).ToList() 
        };
        return returnedGroup; 
    }

    /// <summary>
    /// Turns minutes past midnight into a time on today's local date, so 495 gives today at 08:15.
    /// If AddMinutes throws because the result would fall outside the DateTime range,
    /// default(DateTime) is returned instead.
    /// </summary>
    private static DateTime ParseStartAt(int startMinutes)
    {
        
        var value = DateTime.Now;
        try
        {
            value = DateTime.Now.Date;
            value = value.AddMinutes(startMinutes);
        }
        catch
        {
            value = default(DateTime);
        }

        return value;
    }

    /// <summary>
    /// Keys look like "Groups:Current:7" for user Id 7, giving one entry per list per user.
    /// </summary>
    internal static string Key(UserModel user, string prefix) => prefix + ":" + user.Id;
}
