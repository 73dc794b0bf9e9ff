using System.Security.Cryptography;

namespace Wilma.Lib.V2.Services;

public class OpenIDService
{
    public static string CreateRandomString(int length)
    {
        const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        return RandomNumberGenerator.GetString(chars, length);
    }
}
