/*
 * An optional token string paired with the moment it expires.
 */
namespace Wilma.Lib.V2.Models;

public class AccessToken
{
    public string? Token { get; set; }
    public DateTimeOffset Expires { get; set; }
}
