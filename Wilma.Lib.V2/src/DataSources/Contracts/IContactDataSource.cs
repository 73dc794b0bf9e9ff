using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// Server must support token authentication use this DataSource.
/// Contact datasource uses Wilma REST API V2.
/// </summary>
public interface IContactDataSource
{
    /// <summary>
    /// Returns related contacts, supervisor schools and user's supervised classes.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel to use sends http headers for authentication and user selection</param>
    /// <returns>RecipientsJson</returns>
    Task<RecipientsJson> GetBasicContacts(IWilmaRestClient client, UserModel userModel);

    /// <summary>
    /// Returns teachers in a class.
    /// This service is allowed for Students and Guardians.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel to use sends http headers for authentication and user selection</param>
    /// <param name="classId">int classId</param>
    /// <returns>ContactJson</returns>
    Task<ContactJson> GetContactsForClass(IWilmaRestClient client, UserModel userModel, int classId);

    /// <summary>
    /// Returns teachers in a course.
    /// This service is allowed for Students and Guardians.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel to use sends http headers for authentication and user selection</param>
    /// <param name="courseId">int courseId</param>
    /// <returns>ContactJson</returns>
    Task<ContactJson> GetContactsForGroup(IWilmaRestClient client, UserModel userModel, int courseId);

    /// <summary>
    /// Get contacts of current course for a student.
    /// A service for S&G.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel to use sends http headers for authentication and user selection</param>
    /// <returns>RecipientGroupJson</returns>
    Task<RecipientGroupJson> GetCurrentGroupContacts(IWilmaRestClient client, UserModel userModel);

    /// <summary>
    /// Get future courses contacts for a student.
    /// A service for S&G.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel to use sends http headers for authentication and user selection</param>
    /// <returns>RecipientGroupJson</returns>
    Task<RecipientGroupJson> GetFutureGroupContacts(IWilmaRestClient client, UserModel userModel);

    /// <summary>
    /// Get past courses contacts for a student.
    /// A future service for S so far like schoolowner plugin.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel to use sends http headers for authentication and user selection</param>
    /// <returns>RecipientGroupJson</returns>
    Task<RecipientGroupJson> GetPastGroupContacts(IWilmaRestClient client, UserModel userModel);

    /// <summary>
    /// Return all personnel of the school. This is available in PersonnelActivity.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel to use sends http headers for authentication and user selection</param>
    /// <param name="schoolId">int schoolid</param>
    /// <returns>PersonnelRecordCollectionJson</returns>
    Task<PersonnelRecordCollectionJson> GetPersonnelContacts(IWilmaRestClient client, UserModel userModel, int schoolId);

    /// <summary>
    /// Teachers from all schools but only for Students & Guardians.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel to use sends http headers for authentication and user selection</param>
    /// <param name="schoolId">int schoolid</param>
    /// <returns>TeacherRecordCollectionJson</returns>
    Task<TeacherRecordCollectionJson> GetTeacherContacts(IWilmaRestClient client, UserModel userModel, int schoolId);
}
