using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// API V2 implementation for presence datasource.
/// </summary>
public interface IPresenceDataSource
{
    /// <summary>
    /// Service to get presents history for a daterange.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="startDate">DateTime</param>
    /// <param name="endDate">DateTime</param>
    /// <returns>IEnumerable of JsonPresenceHistoryJson</returns>
    Task<IEnumerable<JsonPresenceHistoryJson>> GetPresences(IWilmaRestClient client, UserModel userModel, DateTime startDate, DateTime endDate);
}
