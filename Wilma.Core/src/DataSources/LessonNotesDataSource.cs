namespace Wilma.Core.DataSources
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Wilma.Core.DataSources.Contracts;
    using Wilma.Lib.V2.DataSources.Json;
    using Wilma.Lib.V2.DataSources.Requests;
    using Wilma.Lib.V2.Exceptions;
    using Wilma.Lib.V2.Models;
    using Wilma.Lib.V2.Models.Observation;
    using Wilma.Lib.V2.Services.Contracts;

    /// <summary>
    /// Handles operations related to lesson notes.
    /// </summary>
    public class LessonNotesDataSource : ILessonNotesDataSource
    {
        /// <summary>
        /// Get the JSON object containing lesson notes.
        /// </summary>
        /// <param name="client">The rest client to use.</param>
        /// <param name="userModel">The user whose lesson notes to retrieve.</param>
        /// <returns>A <see cref="Task"/> with the lesson note JSON object.</returns>
        public async Task<LessonNoteListJson> GetLessonNotesAsync(IWilmaRestClient client, UserModel userModel)
        {
            // The path is built from the user's Slug, so a null Slug still gives a path, starting
            // with "/attendance".
            BaseGetRequest request = new(userModel.Slug + "/attendance/index_json") { };

            // {SLUG}/attendance/index_json
            return await client.GetAsync<LessonNoteListJson, BaseGetRequest>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Get the JSON object containing specific student lesson notes.
        /// </summary>
        /// <param name="client">The rest client to use.</param>
        /// <param name="userModel">The user whose lesson notes to retrieve.</param>
        /// <param name="studentId">The student's, whose lesson notes we are retrieving, id.</param>
        /// <returns>A <see cref="Task"/> with the lesson note JSON object.</returns>
        public async Task<LessonNoteListJson> GetStudentLessonNotesAsync(IWilmaRestClient client, UserModel userModel, int studentId)
        {
            // The student id goes into the path, so the same user can fetch lesson notes per
            // student. Each call is one request for one student.
            BaseGetRequest request = new($"{userModel.Slug}/attendance/index_json/student/{studentId}") { };

            // {SLUG}/attendance/index_json/student/{STUDENT_ID}
            return await client.GetAsync<LessonNoteListJson, BaseGetRequest>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Get the observation report page info.
        /// </summary>
        /// <param name="client">The rest client to use.</param>
        /// <param name="user">The user for whom the global info is gathered.</param>
        /// <returns>A <see cref="Task"/> and the report page JSON.</returns>
        public async Task<ReportingAbsenceJson> GetObservationReportInfoAsync(IWilmaRestClient client, UserModel user)
        {
            // This GET has no query parameters. The result only depends on the user's Slug.
            BaseGetRequest request = new(user.Slug + "/attendance/report");

            // {SLUG}/attendance/report
            return await client.GetAsync<ReportingAbsenceJson, BaseGetRequest>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Save clearance to absent an observation from lessons.
        /// </summary>
        /// <param name="client">The rest client object to use.</param>
        /// <param name="user">The user who is declaring the absence.</param>
        /// <param name="report">The report which is sent to the organisation.</param>
        /// <param name="excuse">The excuse state.</param>
        /// <returns><see cref="Task"/>.</returns>
        public async Task SaveObservationReportAsync(IWilmaRestClient client, UserModel user, LessonNoteReport report, ExcuseModel excuse)
        {
            // The report is tied to one excuse through its ItemID, and its date and text come from
            // the report as given.
            SaveLessonNoteReportPostRequest request = new(
                report.ReportDate,
                excuse.ItemID,
                report.ReportText,
                user.Slug + "/attendance/savereport")
            {
                FormKey = user.FormKey,
            };

            // {SLUG}/attendance/savereport
            await client.PostAsync<LessonNoteSaveResponse, SaveLessonNoteReportPostRequest>(request);
        }

        /// <summary>
        /// Save and commit notes from observations. Sent when saving LessonNote.
        /// </summary>
        /// <param name="client">The client to use for saving the commitments.</param>
        /// <param name="user">The user by whom the lessons are observed.</param>
        /// <param name="observationChange">The changes in observation commitments.</param>
        /// <returns>A task and the lessons which are commited.</returns>
        public async Task<LessonNoteSaveResultJson> SaveObservations(IWilmaRestClient client, UserModel user, ObservationChangeModel observationChange)
        {
            // FormKey is copied from the user onto every POST in this class, while the GET
            // requests never set it. A post built without it carries no FormKey from the user.
            SaveObservationsPostRequest request = new(
                observationChange,
                user.Slug + "/attendance/commit")
            {
                FormKey = user.FormKey,
            };

            // {SLUG}/attendance/commit
            return await client.PostAsync<LessonNoteSaveResultJson, SaveObservationsPostRequest>(request);
        }

        /// <summary>
        /// Saves the user's given lesson note absence information.
        /// </summary>
        /// <param name="client">Rest client to use.</param>
        /// <param name="user">User who is the absent person.</param>
        /// <param name="reportText">Rationale for absence.</param>
        /// <param name="excuse">The state of the absence.</param>
        /// <param name="note">The absent lesson note(s).</param>
        /// <returns>The state of the saved absence, who reported the absence, and the time of reporting.</returns>
        public async Task<ReportingAbsenceExcusesJson> SaveLessonNoteClearanceInfoAsync(
            IWilmaRestClient client, UserModel user, string reportText, ExcuseModel excuse, params LessonNote[] note)
        {
            // Only the ItemID of each note is sent, so a single excuse applies to every note
            // passed in. With no notes the id array is empty and the request is still posted.
            SaveLessonNoteClearancePostRequest request = new(
                note.Select(x => x.ItemID).ToArray(),
                excuse.ItemID,
                reportText,
                user.Slug + "/attendance/saveexcuse")
            {
                FormKey = user.FormKey,
            };

            // Wilma's system apologises for itself and sends an malformed xml.
            try
            {
                // {SLUG}/attendance/saveexcuse
                return await client.PostAsync<ReportingAbsenceExcusesJson, SaveLessonNoteClearancePostRequest>(request);
            }
            catch (InvalidResponseException)
            {
                // Wilma sends a XML response which says nothing, ignoring it.
                return new ReportingAbsenceExcusesJson { LoginResult = null, Error = null };
            }
        }

        /// <summary>
        /// Get the observation information.
        /// </summary>
        /// <param name="client">The client to fetch the entries from.</param>
        /// <param name="user">The user to fetch the entries for.</param>
        /// <returns>A task and the observed events.</returns>
        public async Task<ReportingAbsenceExcusesJson> GetObservationClearanceInfo(IWilmaRestClient client, UserModel user)
        {
            // This is the base attendance path with no suffix, and it is read into the same JSON
            // type that the excuse save returns.
            BaseGetRequest request = new(user.Slug + "/attendance") { };

            // {SLUG}/attendance
            return await client.GetAsync<ReportingAbsenceExcusesJson, BaseGetRequest>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Get the info for observed course/group.
        /// </summary>
        /// <param name="client">The client to fetch the entries from.</param>
        /// <param name="user">The user to fetch the entries for.</param>
        /// <param name="courseId">The course's id to fetch info from.</param>
        /// <param name="date">The day which is fetched.</param>
        /// <returns>A task and the observed events.</returns>
        public async Task<ObservationEditJson> GetObservationEditGroupAsync(IWilmaRestClient client, UserModel user, int courseId, DateTime date)
        {
            // The course id goes into the path, and the day goes in as a separate "date"
            // parameter.
            BaseGetRequest request = new($"{user.Slug}/attendance/editgroup/{courseId}");
            // The date is formatted as day.month.year with only the date part used, e.g. 5 March
            // 2024 at 14:30 becomes "05.03.2024". The time of day is dropped, so any DateTime
            // within the same day yields the same request.
            request.AddParam("date", date.ToString("dd.MM.yyyy"));

            // ConfigureAwait(false) lets the result continue off the caller's context, so callers
            // must not assume they are back on the UI thread.
            return await client.GetAsync<ObservationEditJson, BaseGetRequest>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Get the info for observed class.
        /// </summary>
        /// <param name="client">The client to fetch the entries from.</param>
        /// <param name="user">The user to fetch the entries for.</param>
        /// <param name="classId">The class' id to fetch info from.</param>
        /// <param name="date">The day which is fetched.</param>
        /// <returns>A task and the observed events.</returns>
        public async Task<ObservationEditJson> GetObservationEditClassAsync(IWilmaRestClient client, UserModel user, int classId, DateTime date)
        {
            // Same shape as the group request, but the path ends in editclass, so the id is read
            // as a class id, not a course id.
            BaseGetRequest request = new($"{user.Slug}/attendance/editclass/{classId}");
            // Same day.month.year format as the group request, so both date parameters stay in
            // step.
            request.AddParam("date", date.ToString("dd.MM.yyyy"));

            // The result type is the same ObservationEditJson for group, class and student
            // requests, so callers can handle the three alike.
            return await client.GetAsync<ObservationEditJson, BaseGetRequest>(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Get the info for the user's observation.
        /// </summary>
        /// <param name="client">The client to fetch the entries from.</param>
        /// <param name="user">The user to fetch the entries for.</param>
        /// <param name="studentId">The student's id to fetch info from.</param>
        /// <param name="date">The day which is fetched.</param>
        /// <returns>A task and the observed events.</returns>
        public async Task<ObservationEditJson> GetObservationEditStudentAsync(IWilmaRestClient client, UserModel user, int studentId, DateTime date)
        {
            // Same shape again, with editstudent in the path, so the id is read as a student id.
            BaseGetRequest request = new($"{user.Slug}/attendance/editstudent/{studentId}");
            // Same day.month.year format, e.g. 31 December 2023 becomes "31.12.2023".
            request.AddParam("date", date.ToString("dd.MM.yyyy"));

            // Like the group and class requests, this only reads. Nothing changes until
            // SaveObservations posts a commit.
            return await client.GetAsync<ObservationEditJson, BaseGetRequest>(request).ConfigureAwait(false);
        }
    }
}
