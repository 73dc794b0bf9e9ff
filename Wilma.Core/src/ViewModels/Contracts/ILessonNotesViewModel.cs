/*
 * Supplies lesson notes and clearance lesson notes from the server or cache, and any of these
 * lists may be null. It also gives a clearance count fetched from the server for a given
 * UserModel.
 */
using Wilma.Core.Services.Contracts;
namespace Wilma.Core.ViewModels.Contracts
{
    public interface ILessonNotesViewModel
    {
        ISessionService SessionService { get; }
        Task<List<LessonNote>?> GetLessonNotesFromServerAsync();
        Task<List<LessonNote>?> GetLessonNotesFromCache();
        Task<List<LessonNote>?> GetClearanceLessonNotesServerAsync();
        Task<List<LessonNote>?> GetClearanceLessonNotesCache();
        Task<int> GetClearanceLessonNotesServerCountAsync(UserModel userModel);
    }
}
