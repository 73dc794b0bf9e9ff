/*
 * Initializes sessions and sets up user accounts. It answers whether a signed-in account, a single
 * account or a single active account exists, checks whether a push notification token is stored,
 * and refreshes role photos from cache.
 */
using System.Threading.Tasks;
using Wilma.Core.Services.Contracts;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface IMainViewModel
    {
        ISessionService SessionService { get; }
        Task InitializeSessionsAsync();
        Task SetUpUserAccounts();
        bool HasSignedInUserAccount();
        Task<bool> IsPushNotificationTokenStored();
        public bool HasSingleUserAccount();
        public bool HasActiveSingleUserAccount();
        Task RefreshRolePhotosFromCache();
    }
}
