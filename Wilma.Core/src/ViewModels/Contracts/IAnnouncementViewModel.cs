namespace Wilma.Core.ViewModels.Contracts
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Wilma.Core.Services.Contracts;
    using Wilma.Lib.V2.Models;

    /// <summary>
    /// Handles <see cref="Announcement"/> viewing.
    /// </summary>
    public interface IAnnouncementViewModel
    {
        /// <summary>
        /// Gets <see cref="SessionService"/> which handles user selection.
        /// </summary>
        public ISessionService SessionService { get; }

        /// <summary>
        /// Init required properties.
        /// </summary>
        /// <param name="person">Person whose announcements are fetched.</param>
        public void Initialize(UserModel person);

        /// <summary>
        /// Get Announcement list from server.
        /// </summary>
        /// <returns>Task with announcement list.</returns>
        public Task<List<Announcement>?> GetAnnouncementFromServer();

        /// <summary>
        /// Get Announcement list from cache.
        /// </summary>
        /// <returns>Task with announcement list.</returns>
        public Task<List<Announcement>?> GetAnnouncementFromCache();

        /// <summary>
        /// Get announcement content from server.
        /// </summary>
        /// <param name="itemid">the Item id of a announcement.</param>
        /// <returns>Task with announcement content.</returns>
        public Task<Announcement?> GetAnnouncementContent(int itemid);

        /// <summary>
        /// Get announcement content from cache.
        /// </summary>
        /// <param name="itemid">the Item id of a announcement.</param>
        /// <returns>Task with announcement content.</returns>
        public Task<Announcement?> GetAnnouncementContentFromCache(int itemid);
    }
}
