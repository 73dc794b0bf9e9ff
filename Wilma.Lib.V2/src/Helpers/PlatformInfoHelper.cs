/*
 * Static access to app and device details. AppVersion and HttpUserAgent go through an
 * IPlatformInfo set by Init, while the other members read MAUI DeviceInfo and AppInfo directly,
 * most of them wrapped to return an empty string on failure.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;


namespace Wilma.Lib.V2.Helpers;

public static class PlatformInfoHelper
{
    /// <summary>
    /// Replaced on every Init call, unlike the one-time guard in LocalizationHelper.
    /// </summary>
    private static IPlatformInfo service;

    /// <summary>
    /// Throws before Init, whereas HttpUserAgent returns "unknown" in that case.
    /// </summary>
    public static string AppVersion => service.AppVersion();

    /// <summary>
    /// Returns manufacturer, model, platform and OS version separated by spaces, or an empty string
    /// if any read throws.
    /// </summary>
    public static string DeviceInfo
    {
        get
        {
            try
            {
                var model = Microsoft.Maui.Devices.DeviceInfo.Current.Model;
                var manufacturer = Microsoft.Maui.Devices.DeviceInfo.Current.Manufacturer;
                var systemVersiononva = Microsoft.Maui.Devices.DeviceInfo.Current.VersionString;
                var platform = Microsoft.Maui.Devices.DeviceInfo.Current.Platform;
                string version = AppInfo.VersionString;
                string appNAme = AppInfo.Name;
                return $"{manufacturer} {model} {platform} {systemVersiononva}";
            }
            catch
            {
                return string.Empty;
            }
        }
    }

    public static string AppName
    {
        get
        {
            try
            {
                return AppInfo.Name ?? "";
            }
            catch
            {
                return string.Empty;
            }
        }
    }

    public static string VersionString
    {
        get
        {
            try
            {
                return AppInfo.VersionString ?? "";
            }
            catch
            {
                return string.Empty;
            }
        }
    }

    public static void Init(IPlatformInfo _service)
    {
        service = _service;
    }

    public static string HttpUserAgent()
    {
        if (service != null)
        {
            return service.HttpUserAgent();
        }

        return "unknown";
    }

    public static bool IsInitialized()
    {
        return service != null;
    }

    /// <summary>
    /// Unlike the properties above, this reads DeviceInfo without a try/catch.
    /// </summary>
    public static bool IsAndroid => Microsoft.Maui.Devices.DeviceInfo.Current.Platform == DevicePlatform.Android;
}
