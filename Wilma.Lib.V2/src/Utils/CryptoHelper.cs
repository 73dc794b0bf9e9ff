/*
 * Derives a lowercase hex HMAC-SHA256 of "username|sessionId", keyed with the UTF-8 secret, which
 * gives 64 characters.
 */
using System.Security.Cryptography;
using System.Text;

namespace Wilma.Lib.V2.Utils;

public static class CryptoHelper
{
    public static string GetApiKey(string username, string sessionId, string secret)
    {
        using var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret));
        var hash = hmac.ComputeHash(Encoding.UTF8.GetBytes($"{username}|{sessionId}"));
        return Convert.ToHexString(hash).ToLowerInvariant();
    }
}
