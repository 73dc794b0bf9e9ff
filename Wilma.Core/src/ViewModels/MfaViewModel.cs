using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services;
using Wilma.Lib.V2.Services.Contracts;
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Core.ViewModels;

/// <summary>
/// Second sign-in step: checks the code and stores the accepted sign-in on the account.
/// </summary>
public class MfaViewModel(IMfaService mfaService, ISessionService sessionService, IUserService userService) : IMfaViewModel
{
    private readonly IMfaService _mfaService = mfaService;
    private readonly IUserService _userService = userService;
    public ISessionService SessionService { get; } = sessionService;

    public async Task<MfaResponse> CheckMfaCode(UserAccountModel userAccount, string code)
    {
        return await _mfaService.CheckMfaCode(userAccount, code).ConfigureAwait(false);
    }

    /// <summary>
    /// Keeps the cookie the check returned, marks the account signed in and reads and stores its
    /// roles: a first sign-in has none yet, and the stored ones carry an earlier sign-in's form keys.
    /// </summary>
    public async Task SaveMfaLoginStatus(UserAccountModel? accountModel, MfaResponse response)
    {
        if (accountModel is null)
        {
            return;
        }

        accountModel.MfaCookie = response.MfaCookie;
        accountModel.MultiFactorAuthentication = true;
        accountModel.LoginStatus = LoginStatus.LoggedIn;
        await SessionService.AddOrUpdateUserAccountAsync(accountModel).ConfigureAwait(false);

        var roles = await _userService.GetUserModels(accountModel).ToArrayAsync().ConfigureAwait(false);
        await SessionService.AddOrUpdateUserRolesAsync(roles).ConfigureAwait(false);
    }
}
