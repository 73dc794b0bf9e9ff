namespace Wilma.Core.Services.Contracts
{
    using System;
    using System.Threading.Tasks;
    using Wilma.Lib.V2.DataSources.Json;
    using Wilma.Lib.V2.Models;
    using Wilma.Lib.V2.Models.Observation;

    /// <summary>
    /// Handles lesson notes.
    /// </summary>
    public interface ILessonNotesService
    {
        /// <summary>
        /// Return the list of lesson notes.
        /// </summary>
        /// <param name="user">The user to use for requests.</param>
        /// <returns>Task, and the list of lesson notes.</returns>
        public Task<LessonNoteList> ListOfLessonNotesAsync(UserModel user);

        /// <summary>
        /// Gets the lesson note list with student from cache. Determines cache freshness.
        /// </summary>
        /// <param name="user">User whose lesson notes we are fetching.</param>
        /// <param name="studentId">Student's lesson notes we are fetching.</param>
        /// <returns>Task and the lesson note list filtered with the specified student.</returns>
        public Task<LessonNoteList> ListOfStudentLessonNotesCacheAsync(UserModel user, int studentId);

        /// <summary>
        /// Return the list of student lesson notes.
        /// </summary>
        /// <param name="user">The user to use for requests.</param>
        /// <param name="studentId">The student's lesson notes we are fetching.</param>
        /// <returns>Task, and the list of lesson notes.</returns>
        public Task<LessonNoteList> ListOfStudentLessonNotesAsync(UserModel user, int studentId);

        /// <summary>
        /// Return the list of hours from the cache.
        /// </summary>
        /// <param name="userModel">The user to filter by.</param>
        /// <returns>Task and the list of haours from the cache.</returns>
        public Task<LessonNoteList> ListFromCache(UserModel userModel);

        /// <summary>
        /// Saves the user's lesson note absence information.
        /// </summary>
        /// <param name="user">User who is the absent.</param>
        /// <param name="reportText">Rationale for absence.</param>
        /// <param name="excuse">The state of the absence.</param>
        /// <param name="note">The absent lesson note(s).</param>
        /// <returns>The action result for the absence saving and the excuse rationale.</returns>
        public Task<ReportingAbsenceExcusesJson> SaveLessonNoteClearanceInfoAsync(
            UserModel user, string reportText, ExcuseModel excuse, params LessonNote[] note);

        /// <summary>
        /// Saves the lesson note absence report to inform the school.
        /// </summary>
        /// <param name="user">User to report.</param>
        /// <param name="report">Report of the absence.</param>
        /// <param name="excuse">The saved state of absence.</param>
        /// <returns>Task.</returns>
        public Task SaveLessonNoteReportAsync(UserModel user, LessonNoteReport report, ExcuseModel excuse);

        /// <summary>
        /// Gets the absence report.
        /// </summary>
        /// <param name="user">The user the absence is was reported of.</param>
        /// <returns>Task and the absence report model.</returns>
        public Task<AbsenceReportModel> GetReportingAbsenceAsync(UserModel user);

        /// <summary>
        /// Saves the new lesson note to the server.
        /// </summary>
        /// <param name="user">The user on account of whom lesson notes are saved.</param>
        /// <param name="observationChange">The change in observation commitments.</param>
        /// <returns>Task and LessonSaveResult object.</returns>
        public Task<LessonSaveResultModel> SaveLessonNoteAsync(
            UserModel user, ObservationChangeModel observationChange);

        /// <summary>
        /// Gets observation clearance information.
        /// </summary>
        /// <param name="user">The user on account of whom lesson notes are observed.</param>
        /// <returns>A Task and the observation clearance information.</returns>
        public Task<ObservationClearanceInfoModel> GetObservationClearanceInfoAsync(UserModel user);

        /// <summary>
        /// Gets observation clearance information from cache.
        /// </summary>
        /// <param name="user">The user on account of whom lesson notes are observed.</param>
        /// <returns>A Task and the observation clearance information.</returns>
        public Task<ObservationClearanceInfoModel> GetObservationClearanceInfoCacheAsync(UserModel user);

        /// <summary>
        /// Get the info for course/group.
        /// </summary>
        /// <param name="user">The user to fetch the entries for.</param>
        /// <param name="courseId">The course's id to fetch info from.</param>
        /// <param name="date">The day which is fetched.</param>
        /// <returns>A task and the observed events.</returns>
        public Task<ObservationEditAggregateDataModel> GetObservationEditGroupAsync(UserModel user, int courseId, DateTime date);

        /// <summary>
        /// Get the info for class.
        /// </summary>
        /// <param name="user">The user to fetch the entries for.</param>
        /// <param name="courseId">The class' id to fetch info from.</param>
        /// <param name="date">The day which is fetched.</param>
        /// <returns>A task and the observed events.</returns>
        public Task<ObservationEditAggregateDataModel> GetObservationEditClassAsync(UserModel user, int courseId, DateTime date);

        /// <summary>
        /// Get the info for student.
        /// </summary>
        /// <param name="user">The user to fetch the entries for.</param>
        /// <param name="studentId">The student's id to fetch info from.</param>
        /// <param name="date">The day which is fetched.</param>
        /// <returns>A task and the observed events.</returns>
        public Task<ObservationEditAggregateDataModel> GetObservationEditStudentAsync(UserModel user, int studentId, DateTime date);

        /// <summary>
        /// Check that observation cache is still valid.
        /// </summary>
        /// <param name="user">The user for who the check is made.</param>
        /// <returns>Task and the result of the check.</returns>
        public Task<bool> IsObservationClearanceInfoCacheTimeValid(UserModel user);
    }
}
