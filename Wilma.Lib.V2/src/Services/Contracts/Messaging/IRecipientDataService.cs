/*
 * Declares asynchronous lookups of recipient records for a UserModel: an index, classes and groups
 * by string id, current, past and future groups, and per-school teachers, personnel, workplace
 * instructors and training coordinators. Each Primus method takes a schoolId plus a searchId and
 * returns the same record type as its per-school counterpart.
 */
using Wilma.Lib.V2.DataSources.Json.Messaging;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Services.Contracts.Messaging;

public interface IRecipientDataService {
    Task<IndexRecordsView> GetRecipients(UserModel userModel);
    Task<RecipientStudentRecords> GetRecipientClassById(UserModel userModel, string classId);
    Task<TeacherCollection> GetOwnTeachers(UserModel userModel);
    Task<GroupRecord> GetGroupsCurrent(UserModel userModel);
    Task<GroupRecord> GetGroupsPast(UserModel userModel);
    Task<GroupRecord> GetGroupsFuture(UserModel userModel);
    Task<RecipientStudentRecords> GetGroupById(UserModel userModel, string groupId);
    Task<TeacherCollection> GetTeachersBySchoolId(UserModel userModel, string schoolId);
    Task<PersonnelRecordsView> GetPersonnelBySchoolId(UserModel userModel, string schoolId);
    Task<RecipientWorkplaceInstructorRecords> GetWorkplaceInstructorsBySchoolId(UserModel userModel, string schoolId);
    Task<RecipientTrainingCoordinatorRecords> GetTrainingCoordinatorsBySchoolId(UserModel userModel, string schoolId);
    /// <summary>
    /// The only Primus member without a searchId parameter.
    /// </summary>
    Task<PrimusSearchCollection> GetPrimusSearchGroups(UserModel userModel, string schoolId);
    Task<RecipientStudentRecords> GetPrimusStudents(UserModel userModel, string schoolId, string searchId);
    Task<TeacherCollection> GetPrimusTeachers(UserModel userModel, string schoolId, string searchId);
    Task<PersonnelRecordsView> GetPrimusPersonnel(UserModel userModel, string schoolId, string searchId);
    Task<RecipientWorkplaceInstructorRecords> GetPrimusWorkplaceInstructors(UserModel userModel, string schoolId, string searchId);
    Task<RecipientTrainingCoordinatorRecords> GetPrimusTrainingCoordinators(UserModel userModel, string schoolId, string searchId);
    /// <summary>
    /// The only member whose Task carries no result.
    /// </summary>
    Task ClearRecipientCache(UserModel userModel);
}
