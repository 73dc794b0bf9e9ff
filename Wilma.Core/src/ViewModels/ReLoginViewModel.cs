/*
 * Re-authenticates a saved user account through an OpenID Connect provider. The provider is looked
 * up by the account's OIDC client id, and the authentication provider factory supplies a login
 * provider for the account. When that login provider is the OpenID kind, the account is registered
 * again and logged in. The logged-in account and its user roles are then written to the session
 * service, in that order.
 */
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.ViewModels;

public class ReLoginViewModel : IReLoginViewModel
{
    private readonly IOpenIDService _openidService;
    private readonly IAuthenticationProviderFactory _authenticationProviderFactory;
    private readonly IUserService _userService;

    public ISessionService SessionService { get; }

    public ReLoginViewModel(IOpenIDService openIDService, ISessionService sessionService,
        IAuthenticationProviderFactory authenticationProviderFactory, IUserService userService)
    {
        _openidService = openIDService;
        _authenticationProviderFactory = authenticationProviderFactory;
        _userService = userService;
        SessionService = sessionService;
        // Set once at construction on the injected OpenID service, so every provider registration
        // made through it later uses this custom-scheme callback.
        _openidService.RedirectUri = "wilma://oauth";
    }

    public string ProviderName(string oidc_clientid)
    {
        // Unlike LoadProvider below, a client id with no matching provider yields null here
        // instead of an exception.
        return _openidService.LoadProvider(oidc_clientid)?.Name;
    }

    public OidcProvider LoadProvider(string oidc_clientid)
    {
#pragma warning disable CS0618 // Type or member is obsolete
        var provider = _openidService.LoadProvider(oidc_clientid);
#pragma warning restore CS0618 // Type or member is obsolete
        if (provider == null)
        {
            throw new Exception("ReLoginViewModel: GetReLoginUrl: unable to load provider");
        }

        return provider;
    }

    public async Task<UserAccountModel> OidcReLogin(UserAccountModel userAccountModel)
    {
#pragma warning disable CS0618 // Type or member is obsolete
        var provider = _openidService.LoadProvider(userAccountModel.OidcClientID);
#pragma warning restore CS0618 // Type or member is obsolete
        // The missing provider is reported before the factory is asked for a login provider.
        if (provider == null)
        {
            throw new Exception("ReLoginViewModel: GetReLoginUrl: unable to load provider");
        }

        var loginProvider = _authenticationProviderFactory.GetLoginProvider(userAccountModel);
        // Only OpenID login providers are re-registered; any other kind returns the given account
        // unchanged, with no login and no session update.
        if (loginProvider is OpenIdAuthenticationProvider oidcProvider)
        {
            // Registration produces a new account model, and that model, not the original, is the
            // one logged in and stored.
            var oidcUserAccountModel = await oidcProvider.Register(provider, userAccountModel.WilmaUrl);
            var loggedInUser = await loginProvider.Login(oidcUserAccountModel);
            await SessionService.AddOrUpdateUserAccountAsync(loggedInUser);
            // Roles are fetched for the freshly logged-in account so that the stored roles match
            // the stored account.
            var roles = await _userService.GetUserModels(loggedInUser).ToArrayAsync();
            await SessionService.AddOrUpdateUserRolesAsync(roles);
            return loggedInUser;
        }
        return userAccountModel;
    }
}
