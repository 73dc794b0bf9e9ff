/*
 * Signs an account in and out through the basic-authentication data source over that account's
 * session client, changing the same account object and returning it. Login copies the server's id,
 * API version and form key onto the account and marks it Active. Logout marks it Other once the
 * data source call has returned.
 */
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

/// <summary>
/// Username and password sign-in, the counterpart of OpenIdAuthenticationProvider for accounts
/// without OpenID.
/// </summary>
public class BasicAuthenticationProvider : IAuthenticationProvider
{
    private readonly IBasicAuthenticationDataSource _basicAuthenticationDataSource;
    private readonly IRestClientProvider _restClientProvider;

    public BasicAuthenticationProvider(IBasicAuthenticationDataSource basicAuthenticationDataSource, IRestClientProvider restClientProvider)
    {
        _basicAuthenticationDataSource = basicAuthenticationDataSource;
        _restClientProvider = restClientProvider;
    }

    /// <summary>
    /// A refused password or a required second factor comes back from the client as its exception.
    /// </summary>
    public async Task<UserAccountModel> Login(UserAccountModel userAccountModel)
    {
        var client = _restClientProvider.GetSessionRestClient(userAccountModel);
        // Nothing is assigned before this await, so if the call throws, the account keeps its old
        // values and status.
        var json = await _basicAuthenticationDataSource.Login(client, userAccountModel);

        userAccountModel.WilmaId = json.WilmaId;
        userAccountModel.ApiVersion = json.ApiVersion;
        userAccountModel.FormKey = json.FormKey;
        userAccountModel.LoginStatus = Enumerators.LoginStatus.Active;
        return userAccountModel;
    }

    public async Task<UserAccountModel> Logout(UserAccountModel userAccountModel)
    {
        var client = _restClientProvider.GetSessionRestClient(userAccountModel);
        await _basicAuthenticationDataSource.Logout(client, userAccountModel);
        // The status changes only when the logout call completes without throwing.
        userAccountModel.LoginStatus = Enumerators.LoginStatus.Other;
        return userAccountModel;
    }
}
