/*
 * Signs a user in to Wilma through OpenID Connect. Register runs a browser authorization-code flow
 * and builds a new account model from the returned tokens. Login keeps a still-valid access token,
 * or else refreshes the OIDC tokens when they have expired and opens a new Wilma session. Logout
 * ends that session. Login and Logout change and return the model they are given, and both use the
 * per-account session REST client from the client provider. Login needs the refresh token, client
 * ID and configuration URI that Register stores.
 */
using Newtonsoft.Json;
using System.Net;
using System.Net.Http.Headers;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.OIdcLogin;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.OpenID;
using Wilma.Lib.V2.Net;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services
{
    public class OpenIdAuthenticationProvider : IAuthenticationProvider, IOpenIdAuthenticationProvider
    {
        private readonly IOpenIDService _openIdService;
        private readonly IOpenIdAuthenticationDataSource _openIdAuthenticationDataSource;
        private readonly IWilmaWebAuthenticator _wilmaWebAuthenticator;
        private readonly IRestClientProvider _restClientProvider;
        private readonly IAuthTokenHandler _authTokenHandler;

        public OpenIdAuthenticationProvider(IOpenIDService openIdService, IOpenIdAuthenticationDataSource openIdAuthenticationDataSource, IWilmaWebAuthenticator wilmaWebAuthenticator, IRestClientProvider restClientProvider, IAuthTokenHandler authTokenHandler)
        {
            _openIdService = openIdService;
            _openIdAuthenticationDataSource = openIdAuthenticationDataSource;
            _wilmaWebAuthenticator = wilmaWebAuthenticator;
            _restClientProvider = restClientProvider;
            _authTokenHandler = authTokenHandler;
        }

        public async Task<UserAccountModel> Register(OidcProvider provider, string wilmaUrl)
        {
            // The callback URI passed to the web authenticator is built from this same value, so
            // the authenticator returns on the scheme the registration URL was created with.
            _openIdService.RedirectUri = "wilma://oauth";
            
            var callbackUrl = new Uri(_openIdService.RedirectUri);

            _openIdService.SaveProvider(provider);
            var openIdUri = await _openIdService.CreateOpenIDRegistrationUrl(provider, wilmaUrl);

            var result = await _wilmaWebAuthenticator.AuthenticateAsync(
                new Uri(openIdUri),
                callbackUrl);
            // A key missing from the callback leaves its variable null; nothing below checks for
            // that.
            result.Properties.TryGetValue("code", out var code);
            result.Properties.TryGetValue("scope", out var scope);
            result.Properties.TryGetValue("state", out var state);
            result.Properties.TryGetValue("session_state", out var sessionState);

            // The state value comes back URL-encoded JSON; its RegistrationID ties this callback
            // to the registration used for both the code exchange and the client ID lookup.
            var stateHolder = JsonConvert.DeserializeObject<OidcStateHolder>(WebUtility.UrlDecode(state));

            // Exchanges the one-time authorization code for access, refresh and ID tokens.
            var tokenBundle = await _openIdService.ExchangeAuthCodeToTokenBundle(code, stateHolder.RegistrationID, wilmaUrl);
            var registration = _openIdService.LoadRegistration(stateHolder.RegistrationID);
            // The account's username is the email read from the ID token, not a Wilma login name.
            var username = _openIdService.GetEmailFromIdToken(tokenBundle.id_token);

            // OidcExpires is the current time plus expires_in, taken after the exchange returned;
            // for example, expires_in of 3600 gives an expiry one hour from now.
            var model = new UserAccountModel
            {
                Username = username,
                WilmaUrl = wilmaUrl,
                OidcClientID = registration.ClientID,
                OidcConfiguration = registration.ConfigurationUri,
                OidcRefreshToken = tokenBundle.refresh_token,
                OidcAccessToken = tokenBundle.access_token,
                IdToken = tokenBundle.id_token,
                OidcExpires = DateTimeOffset.UtcNow.AddSeconds(tokenBundle.expires_in),
            };

            System.Diagnostics.Trace.WriteLine($"OpenId token expires in {tokenBundle.expires_in} seconds ({model.OidcExpires})");
            return model;
        }

        public async Task<UserAccountModel> Login(UserAccountModel userAccountModel)
        {
            (var validAccessToken, var accessToken) = await _authTokenHandler.ValidateOrRefreshAccessToken(userAccountModel);

            //
            // If token is valid, return userAccountModel as is.
            //
            if (validAccessToken && !string.IsNullOrEmpty(accessToken.Token))
            {
                // Nothing is sent to Wilma here; WilmaId, FormKey and the other session fields
                // keep their values from the previous login.
                userAccountModel.LoginStatus = Constants.Enumerators.LoginStatus.Active;

                return userAccountModel;
            }

            //
            // Check if we have valid id for refresh or the user needs to reauthenticate
            //
            if (string.IsNullOrEmpty(userAccountModel.OidcRefreshToken))
            {
                // The status is recorded on the caller's model before throwing, so the caller can
                // see that a full re-registration is needed.
                userAccountModel.LoginStatus = Constants.Enumerators.LoginStatus.InvalidCredentials;
              
                throw new InvalidOpenIdRequestException("No refreshtoken");
            }

            // The client ID and configuration URI are both passed to FetchTokenBundle below.
            if (string.IsNullOrEmpty(userAccountModel.OidcClientID))
            {
                throw new InvalidOpenIdRequestException("No OidcClientID");
            }
            if (string.IsNullOrEmpty(userAccountModel.OidcConfiguration))
            {
                throw new InvalidOpenIdRequestException("No OidcConfigurationUrl");
            }

            // Removing and then getting the client gives the relogin a new session client instead
            // of the one the previous session used.
            _restClientProvider.RemoveSessionRestClient(userAccountModel);
            var client = _restClientProvider.GetSessionRestClient(userAccountModel);

            //
            // Do the actual relogin
            //
            LoginResultJson json;
            // For example, with OidcExpires at 10:00, a call at 10:00 or later refreshes; a call
            // at 9:59 skips straight to the Wilma login with the stored tokens.
            if (DateTimeOffset.UtcNow >= userAccountModel.OidcExpires)
            {
                //
                // Only use the refresh token to get a new access token if the access token has expired or has no time left.
                // Otherwiser we could burn the refresh token for nothing.
                //
                var tokenBundle = await _openIdService.FetchTokenBundle(
                    userAccountModel.OidcRefreshToken,
                    userAccountModel.OidcClientID,
                    userAccountModel.OidcConfiguration,
                    userAccountModel.WilmaUrl);

                if (tokenBundle == null) throw new InvalidOpenIdRequestException("OpenId error. Empty token bundle");
                // An empty access token is treated as credentials that no longer work, and the
                // caller gets a localized message asking the user to sign in again.
                if (string.IsNullOrEmpty(tokenBundle.access_token))
                {
                    throw new PasswordChangedException(new ErrorJson { Description = LocalizationHelper.GetLocalizedText("oidc_relogin_info_text1") });                    
                }

                
                userAccountModel.OidcAccessToken = tokenBundle.access_token;
                // When the response carries no new refresh token, the old one is kept so later
                // refreshes still work.
                userAccountModel.OidcRefreshToken = tokenBundle.refresh_token ?? userAccountModel.OidcRefreshToken;
                userAccountModel.IdToken = tokenBundle.id_token;
                userAccountModel.OidcExpires = DateTimeOffset.UtcNow.AddSeconds(tokenBundle.expires_in);

                System.Diagnostics.Trace.WriteLine($"OpenId token expires in {tokenBundle.expires_in} seconds ({userAccountModel.OidcExpires})");
            }

            // Opens the Wilma session on the new client with the model's current OIDC tokens; the
            // response supplies the session identifiers copied below.
            json = await _openIdAuthenticationDataSource.Login(client, userAccountModel);

            userAccountModel.Name = string.Empty;
            userAccountModel.WilmaId = json.WilmaId;
            userAccountModel.ApiVersion = json.ApiVersion;
            userAccountModel.FormKey = json.FormKey;
            userAccountModel.LoginStatus = Constants.Enumerators.LoginStatus.Active;

            // Runs after the model has its new tokens and session fields, so the client gets the
            // updated values.
            await _authTokenHandler.TrySetTokens(client, userAccountModel);
            return userAccountModel;
        }

        public async Task<UserAccountModel> Logout(UserAccountModel userAccountModel)
        {
            // FormKey is only set by a successful Login, so calling this before logging in throws.
            if (string.IsNullOrEmpty(userAccountModel.FormKey)) throw new Exception("No FormKey");

            var client = _restClientProvider.GetSessionRestClient(userAccountModel);
            await _openIdAuthenticationDataSource.Logout(client, userAccountModel);
            // The OIDC tokens stay on the model, so a later Login can refresh them without going
            // through Register again.
            userAccountModel.LoginStatus = Constants.Enumerators.LoginStatus.Other;

            return userAccountModel;
        }
    }
}
