/*
 * Result of a web authentication: three tokens, two optional expiry moments, extra properties and
 * a timestamp. ExpiresIn is a DateTimeOffset, so it holds a point in time rather than a duration.
 */
namespace Wilma.Lib.V2.Models.OpenID;

public class WilmaWebAuthenticatorResult
{
    public string AccessToken { get; set; }
    public string RefreshToken { get; set; }
    public string IdToken { get; set; }
    public DateTimeOffset? ExpiresIn { get; set; }
    public DateTimeOffset? RefreshTokenExpiresIn { get; set; }
    public Dictionary<string, string> Properties { get; set; }
    public DateTimeOffset Timestamp { get; set; }
}
