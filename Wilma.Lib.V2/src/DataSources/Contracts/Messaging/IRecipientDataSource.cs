using Wilma.Lib.V2.DataSources.Json.Messaging;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts.Messaging;

/// <summary>
/// Rest service interface to access data against the Wilma REST API.
/// HTTP header Authorization needed in normal use.
/// Name of environment variable to get access token is USER_TOKEN.
/// HTTP Header Accepting header is always hardcoded application/json.
/// </summary>
public interface IRecipientDataSource
{
    /// <summary>
    /// Get all recipients in an index format. This result must be parsed again to get a correct user hierarchy.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <returns>Task<IndexRecordsView></returns>
    Task<IndexRecordsView> GetRecipients(IWilmaRestClient client, UserModel userModel);

    /// <summary>
    /// Search a class by a classId and return classes students.
    /// This service is for A and TRAINING_COORDINATOR to search other classes within the same school.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="classId">string class id</param>
    /// <returns>Task<RecipientStudentRecords></returns>
    Task<RecipientStudentRecords> GetRecipientClassById(IWilmaRestClient client, UserModel userModel, string classId);

    /// <summary>
    /// Return teachers of our own classes.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <returns>Task<TeacherCollection></returns>
    Task<TeacherCollection> GetOwnTeachers(IWilmaRestClient client, UserModel userModel);

    /// <summary>
    /// Return recipient groups of the current term of the school. Same as staff's Primus.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <returns>Task<GroupRecord></returns>
    Task<GroupRecord> GetGroupsCurrent(IWilmaRestClient client, UserModel userModel);

    /// <summary>
    /// Return recipient groups of past terms of the school. This service is for staff members of school.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <returns>Task<GroupRecord></returns>
    Task<GroupRecord> GetGroupsPast(IWilmaRestClient client, UserModel userModel);

    /// <summary>
    /// Return recipient groups of the future terms of the school.
    /// This service is for staff members of school.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <returns>Task<GroupRecord></returns>
    Task<GroupRecord> GetGroupsFuture(IWilmaRestClient client, UserModel userModel);

    /// <summary>
    /// Search recipient group of past terms of the school. This service is for staff members of school.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="groupId">string groupId</param>
    /// <returns>Task<RecipientStudentRecords></returns>
    Task<RecipientStudentRecords> GetGroupById(IWilmaRestClient client, UserModel userModel, string groupId);

    /// <summary>
    /// Search teachers team in a school.
    /// This service is for A, TRAINING_COORDINATOR, S, G and P.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="schoolId">string schoolId</param>
    /// <returns>Task<TeacherCollection></returns>
    Task<TeacherCollection> GetTeachersBySchoolId(IWilmaRestClient client, UserModel userModel, string schoolId);

    /// <summary>
    /// Search personnel in a schhool from Primus' related recipient list. This is shown in P contact candidates selection.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="schoolId">string schoolId</param>
    /// <returns>Task<PersonnelRecordsView></returns>
    Task<PersonnelRecordsView> GetPersonnelBySchoolId(IWilmaRestClient client, UserModel userModel, string schoolId);

    /// <summary>
    /// Search workplace instructors in a school. For staff.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="schoolId">string schoolId</param>
    /// <returns>Task<RecipientWorkplaceInstructorRecords></returns>
    Task<RecipientWorkplaceInstructorRecords> GetWorkplaceInstructorsBySchoolId(IWilmaRestClient client, UserModel userModel, string schoolId);

    /// <summary>
    /// Search training coordinators in a school.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="schoolId">string schoolId</param>
    /// <returns>Task<RecipientTrainingCoordinatorRecords></returns>
    Task<RecipientTrainingCoordinatorRecords> GetTrainingCoordinatorsBySchoolId(IWilmaRestClient client, UserModel userModel, string schoolId);

    /// <summary>
    /// Search path where we can continue selection. I tried to make this as re-usable I could.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="schoolId">string schoolId</param>
    /// <returns>Task<PrimusSearchCollection></returns>
    Task<PrimusSearchCollection> GetPrimusSearchGroups(IWilmaRestClient client, UserModel userModel, string schoolId);

    /// <summary>
    /// Search Primus searchGroups students in a school.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="schoolId">string schoolId</param>
    /// <param name="searchId">Searchgroup's remoteId</param>
    /// <returns>Task<RecipientStudentRecords></returns>
    Task<RecipientStudentRecords> GetPrimusStudents(IWilmaRestClient client, UserModel userModel, string schoolId, string searchId);

    /// <summary>
    /// Search Primus searchGroups teachers in a school.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="schoolId">string schoolId</param>
    /// <param name="searchId">Searchgroup's remoteId</param>
    /// <returns>Task<TeacherCollection></returns>
    Task<TeacherCollection> GetPrimusTeachers(IWilmaRestClient client, UserModel userModel, string schoolId, string searchId);

    /// <summary>
    /// Search Primus searchGroups personnels in a school.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="schoolId">string schoolId</param>
    /// <param name="searchId">Searchgroup's remoteId</param>
    /// <returns>Task<PersonnelRecordsView></returns>
    Task<PersonnelRecordsView> GetPrimusPersonnel(IWilmaRestClient client, UserModel userModel, string schoolId, string searchId);

    /// <summary>
    /// Search Primus searchGroups WI in a school.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="schoolId">string schoolId</param>
    /// <param name="searchId">Searchgroup's remoteId</param>
    /// <returns>Task<RecipientWorkplaceInstructorRecords></returns>
    Task<RecipientWorkplaceInstructorRecords> GetPrimusWorkplaceInstructors(IWilmaRestClient client, UserModel userModel, string schoolId, string searchId);

    /// <summary>
    /// Search Primus searchGroups training coordinator in a school.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="schoolId">string schoolId</param>
    /// <param name="searchId">Searchgroup's remoteId</param>
    /// <returns>Task<RecipientTrainingCoordinatorRecords></returns>
    Task<RecipientTrainingCoordinatorRecords> GetPrimusTrainingCoordinators(IWilmaRestClient client, UserModel userModel, string schoolId, string searchId);
}
