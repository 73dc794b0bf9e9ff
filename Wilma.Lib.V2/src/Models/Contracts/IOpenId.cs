namespace Wilma.Lib.V2.Models.Contracts;

/// <summary>
/// Interface for OpenId related properties.
/// </summary>
public interface IOpenId
{
    /// <summary>
    /// If AccessToken and RefreshToken are not empty and we have an issuer uri.
    /// </summary>
    bool HasOpenId { get; }
    
    /// <summary>
    /// OIDC RefreshToken
    /// </summary>
    string OidcRefreshToken { get; set; }
    
    /// <summary>
    /// OIDC AccessToken
    /// </summary>
    string OidcAccessToken { get; set; }

    /// <summary>
    /// OIDC Uri of OpenIdConfiguration.
    /// </summary>
    string OidcConfiguration { get; set; }

    /// <summary>
    /// OIDC Client ID
    /// </summary>
    string OidcClientID { get; set; }

    /// <summary>
    /// DateTimeOffset of the token expires.
    /// </summary>
    DateTimeOffset OidcExpires { get; set; }
}
