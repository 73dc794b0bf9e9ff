#nullable enable

namespace Wilma.Core.DataSources.Contracts
{
    using System.Threading.Tasks;
    using Wilma.Lib.V2.DataSources.Json;
    using Wilma.Lib.V2.Models;
    using Wilma.Lib.V2.Services.Contracts;

    /// <summary>
    /// Handles operations related to groups.
    /// </summary>
    public interface IGroupDataSource
    {
        /// <summary>
        /// Gets the user's current groups.
        /// </summary>
        /// <param name="user">A user which groups are fetched.</param>
        /// <param name="client">A rest client to use to fetch groups.</param>
        /// <returns>Task, and a JSON object containing the user's current groups.</returns>
        public Task<CourseGroupListJson> GetCurrentGroups(UserModel user, IWilmaRestClient client);

        /// <summary>
        /// Gets the user's future groups.
        /// </summary>
        /// <param name="user">A user which groups are fetched.</param>
        /// <param name="client">A rest client to use to fetch groups.</param>
        /// <returns>Task, and a JSON object containing the user's future groups.</returns>
        public Task<CourseGroupListJson> GetFutureGroups(UserModel user, IWilmaRestClient client);

        /// <summary>
        /// Gets the user's past groups.
        /// </summary>
        /// <param name="user">A user which groups are fetched.</param>
        /// <param name="client">A rest client to use to fetch groups.</param>
        /// <returns>Task, and a JSON object containing the user's past groups.</returns>
        public Task<CourseGroupListJson> GetPastGroups(UserModel user, IWilmaRestClient client);
    }
}
