/*
 * Token response with snake_case names matching OAuth 2.0 token fields; in that standard,
 * expires_in is a lifetime in seconds.
 */
namespace Wilma.Lib.V2.Models.OpenID;

public class TokenBundle
{
    public string access_token { get; set; }
    public string refresh_token { get; set; }
    public string id_token { get; set; }
    public double expires_in { get; set; }
}
