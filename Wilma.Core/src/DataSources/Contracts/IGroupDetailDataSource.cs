#nullable enable
namespace Wilma.Core.DataSources.Contracts
{
    using System.Threading.Tasks;
    using Wilma.Lib.V2.DataSources.Json;
    using Wilma.Lib.V2.Models;
    using Wilma.Lib.V2.Services.Contracts;

    /// <summary>
    /// Gets group details' data.
    /// </summary>
    public interface IGroupDetailDataSource
    {
        /// <summary>
        /// Get the specified group's details.
        /// </summary>
        /// <param name="user">The user whom the group is of.</param>
        /// <param name="client">A rest client to use to fetch the group details.</param>
        /// <param name="groupId">The id of the group to fetch.</param>
        /// <returns>Task, and the group details.</returns>
        public Task<CourseGroupListJson> GetGroupDetailsAsync(UserModel user, IWilmaRestClient client, int groupId);
    }
}
