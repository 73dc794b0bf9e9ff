using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// Server must support token authentication use this DataSource.
/// Student data source provide studentdata services located at V2 API and does not need V1.
/// </summary>
public interface IStudentDataSource
{
    /// <summary>
    /// Get details of the student.
    /// This service is usable for Guardians.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="studentId">int user.id</param>
    /// <returns>StudentDetailJson</returns>
    Task<StudentDetailJson> GetStudentDetails(IWilmaRestClient client, UserModel userModel, int studentId);
}
