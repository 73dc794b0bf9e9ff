/*
 * Starts App Center with Analytics only for the given app secret, the same call
 * AppCenterInitializer.InitWithAnalytics makes.
 */
using System;
using Microsoft.AppCenter.Analytics;

namespace Wilma.Utils.Crashlytics.Analytics;

[Obsolete("Use AppCenterInitializer")]
public static class AppCenterAnalyticsInitializer
{
    public static void Init(string value) 
    {
        Microsoft.AppCenter.AppCenter.Start(value, typeof(Microsoft.AppCenter.Analytics.Analytics));
    }
}
