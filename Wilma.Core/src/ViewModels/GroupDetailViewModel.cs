using Wilma.Core.Helpers;
using Wilma.Core.Model;
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Exams;
using Wilma.Core.ViewModels.Contracts;
using Enumerators = Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Core.ViewModels;

/// <inheritdoc/> 
public class GroupDetailViewModel : IGroupDetailViewModel
{
    private readonly IGroupDetailService _groupDetailService;
    private readonly ILessonNotesService _lessonNoteService;

    /// <inheritdoc/> 
    public ISessionService SessionService { get; }


    /// <inheritdoc/> 
    public GroupDetailViewModel(IGroupDetailService groupDetailService, ISessionService sessionService, ILessonNotesService lessonNotesService)
    {
        _groupDetailService = groupDetailService;
        SessionService = sessionService;
        _lessonNoteService = lessonNotesService;
    }

    /// <inheritdoc/> 
    public async Task<CourseDetailModel> GetGroupDetailsAsync(int groupId)
    {
        var user = SessionService.SelectedUserRole;

        var groups = await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
        {
            return _groupDetailService.GetGroupDetailsAsync(user, groupId);
        }).ConfigureAwait(false);
        // Only the first returned group is used; a null or empty result gives null to the caller
        // instead of throwing.
        var group = groups?.FirstOrDefault();

        if (group == null)
        {
            return null;
        }
        // Fetch lesson notes asynchronously
        var notes = await GetLessonNotesAsync(group.CourseID);
        return MapToCourseDetailModel(group, notes);
    }

    /// <inheritdoc/> 
    public async Task<CourseDetailModel> GetGroupDetailsCache(int groupId)
    {
        var user = SessionService.SelectedUserRole;

        var groups = await _groupDetailService.GetGroupDetailsCachedAsync(user, groupId).ConfigureAwait(false);
        var group = groups?.FirstOrDefault();

        if (group == null)
        {
            return null;
        }
        // The cached path reads lesson notes from the cache too, so details can be built without
        // any server call.
        var notes = await GetLessonNotesCacheAsync(group.CourseID);
        
        return MapToCourseDetailModel(group, notes);
    }

    /// <summary>
    /// Maps the course group detail model to the CourseDetailModel.
    /// </summary>
    /// <param name="group"></param>
    /// <param name="lessonNotes"></param>
    /// <returns></returns>
    private CourseDetailModel MapToCourseDetailModel(CourseGroupModel group, List<LessonNote> lessonNotes)
    {
        var model = new CourseDetailModel
        {
            GroupId = group.Id,
            CourseName = group.Name,
            CourseCodeName = $"{group.CourseCode} ({group.CourseName})",
            PastExams = GetPastExams(group),
            Teachers = group.Teachers,
            FutureExams = GetFutureExams(group),
            LessonNotes = lessonNotes,
            Students = group.Students?.ToList() ?? new List<WilmaStudentModel>()
        };

        // With neither homework nor diary there is no course data to build, so CourseDataModel
        // stays unset rather than an empty list.
        if (group.Homework == null && group.Diary == null)
        {
            return model;
        }
        // A failure while building course data is reported and replaced by an empty list, so the
        // rest of the details still show.
        try
        {
            model.CourseDataModel = group.GetCourseDataModel();
        }
        catch (Exception ex)
        {
            // The server URL goes with the error report; the null-conditional access lets a
            // missing session or server report a null value instead of throwing inside the catch.
            Crashes.TrackError(ex, new Dictionary<string, string>() { ["WilmaUrl"] = SessionService?.SelectedServer?.WilmaUrl });
            model.CourseDataModel = new List<CourseDataModel>(0);
        }

        return model;
    }
    
    /// <inheritdoc/> 
    public bool ShowAddNewLessonNote() => FeatureVisibilityHelper.IsFeatureVisible(SessionService.SelectedUserRole, Enumerators.Features.LessonNote);

    /// <summary>
    /// Retrieves past exams for a course.
    /// </summary>
    /// <param name="course">The course model.</param>
    private List<ExamModel> GetPastExams(CourseGroupModel course)
        => course.Exams?.Where(FilterPastExams)
                       .OrderByDescending(e => e.Timestamp)
                       .ToList() ?? new List<ExamModel>();

    /// <summary>
    /// Retrieves future exams for a course.
    /// </summary>
    private List<ExamModel> GetFutureExams(CourseGroupModel course)
        => course.Exams?.Where(FilterFutureExams)
                       .OrderBy(e => e.Timestamp)
                       .ToList() ?? new List<ExamModel>();

    /// <summary>
    /// Checks if an exam is in the past.
    /// </summary>
    private bool FilterPastExams(ExamModel exam)
        => exam.Timestamp < DateTime.Now.Date;

    /// <summary>
    /// Checks if an exam is upcoming or current.
    /// </summary>
    private bool FilterFutureExams(ExamModel exam)
        => exam.Timestamp >= DateTime.Now.Date;

    /// <summary>
    /// Fetches lesson notes for a specific course grouped by teacher.
    /// </summary>
    /// <param name="courseID">The ID of the course.</param>
    private async Task<List<LessonNote>> GetLessonNotesAsync(int courseID)
    {
        var user = SessionService.SelectedUserRole;
        // The server returns notes for all courses; they are filtered to this course below.
        var lessonNotes = await SessionService.ApiCallTryReloginIfRequiredAsync(async () =>
        {
            return await _lessonNoteService.ListOfLessonNotesAsync(user);
        }).ConfigureAwait(false);

        // Retrieve and filter notes
        var notes = GetCourseLessonNotes(lessonNotes, courseID)
                    .OrderByDescending(e => e.TimeStamp)
                    .ToList();

        return notes;
    }

    /// <summary>
    /// Same filtering and newest-first order as GetLessonNotesAsync, but read from the local cache
    /// without re-login.
    /// </summary>
    private async Task<List<LessonNote>> GetLessonNotesCacheAsync(int courseID)
    {
        var user = SessionService.SelectedUserRole;
        var lessonNotes = await _lessonNoteService.ListFromCache(user).ConfigureAwait(false);

        // Retrieve and filter notes
        var notes = GetCourseLessonNotes(lessonNotes, courseID)
                    .OrderByDescending(e => e.TimeStamp)
                    .ToList();

        return notes;
    }

    /// <summary>
    /// Retrieves and sorts lesson notes for a specific course.
    /// </summary>
    /// <param name="lessonNoteLists">All lesson notes.</param>
    /// <param name="courseId">The course ID to filter by.</param>
    private List<LessonNote> GetCourseLessonNotes(LessonNoteList lessonNoteLists, int courseId)
    => lessonNoteLists.Observations?.Where(x => x.CourseId == courseId).ToList() ?? new();
}
