/*
 * Supplies schedule data for the selected user role and small formatting and layout helpers for
 * schedule views. Each fetch comes in a cached variant, read directly from the schedule or
 * group-detail service, and a server variant wrapped in the session's re-login-on-failure call.
 * The user for every request is read from SessionService.SelectedUserRole at call time, so
 * switching roles changes what later calls return. The static helpers take ScheduleModel values
 * and share no state with the instance methods.
 */
using Wilma.Core.Helpers;
using Wilma.Core.Model;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Exams;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Lib.V2.Utils;

namespace Wilma.Core.ViewModels
{
    /// <summary>
    /// Keeps one injected service per data source; the session service is exposed publicly while
    /// the others stay private.
    /// </summary>
    public class ScheduleViewModel(
        IScheduleService scheduleService,
        ISessionService sessionService,
        IGroupDetailService groupDetailService,
        ILessonNotesService lessonNotesService)
        : IScheduleViewModel
    {
        private readonly IScheduleService _scheduleService = scheduleService;
        private readonly ILessonNotesService _lessonNoteService = lessonNotesService;
        private readonly IGroupDetailService _groupDetailService = groupDetailService;
        public ISessionService SessionService { get; } = sessionService;

        /// <summary>
        /// Read on every access, so each request uses whichever role is selected at that moment.
        /// </summary>
        private UserModel CurrentUserModel => SessionService.SelectedUserRole;

        /// <summary>
        /// Returns cached events that touch the given calendar day, or an empty list when the cache
        /// yields null.
        /// </summary>
        public async Task<List<ScheduleModel>> GetSingleDayScheduleCacheAsync(DateTime date)
        {
            _ = DateUtils.DateToMonday(date);
            // An event is kept when its date range covers the day, so an event from Monday 23:00
            // to Tuesday 01:00 appears for both Monday and Tuesday.
            return (await _scheduleService.ListFromCache(CurrentUserModel, date))
                 ?.Where(e => e.EventStart.Date <= date.Date && e.EventEnd.Date >= date.Date).ToList()
                  ?? [];
        }

        /// <summary>
        /// Fetches from the server through the session's re-login wrapper and keeps only events
        /// whose date range covers the requested day.
        /// </summary>
        public async Task<List<ScheduleModel>> GetSingleDayScheduleAsync(DateTime date)
        {
            _ = DateUtils.DateToMonday(date);

            var scheduleEvents = await SessionService.ApiCallTryReloginIfRequiredAsync(() => _scheduleService.ListFromServer(CurrentUserModel, date));

            return scheduleEvents.Where(e => e.EventStart.Date <= date.Date && e.EventEnd.Date >= date.Date).ToList();
        }

        /// <summary>
        /// Returns the server events for the date as a new list, or an empty list when the call
        /// yields null.
        /// </summary>
        public async Task<List<ScheduleModel>> GetWeekScheduleAsync(DateTime date)
        {
            _ = DateUtils.DateToMonday(date);

            return (
            await
                SessionService.ApiCallTryReloginIfRequiredAsync(() => _scheduleService.ListFromServer(CurrentUserModel, date))
            )?.ToList() ?? [];
        }

        /// <summary>
        /// Normalises the date to its Monday before the cache lookup, so any day of a week reads
        /// the same cached entry.
        /// </summary>
        public async Task<List<ScheduleModel>> GetWeekScheduleCacheAsync(DateTime date)
        {
            var dateMonday = DateUtils.DateToMonday(date);

            return (await _scheduleService.ListFromCache(CurrentUserModel, dateMonday).ConfigureAwait(false))?.ToList() ?? [];
        }

        /// <summary>
        /// Id 0 returns null without calling the server; otherwise only the first group detail
        /// returned is used.
        /// </summary>
        public async Task<CourseDetailModel?> GetGroupDetailAsync(int groupId)
        {
            if (groupId == 0)
            {
                return null;
            }

            var courseDetails = await SessionService.ApiCallTryReloginIfRequiredAsync(() => _groupDetailService.GetGroupDetailsAsync(CurrentUserModel, groupId));

            var courseDetail = courseDetails?.FirstOrDefault();
            if (courseDetail == null)
            {
                return null;
            }

            var viewModel = new CourseDetailModel
            {
                GroupId = courseDetail.Id,
                CourseName = courseDetail.Name,
                CourseCodeName = courseDetail.CourseCode + " (" + courseDetail.CourseName + ")"
            };

            // Copies the student list, or uses an empty list when the detail has none.
            viewModel.Students = courseDetail.Students?.ToList() ?? [];
            return viewModel;
        }

        /// <summary>
        /// Same mapping as GetGroupDetailAsync, but read from the group-detail cache with no
        /// re-login wrapper.
        /// </summary>
        public async Task<CourseDetailModel?> GetGroupDetailCacheAsync(int groupId)
        {
            if (groupId == 0)
            {
                return null;
            }

            var courseDetails = await _groupDetailService.GetGroupDetailsCachedAsync(CurrentUserModel, groupId);

            var courseDetail = courseDetails?.FirstOrDefault();
            if (courseDetail == null)
            {
                return null;
            }

            var viewModel = new CourseDetailModel
            {
                GroupId = courseDetail.Id,
                CourseName = courseDetail.Name,
                CourseCodeName = courseDetail.CourseCode + " (" + courseDetail.CourseName + ")"
            };

            viewModel.Students = courseDetail.Students?.ToList() ?? [];
            return viewModel;
        }

        /// <summary>
        /// First hour shown on the grid, never later than 9: an earliest start of 8:15 gives 8, one
        /// of 10:00 gives 9. LINQ Min throws on an empty schedule.
        /// </summary>
        public static int StartHour(IEnumerable<ScheduleModel> schedule)
        {
            return Math.Min(9, schedule.Min(d => d.EventStart.Hour));
        }

        /// <summary>
        /// Last hour shown, never earlier than 13; the +1 covers a partial hour, so an end at 14:30
        /// gives 15 and one at 11:45 gives 12, raised to 13.
        /// </summary>
        public static int EndHour(IEnumerable<ScheduleModel> schedule)
        {
            return Math.Max(13, schedule.Max(d => d.EventEnd.Hour + 1));
        }

        /// <summary>
        /// True when any event starts or ends on a Saturday or Sunday.
        /// </summary>
        public static bool NeedWeekend(IEnumerable<ScheduleModel> schedule)
        {
            return schedule.Any(model => model.EventStart.DayOfWeek is DayOfWeek.Sunday or DayOfWeek.Saturday ||
                                         model.EventEnd.DayOfWeek is DayOfWeek.Sunday or DayOfWeek.Saturday);
        }

        /// <summary>
        /// Overlap test with exclusive bounds: 9:00–10:00 and 10:00–11:00 do not collide,
        /// 9:00–10:30 and 10:00–11:00 do. A model compared with itself by == is never a collision.
        /// </summary>
        public static bool Collision(ScheduleModel model1, ScheduleModel model2)
        {
            if (model1 == model2)
            {
                return false;
            }

            // Case 1
            if (model1.EventStart < model2.EventEnd && model1.EventEnd > model2.EventStart)
            {
                return true;
            }

            // Case 2
            return model2.EventStart < model1.EventEnd && model2.EventEnd > model1.EventStart;
        }

        /// <summary>
        /// Hours without a leading zero, e.g. "8.15 - 9.45".
        /// </summary>
        public static string Time(ScheduleModel model)
        {
            return $"{model.EventStart:H.mm} - {model.EventEnd:H.mm}";
        }

        /// <summary>
        /// The start is inclusive and the end exclusive: at exactly EventEnd the status is already
        /// Ended.
        /// </summary>
        public static Enumerators.OnGoingStatus IsOnGoing(ScheduleModel model, DateTime now)
        {
            if (now >= model.EventEnd)
            {
                return Enumerators.OnGoingStatus.Ended;
            }

            // A lesson not yet started is upcoming.
            if (now < model.EventStart)
            {
                return Enumerators.OnGoingStatus.Future;
            }

            return Enumerators.OnGoingStatus.OnGoing;
        }

        /// <summary>
        /// Uses local DateTime.Now; the other overload takes the time explicitly.
        /// </summary>
        public static Enumerators.OnGoingStatus IsOnGoing(ScheduleModel model)
        {
            return IsOnGoing(model, DateTime.Now);
        }

        /// <summary>
        /// Joins the teachers' long captions with ", "; a missing group or an empty teacher list
        /// gives an empty string.
        /// </summary>
        public static string Teachers(ScheduleModel scheduleEvent)
        {
            if (scheduleEvent.Group?.Teachers == null || !scheduleEvent.Group.Teachers.Any())
            {
                return string.Empty;
            }

            return string.Join(", ", scheduleEvent.Group.Teachers.Select(item => item.LongCaption));
        }

        /// <summary>
        /// Like Teachers but with the short captions.
        /// </summary>
        public static string TeacherCaptions(ScheduleModel scheduleEvent)
        {
            if (scheduleEvent.Group?.Teachers == null || !scheduleEvent.Group.Teachers.Any())
            {
                return string.Empty;
            }

            return string.Join(", ", scheduleEvent.Group.Teachers.Select(item => item.Caption));
        }

        /// <summary>
        /// Room captions joined with ", ", or empty when the group or its room list is missing.
        /// </summary>
        public static string Rooms(ScheduleModel scheduleEvent)
        {
            if (scheduleEvent.Group?.Rooms == null || !scheduleEvent.Group.Rooms.Any())
            {
                return string.Empty;
            }
            return string.Join(", ", scheduleEvent.Group.Rooms.Select(item => item.Caption));
        }

        public static string Caption(ScheduleModel scheduleModel)
        {
            if (scheduleModel.Group == null)
                return string.Empty;
            return scheduleModel.Group.Caption;
        }

        public static string FullCaption(ScheduleModel scheduleModel)
        {
            if (scheduleModel.Group == null)
                return string.Empty;
            return scheduleModel.Group.Fullcaption;
        }

        /// <summary>
        /// Returns false when the group id or course id is 0.
        /// </summary>
        public static bool CanOpenGroup(ScheduleModel? scheduleModel)
        {
            return !(scheduleModel?.Group?.Id == 0 || scheduleModel?.Group?.CourseId == 0);
        }

        /// <summary>
        /// Whole minutes, truncated: a 45.5-minute event gives 45.
        /// </summary>
        public static int Duration(ScheduleModel model)
        {
            return (int)(model.EventEnd - model.EventStart).TotalMinutes;
        }

        #region ViewModel Methods 

        private List<ExamModel>? GetPastExams(CourseGroupModel? course) =>
            course?.Exams?.Where(e => FilterPastExams(e)).OrderByDescending(e => e.Timestamp).ToList();

        private List<ExamModel>? GetFutureExams(CourseGroupModel? course) =>
            course?.Exams?.Where(e => FilterFutureExams(e)).OrderBy(e => e.Timestamp).ToList();

        private bool FilterPastExams(ExamModel exam) => exam.Timestamp < DateTime.Now.Date;

        private bool FilterFutureExams(ExamModel exam) => exam.Timestamp >= DateTime.Now.Date;

        private async Task<List<LessonNote>> GetLessonNotesFromCacheAsync(int courseID)
        {
            var currentUserModel = SessionService.SelectedUserRole;
            return GetCourseLessonNotes(await _lessonNoteService.ListFromCache(currentUserModel), courseID).OrderByDescending(e => e.TimeStamp).ToList();
        }

        private async Task<List<LessonNote>> GetLessonNotesAsync(int courseID)
        {
            var currentUserModel = SessionService.SelectedUserRole;
            return GetCourseLessonNotes(await _lessonNoteService.ListOfLessonNotesAsync(currentUserModel), courseID).OrderByDescending(e => e.TimeStamp).ToList();
        }

        private List<LessonNote> GetCourseLessonNotes(LessonNoteList? lessonNoteLists, int courseId)
        {
            return lessonNoteLists?.Observations?.Where(x => x.CourseId == courseId).ToList() ?? [];
        }

        #endregion
    }
}
