/*
 * Connects the navigation drawer to the session. Picking a user is passed to the session service,
 * and feature visibility is decided from the session's selected role. The unread count asks the
 * message service for messages since WilmaConstants.NewMessagesFromDate, run through
 * SessionService.ApiCallTryReloginIfRequiredAsync.
 */
using Wilma.Core.Helpers;
using Wilma.Core.Services.Contracts;
using Wilma.Core.Utils;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Core.ViewModels;

/// <summary>
/// Navigation drawer: role switching, feature visibility and the unread badge; account changes in
/// the session are passed on as UserAccountsChanged.
/// </summary>
public class NavigationViewModel : INavigationViewModel
{
    private readonly IMessageService _messageService;

    public ISessionService SessionService { get; }

    public event EventHandler? UserAccountsChanged;

    public NavigationViewModel(ISessionService sessionService, IMessageService messageService)
    {
        SessionService = sessionService;
        _messageService = messageService;
        // The session's sender and args are dropped, so listeners always receive this view model
        // and EventArgs.Empty.
        SessionService.AccountsChanged += (sender, args) => UserAccountsChanged?.Invoke(this, EventArgs.Empty);
    }

    public async Task SetUserModel(UserModel userModel)
    {
        await SessionService.SetSelectedUserAsync(userModel).ConfigureAwait(false);
    }

    public bool IsFeatureVisible(Features type)
    {
        return FeatureVisibilityHelper.IsFeatureVisible(SessionService.SelectedUserRole, type);
    }

    public async Task<int> GetUnreadCountFromLatestMessages()
    {
        // The role is read once, so the null check and the call use the same value.
        var user = SessionService.SelectedUserRole;
        if (user is null)
        {
            // With no selected role there is no badge, and 0 is returned without any call.
            return 0;
        }

        return await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _messageService.GetUnreadMessageCount(user, WilmaConstants.NewMessagesFromDate)).ConfigureAwait(false);
    }
}
