namespace Wilma.Core.Services.Contracts
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Wilma.Lib.V2.Models;

    /// <summary>
    /// Handles operations related to groups.
    /// </summary>
    public interface IGroupService
    {
        /// <summary>
        /// Gets the group models that represent the users current groups.
        /// </summary>
        /// <param name="user">The user whose groups we want to get.</param>
        /// <returns>Task, and the user's current groups.</returns>
        public Task<IEnumerable<CourseGroupModel>> GetCurrentGroupsAsync(UserModel user);

        /// <summary>
        /// Gets the models that represent the user's future groups.
        /// </summary>
        /// <param name="user">The user whose groups we want to get.</param>
        /// <returns>Task, and the user's future groups.</returns>
        public Task<IEnumerable<CourseGroupModel>> GetFutureGroupsAsync(UserModel user);

        /// <summary>
        /// Gets the models that represent the user's past groups.
        /// </summary>
        /// <param name="user">The user whose groups we want to get.</param>
        /// <returns>Task, and the user's past groups.</returns>
        public Task<IEnumerable<CourseGroupModel>> GetPastGroupsAsync(UserModel user);

        /// <summary>
        /// Gets the models that represent the user's future groups from cache.
        /// </summary>
        /// <param name="user">The user whose groups we want to get.</param>
        /// <returns>Task, and the user's future groups.</returns>
        public Task<IEnumerable<CourseGroupModel>> GetFutureGroupsCacheAsync(UserModel user);

        /// <summary>
        /// Gets the models that represent the user's past groups from cache.
        /// </summary>
        /// <param name="user">The user whose groups we want to get.</param>
        /// <returns>Task, and the user's past groups.</returns>
        public Task<IEnumerable<CourseGroupModel>> GetPastGroupsCacheAsync(UserModel user);

        /// <summary>
        /// Gets the models that represent the user's current groups from cache.
        /// </summary>
        /// <param name="user">The user whose groups we want to get.</param>
        /// <returns>Task, and the user's current groups.</returns>
        public Task<IEnumerable<CourseGroupModel>> GetCurrentGroupsCacheAsync(UserModel user);

        /// <summary>
        /// Determines if the group cache item exists for the user.
        /// </summary>
        /// <param name="role">The user whose group cache is evaluated.</param>
        /// <returns>Task and whether the cache item exists.</returns>
        public Task<bool> GroupsCacheExists(UserModel role);

        /// <summary>
        /// Gets specified course model. Assures fresh data.
        /// </summary>
        /// <param name="user">A user which groups (and courses) are fetched.</param>
        /// <param name="courseId">An id of specified course.</param>
        /// <returns>Task, and the course specified by <paramref name="courseId"/>.</returns>
        public Task<CourseGroupModel> GetCourse(UserModel user, int courseId);
    }
}
