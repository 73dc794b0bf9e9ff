using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources.Contracts.Messaging;
using Wilma.Lib.V2.DataSources.Json.Messaging;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Messaging;

/// <summary>
/// Data source responsible for retrieving message recipient information.
///
/// Provides methods for querying recipients by user role (students, teachers, staff),
/// groups, and saved searches. All methods are
/// asynchronous and marked with ConfigureAwait(false).
/// </summary>
/// <example>
/// Retrieve all recipients:
/// <code>
/// var recipients = await dataSource.GetRecipients(restClient, userModel);
/// </code>
///
/// Get recipients from a specific class:
/// <code>
/// var classStudents = await dataSource.GetRecipientClassById(restClient, userModel, "classId");
/// </code>
/// </example>
public class RecipientDataSource : IRecipientDataSource
{
    /// <summary>
    /// Retrieve the recipient index available to the current user.
    /// </summary>
    /// <param name="client">The REST client for API communication</param>
    /// <param name="userModel">The authenticated user</param>
    /// <returns>The recipient index view</returns>
    public async Task<IndexRecordsView> GetRecipients(IWilmaRestClient client, UserModel userModel)
    {
        // Every request is built from the route plus the signed-in user model, so the user's
        // session travels with each call; no method here caches or retries on its own.
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetRecipients(), userModel);
        // ConfigureAwait(false) keeps the continuation off the caller's context, so a UI thread
        // blocking on this task does not deadlock.
        return await client.GetAsync<IndexRecordsView, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
    /// <summary>
    /// Get recipients belonging to a specific class.
    /// </summary>
    /// <param name="client">The REST client</param>
    /// <param name="userModel">The authenticated user</param>
    /// <param name="classId">The unique identifier of the class</param>
    /// <returns>Collection of students in the specified class</returns>
    public async Task<RecipientStudentRecords> GetRecipientClassById(IWilmaRestClient client, UserModel userModel, string classId)
    {
        // The class id goes into the route unchanged; an empty or null id is not checked here and
        // produces whatever route the route builder makes of it.
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetRecipientsByClassId(classId), userModel);
        // Class and group lookups share the student record shape, so callers can treat both
        // results alike.
        return await client.GetAsync<RecipientStudentRecords, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
    /// <summary>
    /// Get the user's own teachers.
    /// </summary>
    /// <param name="client">The REST client</param>
    /// <param name="userModel">The authenticated user</param>
    /// <returns>Collection of teachers the user can contact</returns>
    public async Task<TeacherCollection> GetOwnTeachers(IWilmaRestClient client, UserModel userModel)
    {
        // Takes no id: the route alone selects the signed-in user's own teachers.
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetOwnTeachers(), userModel);
        return await client.GetAsync<TeacherCollection, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
    /// <summary>
    /// Get all current groups the user can message.
    /// </summary>
    /// <param name="client">The REST client</param>
    /// <param name="userModel">The authenticated user</param>
    /// <returns>List of current active groups</returns>
    public async Task<GroupRecord> GetGroupsCurrent(IWilmaRestClient client, UserModel userModel)
    {
        // Current, past and future groups come from three separate routes but return the same
        // GroupRecord shape; a caller wanting all three must make three calls.
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetGroupsCurrent(), userModel);
        return await client.GetAsync<GroupRecord, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
    /// <summary>
    /// Get past groups that are no longer active.
    /// </summary>
    /// <param name="client">The REST client</param>
    /// <param name="userModel">The authenticated user</param>
    /// <returns>List of past groups</returns>
    public async Task<GroupRecord> GetGroupsPast(IWilmaRestClient client, UserModel userModel)
    {
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetGroupsPast(), userModel);
        return await client.GetAsync<GroupRecord, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
    /// <summary>
    /// Get future/upcoming groups.
    /// </summary>
    /// <param name="client">The REST client</param>
    /// <param name="userModel">The authenticated user</param>
    /// <returns>List of upcoming groups</returns>
    public async Task<GroupRecord> GetGroupsFuture(IWilmaRestClient client, UserModel userModel)
    {
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetGroupsFuture(), userModel);
        return await client.GetAsync<GroupRecord, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
    /// <summary>
    /// Get recipients in a specific group.
    /// </summary>
    /// <param name="client">The REST client</param>
    /// <param name="userModel">The authenticated user</param>
    /// <param name="groupId">The unique identifier of the group</param>
    /// <returns>Students in the group</returns>
    public async Task<RecipientStudentRecords> GetGroupById(IWilmaRestClient client, UserModel userModel, string groupId)
    {
        // Despite the method name, this returns student recipients of the group, not a group
        // record.
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetRecipientsByGroupId(groupId), userModel);
        return await client.GetAsync<RecipientStudentRecords, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
    /// <summary>
    /// Get all teachers of a specific school.
    /// </summary>
    /// <param name="client">The REST client</param>
    /// <param name="userModel">The authenticated user</param>
    /// <param name="schoolId">The unique identifier of the school</param>
    /// <returns>Collection of teachers at the specified school</returns>
    public async Task<TeacherCollection> GetTeachersBySchoolId(IWilmaRestClient client, UserModel userModel, string schoolId)
    {
        // The school id scopes every per-school lookup below; a wrong id returns another school's
        // lists or an error, not an empty result from this code.
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetTeachersBySchoolId(schoolId), userModel);
        return await client.GetAsync<TeacherCollection, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
    /// <summary>
    /// Get personnel from a specific school.
    /// </summary>
    /// <param name="client">The REST client</param>
    /// <param name="userModel">The authenticated user</param>
    /// <param name="schoolId">The unique identifier of the school</param>
    /// <returns>Collection of personnel at the specified school</returns>
    public async Task<PersonnelRecordsView> GetPersonnelBySchoolId(IWilmaRestClient client, UserModel userModel, string schoolId)
    {
        // Personnel come back as PersonnelRecordsView, a different shape from the
        // TeacherCollection used for teachers.
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetPersonnelBySchoolId(schoolId), userModel);
        return await client.GetAsync<PersonnelRecordsView, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
    /// <summary>
    /// Get workplace instructors from a specific school.
    /// </summary>
    /// <param name="client">The REST client</param>
    /// <param name="userModel">The authenticated user</param>
    /// <param name="schoolId">The unique identifier of the school</param>
    /// <returns>Collection of workplace instructors</returns>
    public async Task<RecipientWorkplaceInstructorRecords> GetWorkplaceInstructorsBySchoolId(IWilmaRestClient client, UserModel userModel, string schoolId)
    {
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetWorkplaceInstructorsBySchoolId(schoolId), userModel);
        return await client.GetAsync<RecipientWorkplaceInstructorRecords, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
    /// <summary>
    /// Get training coordinators from a specific school.
    /// </summary>
    /// <param name="client">The REST client</param>
    /// <param name="userModel">The authenticated user</param>
    /// <param name="schoolId">The unique identifier of the school</param>
    /// <returns>Collection of training coordinators</returns>
    public async Task<RecipientTrainingCoordinatorRecords> GetTrainingCoordinatorsBySchoolId(IWilmaRestClient client, UserModel userModel, string schoolId)
    {
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetTrainingCoordinatorsBySchoolId(schoolId), userModel);
        return await client.GetAsync<RecipientTrainingCoordinatorRecords, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
    /// <summary>
    /// Get the Primus searches available for a specific school.
    /// </summary>
    /// <param name="client">The REST client</param>
    /// <param name="userModel">The authenticated user</param>
    /// <param name="schoolId">The unique identifier of the school</param>
    /// <returns>Collection of searches</returns>
    public async Task<PrimusSearchCollection> GetPrimusSearchGroups(IWilmaRestClient client, UserModel userModel, string schoolId)
    {
        // Lists the saved searches for a school; their ids feed the search-scoped methods below
        // together with the same school id.
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetPrimusSearches(schoolId), userModel);
        return await client.GetAsync<PrimusSearchCollection, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
    /// <summary>
    /// Get students from a specific search result.
    /// </summary>
    /// <param name="client">The REST client</param>
    /// <param name="userModel">The authenticated user</param>
    /// <param name="schoolId">The unique identifier of the school</param>
    /// <param name="searchId">The unique identifier of the search result</param>
    /// <returns>Collection of students in the search result group</returns>
    public async Task<RecipientStudentRecords> GetPrimusStudents(IWilmaRestClient client, UserModel userModel, string schoolId, string searchId)
    {
        // Both school id and search id go into the route, so a search id is only meaningful with
        // the school it was listed under.
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetPrimusSearchStudents(schoolId, searchId), userModel);
        return await client.GetAsync<RecipientStudentRecords, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
    /// <summary>
    /// Get teachers from a specific search result.
    /// </summary>
    /// <param name="client">The REST client</param>
    /// <param name="userModel">The authenticated user</param>
    /// <param name="schoolId">The unique identifier of the school</param>
    /// <param name="searchId">The unique identifier of the search result</param>
    /// <returns>Collection of teachers in the search result group</returns>
    public async Task<TeacherCollection> GetPrimusTeachers(IWilmaRestClient client, UserModel userModel, string schoolId, string searchId)
    {
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetPrimusSearchTeachers(schoolId, searchId), userModel);
        return await client.GetAsync<TeacherCollection, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
    /// <summary>
    /// Get personnel from a specific search result.
    /// </summary>
    /// <param name="client">The REST client</param>
    /// <param name="userModel">The authenticated user</param>
    /// <param name="schoolId">The unique identifier of the school</param>
    /// <param name="searchId">The unique identifier of the search result</param>
    /// <returns>Collection of personnel in the search result group</returns>
    public async Task<PersonnelRecordsView> GetPrimusPersonnel(IWilmaRestClient client, UserModel userModel, string schoolId, string searchId)
    {
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetPrimusSearchPersonnel(schoolId, searchId), userModel);
        return await client.GetAsync<PersonnelRecordsView, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
    /// <summary>
    /// Get workplace instructors from a specific search result.
    /// </summary>
    /// <param name="client">The REST client</param>
    /// <param name="userModel">The authenticated user</param>
    /// <param name="schoolId">The unique identifier of the school</param>
    /// <param name="searchId">The unique identifier of the search result</param>
    /// <returns>Collection of workplace instructors in the search result group</returns>
    public async Task<RecipientWorkplaceInstructorRecords> GetPrimusWorkplaceInstructors(IWilmaRestClient client, UserModel userModel, string schoolId, string searchId)
    {
        // The route helper name is spelled with a lowercase "instructors" and must be called as it
        // stands.
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetPrimusSearchWorkplaceinstructors(schoolId, searchId), userModel);
        return await client.GetAsync<RecipientWorkplaceInstructorRecords, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
    /// <summary>
    /// Get training coordinators from a specific search result.
    /// </summary>
    /// <param name="client">The REST client</param>
    /// <param name="userModel">The authenticated user</param>
    /// <param name="schoolId">The unique identifier of the school</param>
    /// <param name="searchId">The unique identifier of the search result</param>
    /// <returns>Collection of training coordinators in the search result group</returns>
    public async Task<RecipientTrainingCoordinatorRecords> GetPrimusTrainingCoordinators(IWilmaRestClient client, UserModel userModel, string schoolId, string searchId)
    {
        var getRequest = new MessagingServiceGetRequest(MessagingApiRoutes.GetPrimusSearchTrainingcoordinators(schoolId, searchId), userModel);
        return await client.GetAsync<RecipientTrainingCoordinatorRecords, MessagingServiceGetRequest>(getRequest).ConfigureAwait(false);
    }
}
