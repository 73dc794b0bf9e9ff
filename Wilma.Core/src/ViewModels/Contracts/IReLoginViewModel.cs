/*
 * Maps an oidc_clientid to a provider name. It also re-logs a UserAccountModel in through Oidc,
 * returning a nullable account.
 */
using Wilma.Core.Services.Contracts;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface IReLoginViewModel
    {
        string ProviderName(string oidc_clientid);
        public Task<UserAccountModel?> OidcReLogin(UserAccountModel userAccountModel);

        ISessionService SessionService { get; }

    }
}
