using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// Server must support token authentication use this DataSource.
/// Contains a method to retrieve scheduler entries, autostatuses and added absences.
/// </summary>
public interface IScheduleDataSource
{
    /// <summary>
    /// Get Scheduler entries, autostatuses and added absences.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="user">UserModel to use sends http headers for authentication and user selection</param>
    /// <param name="dateTime">DateTime is converted to Unixtimestamp.</param>
    /// <returns>ScheduleJson</returns>
    Task<ScheduleJson> FetchSchedule(IWilmaRestClient client, UserModel user, DateTime dateTime);
}
