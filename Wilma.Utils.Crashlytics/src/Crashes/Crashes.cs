/*
 * Reports handled exceptions to App Center Crashes, optionally with a string property map.
 */
using System;
using System.Collections.Generic;


namespace Wilma.Utils.Crashlytics.Crashes;

public static class Crashes
{
    public static void TrackError(Exception exception,Dictionary<string,string> dictionary)
    {
        Microsoft.AppCenter.Crashes.Crashes.TrackError(exception,dictionary);
    }
    
    /// <summary>
    /// As an extension method it can be called as exception.TrackError(), and it sends no extra
    /// properties.
    /// </summary>
    public static void TrackError(this Exception exception)
    {
        Microsoft.AppCenter.Crashes.Crashes.TrackError(exception,null);
    }
}
