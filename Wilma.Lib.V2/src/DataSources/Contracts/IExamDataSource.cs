using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// Exam datasource. Needs server support for JWT token authentication.
/// </summary>
public interface IExamDataSource
{
    /// <summary>
    /// Get list of exams.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <returns>ExamListJson</returns>
    Task<ExamListJson> GetExams(IWilmaRestClient client, UserModel userModel);

    /// <summary>
    /// Mark single as exam as read.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="id">int examEntityId</param>
    /// <param name="examId">int examId</param>
    /// <returns>Task</returns>
    Task MarkAsRead(IWilmaRestClient client, UserModel userModel, int id, int examId);
}
