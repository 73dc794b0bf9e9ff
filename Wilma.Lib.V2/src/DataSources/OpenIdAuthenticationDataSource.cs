/*
 * Logs an account in and out through OpenID. Login first reads the current session id from
 * /index_json. It then posts that id with the account's stored OIDC configuration, tokens and
 * client id to the external login endpoint, and reads /index_json again for the logged-in result.
 * Logout posts the account's form key to /logout and returns the session the server reports.
 */
using System.Threading.Tasks;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources
{
    public class OpenIdAuthenticationDataSource : IOpenIdAuthenticationDataSource
    {
        public async Task <LoginResultJson> Login(IWilmaRestClient client, UserAccountModel userAccountModel)
        {
            // The session id has to be fetched before the login post, which sends it.
            var sessionJson = await client.GetAsync <SessionJson>(@"/index_json");
            var request = new LoginRequestOpenId("/api/v1/external/openid/login")
            {
                Configuration = userAccountModel.OidcConfiguration,
                AccessToken = userAccountModel.OidcAccessToken,
                ClientId = userAccountModel.OidcClientID,
                SessionId = sessionJson.SessionID,
                IdToken = userAccountModel.IdToken
            };
            // The success check response is discarded; the second /index_json read is what reports
            // the login outcome.
            await client.PostAsync<SuccessCheckResponse, LoginRequestOpenId>(request).ConfigureAwait(false);
            return await client.GetAsync <LoginResultJson> (@"/index_json").ConfigureAwait(false);
        }

        public async Task<SessionJson> Logout(IWilmaRestClient client, UserAccountModel userAccountModel)
        {
            var request = new BasePostRequest("/logout")
            {
                FormKey = userAccountModel.FormKey
            };

            return await client.PostAsync<SessionJson, BasePostRequest>(request);
        }

    }
}
