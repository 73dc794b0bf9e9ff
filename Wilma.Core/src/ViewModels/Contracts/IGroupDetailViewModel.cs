/*
 * Fetches course details for one group id, either from the server or from cache. It also reports
 * whether adding a new lesson note should be shown.
 */
using Wilma.Core.Model;
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Constants;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface IGroupDetailViewModel
    {
        ISessionService SessionService { get; }
        Task<CourseDetailModel> GetGroupDetailsAsync(int itemId);
        Task<CourseDetailModel> GetGroupDetailsCache(int groupId);
        bool ShowAddNewLessonNote();
    }
}
