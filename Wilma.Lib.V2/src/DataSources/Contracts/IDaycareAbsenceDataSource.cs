using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Json.EarlyEdu;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// API V2 implementation of DaycareAbsence datasource.
/// </summary>
public interface IDaycareAbsenceDataSource
{
    /// <summary>
    /// This service is the same for staff and guardians but details are different.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="date">Date to retrieve.</param>
    /// <returns>AbsenceResponse</returns>
    Task<AbsenceResponse> GetAbsences(IWilmaRestClient client, UserModel userModel, DateTime date);

    /// <summary>
    /// Returns absence reasons that are selectable.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>AbsenceTypeResponse</returns>
    Task<AbsenceTypeResponse> GetAbsenceTypes(IWilmaRestClient client, UserModel userModel, CancellationToken cancellationToken = default);

    /// <summary>
    /// Create new absence entry to userModel.studentId or for all of students in userModel.groupId.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="absenceDataModel">AbsenceDataModel to send </param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>CreatedAbsenceResponse</returns>
    Task<CreatedAbsenceResponse> CreateAbsence(IWilmaRestClient client, UserModel userModel, AbsenceDataModel absenceDataModel, CancellationToken cancellationToken);
}
