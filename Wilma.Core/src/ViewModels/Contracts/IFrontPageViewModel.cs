/*
 * Pairs read-only front page data properties with Load tasks. Most of those tasks take a flag
 * named cached, cacheOnly or useCache, which picks between cached and server data.
 */
using Wilma.Core.Model;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Filters;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models.EarlyEdu;
namespace Wilma.Core.ViewModels.Contracts
{
    public interface IFrontPageViewModel
    {
        ISessionService SessionService { get; }

        List<DaycareDayModel> EarlyEduReservationDays { get; }
        LessonNoteList LessonNotes { get; }


        FrontPageMessageStatusModel MessageStatus { get; }
        List<ExamModel> Exams { get; }
        List<ScheduleFrontpageModel> Schedule { get; }
        IEnumerable<HomeworkModel> Homework { get; }
        List<Announcement> Announcements { get; }
        Task LoadLessonNotes(bool cached);
        Task LoadLatestMessages(bool cached);
        Task LoadExams(bool cached);
        Task LoadSchedule(bool cacheOnly);
        Task<byte[]> GetUserImage();
        Task LoadGroups(bool useCache);
        bool IsFeatureVisible(Enumerators.Features type);
        Task<bool> IsAllowedSavingExcuse();
        List<HomeworkModel> GetHomework();
        Task LoadReservationDays(bool cached);
        /// <summary>
        /// Schedule and groups can also be loaded through separate server and cache methods, and
        /// the schedule ones take a date. These sit beside the flag-taking LoadSchedule and
        /// LoadGroups.
        /// </summary>
        Task LoadScheduleAsync(DateTime date);
        Task LoadScheduleCache(DateTime date);
        Task LoadGroupsServerAsync();
        Task LoadGroupsCacheAsync();
        /// <summary>
        /// The announcement filter is optional and defaults to null. An IAnnouncementFilter maps
        /// one announcement list to another.
        /// </summary>
        Task LoadAnnouncements(bool cached, IAnnouncementFilter? announcementFilter = null);
    }
}
