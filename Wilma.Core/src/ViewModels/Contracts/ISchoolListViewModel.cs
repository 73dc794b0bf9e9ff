/*
 * Fetches the school list and the students of a class by id, each from cache or the server, with
 * nullable results. It also tells whether adding a lesson note is allowed.
 */
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface ISchoolListViewModel
    {
        ISessionService SessionService { get; }
        Task<List<WilmaSchoolModel>?> FetchWilmaSchoolsFromCacheAsync();
        Task<List<WilmaStudentModel>?> FetchClassStudentsFromCacheAsync(int classId);
        Task<List<WilmaSchoolModel>?> FetchWilmaSchoolsAsync();
        Task<List<WilmaStudentModel>?> FetchClassStudentsAsync(int classId);
        bool CanAddLessonNote();
    }
}
