/*
 * Starts App Center with the given app secret, either with both Analytics and Crashes or with
 * Analytics alone. These are the services the Analytics and Crashes wrappers forward to.
 */
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace Wilma.Utils.Crashlytics;

public static class AppCenterInitializer
{
    public static void InitWithCrashAndAnalytics(string value)
    {
        Microsoft.AppCenter.AppCenter.Start(value, typeof(Microsoft.AppCenter.Analytics.Analytics),typeof(Microsoft.AppCenter.Crashes.Crashes));
    }
    public static void InitWithAnalytics(string value) 
    {
        Microsoft.AppCenter.AppCenter.Start(value, typeof(Microsoft.AppCenter.Analytics.Analytics));
    }
}
