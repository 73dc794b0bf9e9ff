/*
 * Wraps the MAUI WebAuthenticator: it runs the browser sign-in at url until the redirect to
 * callbackUrl, then copies the tokens, expiry values, timestamp and properties into a
 * WilmaWebAuthenticatorResult. Cancellation and errors propagate uncaught.
 */
using Wilma.Lib.V2.Models.OpenID;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

public class WilmaWebAuthenticator : IWilmaWebAuthenticator
{
    public async Task<WilmaWebAuthenticatorResult> AuthenticateAsync(Uri url, Uri callbackUrl)
    {
        var authResult = await Microsoft.Maui.Authentication.WebAuthenticator.AuthenticateAsync(url, callbackUrl);
        return new WilmaWebAuthenticatorResult
        {
            AccessToken = authResult.AccessToken,
            ExpiresIn = authResult.ExpiresIn,
            RefreshTokenExpiresIn = authResult.RefreshTokenExpiresIn,
            IdToken = authResult.IdToken,
            Properties = authResult.Properties,
            Timestamp = authResult.Timestamp,
            RefreshToken = authResult.RefreshToken
        };
    }
}
