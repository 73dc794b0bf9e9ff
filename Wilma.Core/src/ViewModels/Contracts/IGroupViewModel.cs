/*
 * Returns current, future and past course groups. Each call picks between cached and server data
 * through its useCache flag.
 */
using Wilma.Core.Services.Contracts;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface IGroupViewModel
    {
        ISessionService SessionService { get; }
        Task<List<CourseGroupModel>> GetCurrentGroups(bool useCache);
        Task<List<CourseGroupModel>> GetFutureGroups(bool useCache);
        Task<List<CourseGroupModel>> GetPastGroups(bool useCache);
    }
}
