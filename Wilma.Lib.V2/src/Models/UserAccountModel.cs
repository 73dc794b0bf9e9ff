/*
 * A stored user account keyed by server URL plus username, with login state, an MFA cookie and
 * OIDC token fields.
 */
using Wilma.Lib.V2.Models.Contracts;
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Lib.V2.Models;

public class UserAccountModel : IOpenId
{
    /// <summary>
    /// Joins the two with a pipe: "U" and "N" give "U|N". A null part becomes empty, so a null URL
    /// gives "|N".
    /// </summary>
    public static string CreateId(string wilmaUrl, string username) => $"{wilmaUrl}|{username}";

    /// <summary>
    /// Recomputed on every read, so changing WilmaUrl or Username changes the id.
    /// </summary>
    public string Id => CreateId(WilmaUrl, Username);
    public string Name { get; set; }
    public string WilmaUrl { get; set; }
    public string Username { get; set; }
    public string Password { get; set; }
    public string FormKey { get; set; }
    public int WilmaId { get; set; }
    public int ApiVersion { get; set; }
    public LoginStatus LoginStatus { get; set; }
    public string MfaCookie { get; set; }
    public bool MultiFactorAuthentication { get; set; }
    public string IdToken { get; set; }
    /// <summary>
    /// Only OidcConfiguration decides this; the token and client id fields are not checked.
    /// </summary>
    public bool HasOpenId => !string.IsNullOrEmpty(OidcConfiguration);
    public string OidcRefreshToken { get; set; }
    public string OidcAccessToken { get; set; }
    public string OidcConfiguration { get; set; }
    public string OidcClientID { get; set; }
    public DateTimeOffset OidcExpires { get; set; }
}
