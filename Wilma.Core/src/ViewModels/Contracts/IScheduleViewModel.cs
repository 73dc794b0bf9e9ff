/*
 * Returns single-day and week schedules for a date, plus course details for a group id. Each comes
 * with a server variant and a cache variant, and every result is nullable.
 */
using Wilma.Core.Model;
using Wilma.Core.Services.Contracts;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface IScheduleViewModel
    {
        ISessionService SessionService { get; }
        Task<List<ScheduleModel>?> GetSingleDayScheduleAsync(DateTime date);
        Task<List<ScheduleModel>?> GetSingleDayScheduleCacheAsync(DateTime date);
        Task<List<ScheduleModel>?> GetWeekScheduleCacheAsync(DateTime date);
        Task<CourseDetailModel?> GetGroupDetailCacheAsync(int groupId);
        Task<List<ScheduleModel>?> GetWeekScheduleAsync(DateTime date);
        Task<CourseDetailModel?> GetGroupDetailAsync(int groupId);
    }
}
