/*
 * Gathers the front-page data for the selected user role, which is read from the session service:
 * exams, homework, lesson notes, messages, schedule, announcements and daycare reservation days.
 * Most load methods take a flag that chooses between a cache read and a server call wrapped in the
 * session's re-login retry, and then assign one public property. Homework is computed from the
 * course groups, so a group loader must run before Homework or GetHomework gives results. Several
 * lists are trimmed to MaxListItemCount when they are loaded, so that limit must be set before the
 * load methods run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Wilma.Core.Helpers;
using Wilma.Core.Model;
using Wilma.Core.Services.Contracts;
using Wilma.Core.Utils;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Core.ViewModels.Filters;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Lib.V2.Models.Exams;
using Wilma.Lib.V2.Models.Messaging.V1;
using Wilma.Lib.V2.Models.Messaging.V2;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Lib.V2.Services.Contracts.Messaging;
using ExamModel = Wilma.Lib.V2.Models.Exams.ExamModel;

namespace Wilma.Core.ViewModels
{
    public class FrontPageViewModel : IFrontPageViewModel
    {
        /// <summary>
        /// Read by each load method and by GetHomework at call time, so changing it only affects
        /// lists built afterwards.
        /// </summary>
        public int MaxListItemCount { get; set; } = 10;
        public ISessionService SessionService { get; }
        private readonly ILessonNotesService _lessonNotesService;
        private readonly IDaycareDiaryService _diaryService;
        private readonly IMessageService _messageService;
        private readonly IMessageServiceV2 _messageServiceV2;
        private readonly IExamService _examService;
        private readonly IGroupService _groupService;
        private readonly IAnnouncementService _announcementService;
        private readonly IUserService _userService;
        private readonly IScheduleService _scheduleService;
        public List<ExamModel> Exams { get; private set; } = [];
        public List<DaycareDayModel> EarlyEduReservationDays { get; private set; } = [];
        public LessonNoteList LessonNotes { get; private set; } = new();
        public FrontPageMessageStatusModel MessageStatus { get; private set; } = new();
        public List<ScheduleFrontpageModel> Schedule { get; private set; } = [];
        public List<Announcement> Announcements { get; private set; } = [];
        /// <summary>
        /// Filled only by the group loaders. Homework reads it lazily, so it always reflects the
        /// most recent group load.
        /// </summary>
        private IEnumerable<CourseGroupModel> _currentGroups = [];
        /// <summary>
        /// Captured once at construction, including the time of day. Every reservation load uses
        /// the same window, however long the instance lives.
        /// </summary>
        private readonly DateTime _startDate = DateTime.Now;

        public FrontPageViewModel(ISessionService sessionService, IScheduleService scheduleService,
            IDaycareDiaryService diaryService, ILessonNotesService lessonNotesService, IMessageService messageService,
            IMessageServiceV2 messageServiceV2, IExamService examService, IGroupService groupService,
            IAnnouncementService announcementService, IUserService userService)
        {
            SessionService = sessionService;
            _scheduleService = scheduleService;
            _diaryService = diaryService;
            _lessonNotesService = lessonNotesService;
            _messageService = messageService;
            _messageServiceV2 = messageServiceV2;
            _examService = examService;
            _groupService = groupService;
            _announcementService = announcementService;
            _userService = userService;
        }

        private UserModel CurrentUser => SessionService.SelectedUserRole;

        /// <summary>
        /// MakeDays builds this many days, offsets 0 to 6 from the start date. The reservation
        /// fetch asks for the range from the start date to start plus seven days.
        /// </summary>
        private static readonly int RESERVATION_DAYS_FORWARD = 7;
        /// <summary>
        /// Being false, days without any reservation are dropped from the reservation list.
        /// </summary>
        private static readonly bool ShowEmptyDays = false;

        /// <summary>
        /// Flattens every group's homework into one sequence tagged with that group's id and name.
        /// The group's teacher names are joined with ", ". Because this is an iterator, each
        /// enumeration re-reads _currentGroups. A null group set yields nothing.
        /// </summary>
        public IEnumerable<HomeworkModel> Homework
        {
            get
            {
                if (_currentGroups == null) yield break;
                foreach (var group in _currentGroups)
                    foreach (var hw in group.Homework)
                        yield return new HomeworkModel()
                        {
                            RowNumber = hw.RowNumber,
                            CourseId = group.Id,
                            Homework = hw.Homework,
                            Date = hw.Date,
                            GroupName = group.Name,
                            Teachers = string.Join(", ", group.Teachers.Select(x => x.TeacherName))
                        };
            }
        }

        /// <summary>
        /// Keeps homework dated today or earlier, ignoring the time of day, newest first. For
        /// example, with 15 past items and a limit of 10, the 10 most recent are returned.
        /// </summary>
        public List<HomeworkModel> GetHomework()
        {
            var now = DateTime.Now.Date;
            return Homework?.Where(h => h.Date.Date <= now).OrderByDescending(x => x.Date).Take(MaxListItemCount)
                .ToList();
        }

        /// <summary>
        /// For each offset 0 to 6, this creates a day and attaches that day's reservations. With
        /// ShowEmptyDays off, days without reservations are then removed. So with reservations on
        /// only two of the seven days, two entries come back.
        /// </summary>
        public static List<DaycareDayModel> MakeDays(DateTime startDate, IEnumerable<ReservationModel> enumerable)
        {
            // A null Reservations list fails the pattern and counts as empty.
            bool DayFilterer(DaycareDayModel model)
            {
                return ShowEmptyDays || model.Reservations.Count is > 0;
            }

            return Enumerable.Range(0, RESERVATION_DAYS_FORWARD)
                .Select((int dayNumber) => MakeDay(startDate.AddDays(dayNumber)))
                .Select((DaycareDayModel day) => FillDay(day, enumerable))
                .Where(DayFilterer)
                .ToList()!;
        }

        /// <summary>
        /// DateText uses day.month.year with two-digit day and month. The Date property keeps the
        /// time of day of the given date.
        /// </summary>
        private static DaycareDayModel MakeDay(DateTime date)
        {
            return new DaycareDayModel
            {
                Caption = JsonHelper.DayName(date),
                DateText = date.ToString("dd.MM.yyyy"),
                Date = date,
            };
        }

        /// <summary>
        /// The day's reservations are chosen by ReservationsViewModel.FilterReservationsForDay.
        /// Each becomes a "start - end" text built relative to the day, and the texts are sorted as
        /// strings, not as times. The day is editable if at least one of its reservations is
        /// editable.
        /// </summary>
        private static DaycareDayModel FillDay(DaycareDayModel day, IEnumerable<ReservationModel> models)
        {
            var filteredModels = ReservationsViewModel.FilterReservationsForDay(models, day.Date);
            var reservations = filteredModels
                .Select((ReservationModel item) =>
                    ReservationsViewModel.MakeTimestampText(day.Date, item.StartDate) + " - " +
                    ReservationsViewModel.MakeTimestampText(day.Date, item.EndDate))
                .OrderBy((string item) => item).ToList();
            // A new model is built here, and only caption, date text, reservations and the
            // editable flag are copied into it.
            return new DaycareDayModel
            {
                Caption = day.Caption,
                DateText = day.DateText,
                Reservations = reservations,
                Editable = filteredModels.Any((ReservationModel item) => item.Editable),
            };
        }

        public static string ModelCaption(DaycareDayModel day)
        {
            return day.Caption;
        }

        public static string ModelDate(DaycareDayModel day)
        {
            return day.DateText;
        }

        /// <summary>
        /// Gives one reservation per line. A day with a null or empty list gets the localized
        /// "no_reservation" text instead.
        /// </summary>
        public static string ModelReservations(DaycareDayModel day)
        {
            return HasReservations(day)
                ? string.Join("\n", day.Reservations ?? new List<string>())
                : LocalizationHelper.GetLocalizedText("no_reservation");
        }

        public static bool HasReservations(DaycareDayModel day)
        {
            return day.Reservations is { Count: > 0 };
        }

        /// <summary>
        /// Keeps the newest observations up to the limit and carries over the service's
        /// AllowSaveExcuse flag.
        /// </summary>
        public async Task LoadLessonNotes(bool cached)
        {
            var models = cached
                ? await _lessonNotesService.ListFromCache(CurrentUser)
                    .ConfigureAwait(continueOnCapturedContext: false)
                : await SessionService
                    .ApiCallTryReloginIfRequiredAsync(() => _lessonNotesService.ListOfLessonNotesAsync(CurrentUser))
                    .ConfigureAwait(continueOnCapturedContext: false);
            LessonNotes = new LessonNoteList()
            {
                Observations = models.Observations.OrderByDescending((note) => note.TimeStamp).Take(MaxListItemCount)
                    .ToList(),
                AllowSaveExcuse = models.AllowSaveExcuse,
            };
        }

        public async Task LoadLatestMessages(bool cached)
        {
            // The role's new-messaging feature decides which API is used. Both
            // paths replace MessageStatus as a whole.
            if (FeatureVisibilityHelper.IsFeatureVisible(SessionService.SelectedUserRole, Features.MessageV2))
                await UpdateMessagesV2(cached);
            else
                await UpdateMessagesV1(cached);
        }

        /// <summary>
        /// Loads messages from the messaging V1 service using the shared new-messages start date,
        /// then orders them unread first and newest first within each group.
        /// </summary>
        private async Task UpdateMessagesV1(bool cached)
        {
            IEnumerable<MessageModel>? messages;
            if (cached)
            {
                messages = await _messageService.GetMessageListCache(CurrentUser, MessageTypes.All,
                        WilmaConstants.NewMessagesFromDate)
                    .ConfigureAwait(continueOnCapturedContext: false);
            }
            else
            {
                messages = await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
                        _messageService.GetMessageList(CurrentUser, MessageTypes.All,
                            WilmaConstants.NewMessagesFromDate))
                    .ConfigureAwait(continueOnCapturedContext: false);
            }

            // A null result clears the status, so the page does not keep showing an earlier list.
            if (messages == null)
            {
                MessageStatus = new FrontPageMessageStatusModel();
                return;
            }

            var all = messages.Where(m => m.Unread);
            // Counted before trimming. For example, 3 unread and 20 read with a limit of 10 gives
            // UnreadCount 3 and a list of the 3 unread messages plus the 7 newest read ones.
            int unreadCount = all.Count();
            var messageModels = messages.Where(m => !m.Unread);
            var take = all.Union(messageModels).OrderByDescending(x => x.Unread)
                .ThenByDescending(x => x.TimeStamp).Take(MaxListItemCount).ToList();
            // V1 messages are mapped into the V2 thread model, so the page renders both APIs the
            // same way.
            MessageStatus = new FrontPageMessageStatusModel()
            {
                UnreadCount = unreadCount,
                Messages = take.Select(x => new MessageThreadModelV2()
                {
                    Id = x.Id,
                    Subject = x.Subject,
                    Unread = x.Unread,
                    TimeStamp = x.TimeStamp,
                    Sender = x.Sender
                }).ToList()
            };
        }

        /// <summary>
        /// Requests 25 received threads and, separately, the unread count. This list is not trimmed
        /// to MaxListItemCount.
        /// </summary>
        private async Task UpdateMessagesV2(bool cached)
        {
            CursorPagedResult<MessageThreadModel>? list;
            int unread;
            if (cached)
            {
                // These cache reads are awaited without ConfigureAwait(false), unlike the V1 path.
                list = await _messageServiceV2.GetMessageListCursorFromCache(CurrentUser, "received", 25);
                unread = await _messageServiceV2.GetDiscussionUnreadCountFromCache(CurrentUser);
            }
            else
            {
                list = await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
                    _messageServiceV2.GetMessageListCursor(CurrentUser, "received", 25));
                unread = await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
                    _messageServiceV2.GetDiscussionUnreadCountAsync(CurrentUser));
            }

            // A missing list becomes an empty message list, while the unread count is still shown.
            var messages = list?.Items ?? [];
            MessageStatus = new FrontPageMessageStatusModel()
            {
                UnreadCount = unread,
                Messages = messages.Select(x => new MessageThreadModelV2()
                {
                    Id = x.Id,
                    Subject = x.Subject,
                    Unread = !x.IsRead,
                    TimeStamp = x.SentAt,
                    Sender = x.Sender
                }).ToList()
            };
        }

        /// <summary>
        /// Keeps exams dated today or later, ignoring the time of day, earliest first, up to the
        /// limit.
        /// </summary>
        public async Task LoadExams(bool cached)
        {
            IEnumerable<ExamModel>? models = cached
                ? await _examService.GetAllFromCache(CurrentUser)
                    .ConfigureAwait(continueOnCapturedContext: false)
                : await SessionService.ApiCallTryReloginIfRequiredAsync(() => _examService.GetAllFromServer(CurrentUser))
                    .ConfigureAwait(continueOnCapturedContext: false);
            // When the service yields null, the null-conditional chain makes Exams null rather
            // than empty.
            Exams = models?.Where(x => x.Timestamp.Date >= DateTime.Now.Date)
                .OrderBy(e => e.Timestamp)
                .Take(MaxListItemCount)
                .ToList();
        }

        /// <summary>
        /// When the schedule cache for this date is still valid, this returns without touching
        /// Schedule. Otherwise it fetches the week of the date and the week seven days later, one
        /// after the other, and rebuilds the schedule.
        /// </summary>
        public async Task LoadScheduleAsync(DateTime date)
        {
            if (await _scheduleService.IsScheduleCacheTimeValid(CurrentUser, date))
            {
                return;
            }

            var thisWeekModels = await SessionService
                .ApiCallTryReloginIfRequiredAsync(() => _scheduleService.ListFromServer(CurrentUser, date))
                .ConfigureAwait(false);
            var nextWeekModels = await SessionService
                .ApiCallTryReloginIfRequiredAsync(() => _scheduleService.ListFromServer(CurrentUser, date.AddDays(7)))
                .ConfigureAwait(false);
            Schedule = CreateDayBoxes(FilteredModels(date, thisWeekModels ?? [], nextWeekModels ?? []));
        }

        /// <summary>
        /// Reads both weeks from cache without checking whether the cache is still valid.
        /// </summary>
        public async Task LoadScheduleCache(DateTime date)
        {
            var thisWeekModelsCache = await _scheduleService.ListFromCache(CurrentUser, date).ConfigureAwait(false);
            var nextWeekModelsCache = await _scheduleService.ListFromCache(CurrentUser, date.AddDays(7))
                .ConfigureAwait(false);
            Schedule = CreateDayBoxes(FilteredModels(date, thisWeekModelsCache, nextWeekModelsCache));
        }

        /// <summary>
        /// Merges both weeks and keeps events that have not ended by the given moment and that end
        /// before midnight starting day 14. For example, at 10:00 an event ending at 09:00 the same
        /// day is dropped. The limit is applied in merge order, and only the kept events are then
        /// sorted by start.
        /// </summary>
        private IOrderedEnumerable<ScheduleModel> FilteredModels(DateTime date, IEnumerable<ScheduleModel> current,
            IEnumerable<ScheduleModel> next)
        {
            // Null inputs are treated as empty, so cache results need no null check by the
            // callers.
            var items = (current ?? []).Union(next ?? []);

            return items.Where(e => e.EventEnd >= date).Where(e => e.EventEnd.Date < date.Date.AddDays(14))
                .Take(MaxListItemCount).OrderBy(e => e.EventStart);
        }

        /// <summary>
        /// Uses the cache when it is valid or when cacheOnly is set. Unlike LoadScheduleAsync, the
        /// valid-cache path still rebuilds Schedule from the cached weeks.
        /// </summary>
        private async Task ScheduleTwoWeeks(DateTime now, bool cacheOnly = false)
        {
            if ((await _scheduleService.IsScheduleCacheTimeValid(CurrentUser, now)) || cacheOnly)
            {
                var thisWeekModelsCache = await _scheduleService.ListFromCache(CurrentUser, now)
                    .ConfigureAwait(false);
                var nextWeekModelsCache = await _scheduleService.ListFromCache(CurrentUser, now.AddDays(7))
                    .ConfigureAwait(false);
                Schedule = CreateDayBoxes(FilteredModels(now, thisWeekModelsCache, nextWeekModelsCache));
                return;
            }

            var thisWeekModels = await SessionService
                .ApiCallTryReloginIfRequiredAsync(() => _scheduleService.ListFromServer(CurrentUser, now))
                .ConfigureAwait(false);
            var nextWeekModels = await SessionService
                .ApiCallTryReloginIfRequiredAsync(() => _scheduleService.ListFromServer(CurrentUser, now.AddDays(7)))
                .ConfigureAwait(false);
            Schedule = CreateDayBoxes(FilteredModels(now, thisWeekModels ?? [], nextWeekModels ?? []));
        }

        /// <summary>
        /// Reads the photo only from cache. Both null and zero-length data come back as null.
        /// </summary>
        public async Task<byte[]?> GetUserImage()
        {
            byte[]? imageData = await _userService.GetUserPhotoFromCacheAsync(CurrentUser);
            return imageData is not { Length: > 0 } ? null : imageData;
        }

        /// <summary>
        /// The cache path returns right after assigning, while the server path goes through the
        /// re-login retry. Both replace the whole group set.
        /// </summary>
        public async Task LoadGroups(bool useCache)
        {
            if (useCache)
            {
                var groups = await _groupService.GetCurrentGroupsCacheAsync(CurrentUser);
                _currentGroups = groups;
                return;
            }

            var models = await SessionService
                .ApiCallTryReloginIfRequiredAsync(() => _groupService.GetCurrentGroupsAsync(CurrentUser))
                .ConfigureAwait(false);
            _currentGroups = models;
        }

        public async Task LoadGroupsServerAsync()
        {
            var models = await SessionService
                .ApiCallTryReloginIfRequiredAsync(() => _groupService.GetCurrentGroupsAsync(CurrentUser))
                .ConfigureAwait(false);
            _currentGroups = models;
        }

        public async Task LoadGroupsCacheAsync()
        {
            _currentGroups = await _groupService.GetCurrentGroupsCacheAsync(CurrentUser);
        }

        public async Task LoadSchedule(bool cacheOnly)
        {
            await ScheduleTwoWeeks(DateTime.Now, cacheOnly);
        }

        /// <summary>
        /// Wraps each event and gives a DayTitle only to the first event of each calendar day, so
        /// the page can show one header per day. This relies on the input being sorted by start.
        /// For example, Monday 08:00, Monday 10:00 and Tuesday 09:00 get titles on the first and
        /// third items only.
        /// </summary>
        private List<ScheduleFrontpageModel> CreateDayBoxes(IEnumerable<ScheduleModel> models)
        {
            var schedule = models.Select(m => new ScheduleFrontpageModel()
            {
                Model = m
            }).ToList();

            var day = DateTime.MinValue;
            foreach (var item in schedule)
            {
                if (day == DateTime.MinValue || item.Model.EventStart.Date != day.Date)
                {
                    item.DayTitle = DayTitle(item.Model.EventStart);
                }

                day = item.Model.EventStart;
            }

            return schedule.ToList();
        }

        /// <summary>
        /// Uses the localized today or tomorrow label when it applies, otherwise the day name,
        /// followed by the date as day.month.year.
        /// </summary>
        private static string DayTitle(DateTime date)
        {
            var label = date.IsToday() ? LocalizationHelper.GetLocalizedText("DayLabelToday") :
                date.IsTomorrow() ? LocalizationHelper.GetLocalizedText("DayLabelTomorrow") : JsonHelper.DayName(date);
            return $"{label} {date.Date:dd.MM.yyyy}";
        }

        /// <summary>
        /// Always asks the server, never the cache. A null result counts as not allowed.
        /// </summary>
        public async Task<bool> IsAllowedSavingExcuse()
        {
            var models = await SessionService
                .ApiCallTryReloginIfRequiredAsync(() => _lessonNotesService.ListOfLessonNotesAsync(CurrentUser))
                .ConfigureAwait(false);
            return models?.AllowSaveExcuse ?? false;
        }

        /// <summary>
        /// Both paths request the fixed window starting at _startDate. A null cache result is
        /// treated as no reservations.
        /// </summary>
        public async Task LoadReservationDays(bool cached)
        {
            if (cached)
            {
                var reservations = await _diaryService.ListReservationsFromCache(CurrentUser, _startDate,
                    _startDate.AddDays(RESERVATION_DAYS_FORWARD)).ConfigureAwait(continueOnCapturedContext: false);
                EarlyEduReservationDays = MakeDays(_startDate, reservations ?? []);
                return;
            }

            var reservations0 = await SessionService
                .ApiCallTryReloginIfRequiredAsync(() => _diaryService.ListReservations(CurrentUser, _startDate,
                    _startDate.AddDays(RESERVATION_DAYS_FORWARD)))
                .ConfigureAwait(continueOnCapturedContext: false);
            EarlyEduReservationDays = MakeDays(_startDate, reservations0);
        }

        /// <summary>
        /// With no selected role, this returns and leaves the previous Announcements in place.
        /// </summary>
        public async Task LoadAnnouncements(bool cached, IAnnouncementFilter? announcementFilter = null)
        {
            if (CurrentUser == null)
            {
                return;
            }

            var announcs = new List<Announcement>();
            if (cached)
            {
                var cachedAnnouncements = await _announcementService.ListFromCache(CurrentUser)
                    .ConfigureAwait(continueOnCapturedContext: false);
                if (cachedAnnouncements != null)
                {
                    announcs.AddRange(cachedAnnouncements);
                }
            }
            else
            {
                // The server result replaces the list directly instead of being added to it.
                announcs = await SessionService
                    .ApiCallTryReloginIfRequiredAsync(() => _announcementService.ListOfAnnouncementsAsync(CurrentUser))
                    .ConfigureAwait(continueOnCapturedContext: false);
            }

            Announcements = FilterMatches(announcs, announcementFilter);
        }

        /// <summary>
        /// Without a filter, the list is returned as is. Otherwise the filter decides what is kept.
        /// </summary>
        private List<Announcement> FilterMatches(List<Announcement> announcements, IAnnouncementFilter? filter)
        {
            if (filter == null) return announcements;

            return filter.Filter(announcements);
        }

        /// <summary>
        /// Checks the feature against the currently selected role, the same test LoadLatestMessages
        /// uses to choose the messaging API.
        /// </summary>
        public bool IsFeatureVisible(Features type)
        {
            return FeatureVisibilityHelper.IsFeatureVisible(SessionService.SelectedUserRole, type);
        }
    }
}
