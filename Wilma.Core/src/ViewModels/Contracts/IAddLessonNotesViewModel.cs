namespace Wilma.Core.ViewModels.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Wilma.Core.Services.Contracts;
    using Wilma.Lib.V2.Models;
    using Wilma.Lib.V2.Models.Observation;

    /// <summary>
    /// Handles lesson note saving.
    /// </summary>
    public interface IAddLessonNotesViewModel
    {
        /// <summary>
        /// Gets the session service for user handling.
        /// </summary>
        ISessionService SessionService { get; }

        /// <summary>
        /// Get observation events for <paramref name="groupId"/>.
        /// </summary>
        /// <param name="groupId">The group's id from which to fetch events.</param>
        /// <param name="datetime">The day to fetch events from.</param>
        /// <returns>Task and the student observation events.</returns>
        Task<StudentObservationEventsModel> GetEventsForGroup(int groupId, DateTime datetime);

        /// <summary>
        /// Get observation events for <paramref name="classId"/>.
        /// </summary>
        /// <param name="classId">The class' id from which to fetch events.</param>
        /// <param name="datetime">The day to fetch events from.</param>
        /// <returns>Task and the student observation events.</returns>
        Task<StudentObservationEventsModel> GetEventsForClass(int classId, DateTime datetime);

        /// <summary>
        /// Save a new lesson note to the server.
        /// </summary>
        /// <param name="lessonNote">The lesson note to save.</param>
        /// <param name="students">The students for whom the lesson note are saved.</param>
        /// <param name="events">The observed events included with <paramref name="lessonNote"/> to be saved.</param>
        /// <returns>Task and LessonSaveResult object.</returns>
        Task<LessonSaveResultModel> SaveNewLessonNote(
            LessonNoteCreationModel lessonNote, List<WilmaStudentModel> students, List<ObservationEventModel> events);

        /// <summary>
        /// Save an edited lesson note to the server.
        /// </summary>
        /// <param name="oldLessonNote">The old version of the note to be edited.</param>
        /// <param name="lessonNote">The lesson note to save.</param>
        /// <param name="students">The students for whom the lesson note are saved.</param>
        /// <returns>Task and LessonSaveResult object.</returns>
        Task<LessonSaveResultModel> SaveEditedLessonNote(
            LessonNote oldLessonNote, LessonNoteCreationModel lessonNote, WilmaStudentModel students);
    }
}
