/*
 * Lets a screen change the selected role through the session service. It also checks whether a
 * feature is visible for whichever role is selected when the check is called.
 */
using Wilma.Core.Helpers;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Models;
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Core.ViewModels;

/// <summary>
/// Plain screens: switches the selected role and answers feature visibility for it.
/// </summary>
public class BaseViewModel(ISessionService sessionService) : IBaseViewModel
{
    public ISessionService SessionService { get; } = sessionService;

    public async Task SetUserModel(UserModel userModel)
    {
        await SessionService.SetSelectedUserAsync(userModel).ConfigureAwait(false);
    }

    public bool IsFeatureVisible(Features type)
    {
        return FeatureVisibilityHelper.IsFeatureVisible(SessionService.SelectedUserRole, type);
    }
}
