/*
 * Reads lesson notes from the server or from cache, either for the current role or for one student
 * by item id. It also covers clearance: fetching clearance info, saving a report text with an
 * excuse, removing notes, checking editability and building titles.
 */
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models.Observation;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface ILessonNoteDetailsViewModel
    {
        ISessionService SessionService { get; }
        Task<LessonNoteList?> GetStudentLessonNotesFromServer(int studentItemId);
        Task<LessonNoteList?> GetLessonNotesFromServer();
        Task<LessonNoteList?> GetLessonNotesFromCache();
        Task<ObservationClearanceInfoModel?> GetLessonNoteClearanceInfoAsync();
        /// <summary>
        /// Because of the params array, one call can save clearance for any number of lesson notes.
        /// The saved result is nullable.
        /// </summary>
        Task<ReportingAbsenceExcusesJson?> SaveLessonNoteClearanceInfo(string reportText, ExcuseModel excuse, params LessonNote[] note);
        Task RemoveLessonNote(int studentItemId, LessonNote observation);
        Task<bool> IsLessonNoteEditable(int studentId, LessonNote lessonNote);
        string GetLessonNotesListTitleForCurrentRole();
        string GetLessonNoteTitle();
        Task<LessonNoteList?> GetStudentLessonNotesFromCache(int studentItemId);
    }
}
