/*
 * Performs session-based login and logout against the server root. Login must first read a session
 * id, derive an API key from the username and that id, then post the credentials with that key.
 * The MFA cookie is set on the client before the post so that it goes out with the login request.
 */
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Lib.V2.Utils;

namespace Wilma.Lib.V2.DataSources;

public class BasicAuthenticationDataSource : IBasicAuthenticationDataSource
{
    public async Task<LoginResultJson> Login(IWilmaRestClient client, UserAccountModel userAccountModel)
    {
        // One 20-second budget covers both the session fetch and the login post together, not each
        // call separately.
        var cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        var cancellationToken = cancellationTokenSource.Token;
        var session = await client.GetAsync<SessionJson>("/index_json", cancellationToken);
        var apiKey = CryptoHelper.GetApiKey(userAccountModel.Username, session.SessionID, "YOUR_API_KEY_SECRET");

        var request = new LoginRequest("/login")
        {
            ApiKey = apiKey,
            Password = userAccountModel.Password,
            Login = userAccountModel.Username,
            SessionId = session.SessionID
        };

        client.SetMfaCookie(userAccountModel.MfaCookie, userAccountModel.WilmaUrl);
        var response = await client.PostAsync<LoginResultJson, LoginRequest>(request, cancellationToken);

        return response;
    }

    public async Task<SessionJson> Logout(IWilmaRestClient client, UserAccountModel userAccountModel)
    {
        // Logout authenticates its post with the form key stored on the account.
        var request = new BasePostRequest("/logout")
        {
            FormKey = userAccountModel.FormKey
        };

        return await client.PostAsync<SessionJson, BasePostRequest>(request);
    }
}
