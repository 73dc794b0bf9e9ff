#nullable enable
namespace Wilma.Core.Services.Contracts
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Wilma.Lib.V2.Models;

    /// <summary>
    /// Gets group details.
    /// </summary>
    public interface IGroupDetailService
    {
        /// <summary>
        /// Gets group information from cache or server.
        /// </summary>
        /// <param name="user">The user which groups we are fetching.</param>
        /// <param name="courseItemId">The course of the which details to fetch.</param>
        /// <returns>Task and the course information.</returns>
        public Task<IEnumerable<CourseGroupModel>> GetGroupDetailsAsync(UserModel user, int courseItemId);

        /// <summary>
        /// Gets group information from cache.
        /// </summary>
        /// <param name="user">The user which groups we are fetching.</param>
        /// <param name="courseItemId">The course of the which details to fetch.</param>
        /// <returns>Task and the course information.</returns>
        public Task<IEnumerable<CourseGroupModel>> GetGroupDetailsCachedAsync(UserModel user, int courseItemId);
    }
}
