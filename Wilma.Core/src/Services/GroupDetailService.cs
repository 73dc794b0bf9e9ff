/*
 * Fetches the detail record for one course group over the user's session REST client, maps the
 * JSON groups into CourseGroupModel objects and stores the mapped array in a cache keyed per user
 * and per group. GetGroupDetailsCachedAsync later reads that array back without a network call, so
 * the fetch must run first for a given user and group id. Mapping copies fields one to one and
 * parses date strings with JsonHelper.TimeFromJson. It builds nested teacher, homework, student,
 * exam and diary lists, and leaves each list null when the JSON lacks it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Wilma.Core.DataSources.Contracts;
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Exams;
using Wilma.Lib.V2.Services.Contracts;


namespace Wilma.Core.Services;

public class GroupDetailService(
    IRestClientProvider restClientProvider,
    IGroupDetailDataSource groupDetailDataSource,

    IGenericCache<CourseGroupModel[]> courseGroupModelCache) : IGroupDetailService
{
    /// <summary>
    /// Cache of mapped group arrays under the keys built by Key; GetGroupDetailsAsync writes it and
    /// GetGroupDetailsCachedAsync reads it.
    /// </summary>
    private readonly IGenericCache<CourseGroupModel[]> _courseModelCache = courseGroupModelCache;

    private readonly IRestClientProvider _restClientProvider = restClientProvider;
    private readonly IGroupDetailDataSource _groupDetailDataSource = groupDetailDataSource;

    /// <summary>
    /// Prefix shared by every detail cache key.
    /// </summary>
    internal const string KeyDetails = "Groups:Details";

    public async Task<IEnumerable<CourseGroupModel>> GetGroupDetailsAsync(UserModel user, int groupId)
    {
        var restClient = _restClientProvider.GetSessionRestClient(user);
        var json = await _groupDetailDataSource.GetGroupDetailsAsync(user, restClient, groupId).ConfigureAwait(false);
        // Only a response with at least one group is mapped and cached; a null body, null Groups
        // or an empty list returns an empty sequence and leaves any earlier cache entry as it was.
        if (json != null && (json.Groups?.Any() ?? false))
        {
            // Map returns a deferred Select, so ToArray below runs the mapping once for the cache,
            // and the returned sequence runs it again each time a caller enumerates it.
            var mapped = Map(json);
            await _courseModelCache.Insert(Key(user, KeyDetails, groupId), mapped.ToArray());
            return mapped;
        }

        return Enumerable.Empty<CourseGroupModel>();
    }
    
    public async Task<IEnumerable<CourseGroupModel>> GetGroupDetailsCachedAsync(UserModel user, int groupId)
    {
        if (groupId == 0)
        {
            // A group id of 0 returns an empty sequence without reading the cache.
            return await Task.FromResult(Enumerable.Empty<CourseGroupModel>());
        }

        // Returns whatever the last successful GetGroupDetailsAsync stored for this user and
        // group.
        return await _courseModelCache.Get(Key(user, KeyDetails, groupId));
    }

    
    private static IEnumerable<CourseGroupModel> Map(CourseGroupListJson? json)
    {
        if (json == null || json.Groups == null)
        {
            return Enumerable.Empty<CourseGroupModel>();
        }

        var mappedGroups = json.Groups.Select(MapTransformerFunc);
        return mappedGroups;
    }


    /// <summary>
    /// Builds keys like "Groups:Details:7:42" for user Id 7 and group 42, so entries for different
    /// users or groups use different keys.
    /// </summary>
    internal static string Key(UserModel user, string prefix, int id) => $"{prefix}:{user.Id}:{id}";

    /// <remarks>UWP requires static methods for Selector</remarks>
    private static CourseGroupModel MapTransformerFunc(CourseGroupJson jsonGroup) 
    { 
        // Exam Name and Info fall back to Caption and Topic when null. StartTime and EndTime take
        // the calendar day from Date and the time of day from TimeStart or TimeEnd, so Date on day
        // D with TimeStart "09:30" gives D at 09:30. Homework rows get the group's Caption as
        // GroupName.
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
                GroupName = jsonGroup.Caption,
                CourseId = x.CourseId,
                Date = JsonHelper.TimeFromJson(x.Date, "yyyy-MM-dd HH:mm"),
                Homework = x.Homework
            }).ToList(),
            Students = jsonGroup.Students?.Select(x => new WilmaStudentModel 
            { 
                ItemID = x.Id,
                Title = x.Name,
                SchoolId = x.SchoolId
            }).ToList(), 
            Exams = jsonGroup.Exams?.Select(x => new ExamModel 
            { 
                CourseName = jsonGroup.CourseName, 
                Name = x.Name ?? x.Caption, 
                Grade = x.Grade,
                Info = x.Info ?? x.Topic,
                Timestamp  = JsonHelper.TimeFromJson(x.Date, "yyyy-MM-dd HH:mm"),
                Unseen = x.Unseen,
                VerbalGrade = x.VerbalGrade,
                StartTime = JsonHelper.TimeFromJson(x.Date, "yyyy-MM-dd HH:mm").Date + JsonHelper.TimeFromJson(x.TimeStart, "HH:mm").TimeOfDay,
                EndTime = JsonHelper.TimeFromJson(x.Date, "yyyy-MM-dd HH:mm").Date + JsonHelper.TimeFromJson(x.TimeEnd, "HH:mm").TimeOfDay,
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
}
