#nullable enable

namespace Wilma.Core.DataSources.Contracts
{
    using System;
    using System.Threading.Tasks;
    using Wilma.Lib.V2.DataSources.Json;
    using Wilma.Lib.V2.Models;
    using Wilma.Lib.V2.Models.Observation;
    using Wilma.Lib.V2.Services.Contracts;

    /// <summary>
    /// Handles operations related to lesson notes.
    /// </summary>
    public interface ILessonNotesDataSource
    {
        /// <summary>
        /// Get the JSON object containing lesson notes.
        /// </summary>
        /// <param name="client">The rest client to use.</param>
        /// <param name="user">The user whose lesson notes to retrieve.</param>
        /// <returns>A <see cref="Task"/> with the lesson note JSON object.</returns>
        public Task<LessonNoteListJson> GetLessonNotesAsync(IWilmaRestClient client, UserModel user);

        /// <summary>
        /// Saves the user's given lesson note absence information.
        /// </summary>
        /// <param name="client">Rest client to use.</param>
        /// <param name="user">User who is the absent person.</param>
        /// <param name="reportText">Rationale for absence.</param>
        /// <param name="excuse">The state of the absence.</param>
        /// <param name="note">The absent lesson notes.</param>
        /// <returns>The state of the saved absence, who reported the absence, and the time of reporting.</returns>
        public Task<ReportingAbsenceExcusesJson> SaveLessonNoteClearanceInfoAsync(
            IWilmaRestClient client, UserModel user, string reportText, ExcuseModel excuse, params LessonNote[] note);

        /// <summary>
        /// Get the JSON object containing the student's lesson notes.
        /// </summary>
        /// <param name="client">The rest client to use.</param>
        /// <param name="user">The user whose lesson notes to retrieve.</param>
        /// <param name="studentId">The student's id.</param>
        /// <returns>A <see cref="Task"/> with the lesson note JSON object.</returns>
        public Task<LessonNoteListJson> GetStudentLessonNotesAsync(IWilmaRestClient client, UserModel user, int studentId);

        /// <summary>
        /// Save clearance to absent an observation from lessons.
        /// </summary>
        /// <param name="client">The rest client object to use.</param>
        /// <param name="user">The user who is declaring the absence.</param>
        /// <param name="report">The report which is sent to the organisation.</param>
        /// <param name="excuse">The excuse state.</param>
        /// <returns><see cref="Task"/>.</returns>
        public Task SaveObservationReportAsync(IWilmaRestClient client, UserModel user, LessonNoteReport report, ExcuseModel excuse);

        /// <summary>
        /// Get the observation report page info.
        /// </summary>
        /// <param name="client">The rest client to use.</param>
        /// <param name="user">The user for whom the global info is gathered.</param>
        /// <returns>A <see cref="Task"/> and the report page JSON.</returns>
        public Task<ReportingAbsenceJson> GetObservationReportInfoAsync(IWilmaRestClient client, UserModel user);

        /// <summary>
        /// Get the info for observed course/group.
        /// </summary>
        /// <param name="client">The client to fetch the entries from.</param>
        /// <param name="user">The user to fetch the entries for.</param>
        /// <param name="courseId">The course's id to fetch info from.</param>
        /// <param name="date">The day which is fetched.</param>
        /// <returns>A task and the observed events.</returns>
        public Task<ObservationEditJson> GetObservationEditGroupAsync(IWilmaRestClient client, UserModel user, int courseId, DateTime date);

        /// <summary>
        /// Get the info for observed class.
        /// </summary>
        /// <param name="client">The client to fetch the entries from.</param>
        /// <param name="user">The user to fetch the entries for.</param>
        /// <param name="classId">The class' id to fetch info from.</param>
        /// <param name="date">The day which is fetched.</param>
        /// <returns>A task and the observed events.</returns>
        public Task<ObservationEditJson> GetObservationEditClassAsync(IWilmaRestClient client, UserModel user, int classId, DateTime date);

        /// <summary>
        /// Get the info for the user's observation.
        /// </summary>
        /// <param name="client">The client to fetch the entries from.</param>
        /// <param name="user">The user to fetch the entries for.</param>
        /// <param name="studentId">The student's id to fetch info from.</param>
        /// <param name="date">The day which is fetched.</param>
        /// <returns>A task and the observed events.</returns>
        public Task<ObservationEditJson> GetObservationEditStudentAsync(IWilmaRestClient client, UserModel user, int studentId, DateTime date);

        /// <summary>
        /// Save and commit notes from observations. Sent when saving LessonNote.
        /// </summary>
        /// <param name="client">The client to use for saving the commitments.</param>
        /// <param name="user">The user by whom the lessons are observed.</param>
        /// <param name="observationChange">The changes in observation commitments.</param>
        /// <returns>A task and the lessons which are commited.</returns>
        public Task<LessonNoteSaveResultJson> SaveObservations(
            IWilmaRestClient client, UserModel user, ObservationChangeModel observationChange);

        /// <summary>
        /// Get the observation information.
        /// </summary>
        /// <param name="client">The client to fetch the entries from.</param>
        /// <param name="user">The user to fetch the entries for.</param>
        /// <returns>A task and the observed events.</returns>
        public Task<ReportingAbsenceExcusesJson> GetObservationClearanceInfo(IWilmaRestClient client, UserModel user);
    }
}
