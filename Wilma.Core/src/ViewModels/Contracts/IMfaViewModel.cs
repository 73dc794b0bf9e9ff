/*
 * Checks an Mfa code for a user account and returns an MfaResponse. It then saves the login status
 * from that response for an account that may be null.
 */
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Services;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface IMfaViewModel
    {
        Task<MfaResponse> CheckMfaCode(UserAccountModel userAccount, string code);
        Task SaveMfaLoginStatus(UserAccountModel? accountModel, MfaResponse response);
        ISessionService SessionService { get; }

    }
}
