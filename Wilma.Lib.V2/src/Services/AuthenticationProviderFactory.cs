using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

/// <summary>
/// Accounts that carry an OpenID client sign in through their provider, the rest with a password.
/// </summary>
public class AuthenticationProviderFactory : IAuthenticationProviderFactory
{
    private readonly OpenIdAuthenticationProvider _openIdAuthenticationProvider;
    private readonly BasicAuthenticationProvider _basicAuthenticationProvider;

    public AuthenticationProviderFactory(OpenIdAuthenticationProvider openIdAuthenticationProvider, BasicAuthenticationProvider basicAuthenticationProvider)
    {
        _openIdAuthenticationProvider = openIdAuthenticationProvider;
        _basicAuthenticationProvider = basicAuthenticationProvider;
    }

    public IAuthenticationProvider GetLoginProvider(UserAccountModel userAccountModel) =>
        userAccountModel.HasOpenId ? _openIdAuthenticationProvider : _basicAuthenticationProvider;
}
