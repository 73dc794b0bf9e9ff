namespace Wilma.Lib.V2.Helpers;

/// <summary>
/// Access to platform specific information.
/// </summary>
public interface IPlatformInfo
{
    /// <summary>
    /// HTTP user agent string used when fetching content from Wilma servers
    /// </summary>
    /// <returns>HTTP user agent string</returns>
    string HttpUserAgent();

    /// <summary>
    /// MAUI app version string.
    /// </summary>
    /// <returns>MAUI app version string</returns>
    string AppVersion();
}
