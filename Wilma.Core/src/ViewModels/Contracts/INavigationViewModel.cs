/*
 * Receives a UserModel asynchronously and raises UserAccountsChanged. It decides feature
 * visibility by Enumerators.Features and returns an unread count taken from the latest messages.
 */
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Constants;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface INavigationViewModel
    {
        ISessionService SessionService { get; }

        Task SetUserModel(UserModel userModel);
        event EventHandler? UserAccountsChanged;

        bool IsFeatureVisible(Enumerators.Features type);
        Task<int> GetUnreadCountFromLatestMessages();
    }
}
