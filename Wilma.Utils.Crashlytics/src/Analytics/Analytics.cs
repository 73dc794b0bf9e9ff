/*
 * Forwards analytics events to App Center Analytics, with or without a string property map. It
 * also turns an elapsed TimeSpan into a coarse English duration bucket that can be sent as a
 * property value.
 */
using System;
using System.Collections.Generic;

namespace Wilma.Utils.Crashlytics.Analytics;

public static class Analytics
{
    public static void TrackEvent(string value,Dictionary<string,string> dictionary)
    {
        Microsoft.AppCenter.Analytics.Analytics.TrackEvent(value, dictionary);
    }
    public static void TrackEvent(string value)
    {
        Microsoft.AppCenter.Analytics.Analytics.TrackEvent(value);
    }
    
    /// <summary>
    /// Each bucket includes its lower bound and excludes its upper one, so 4.99 s gives "2 to 5
    /// seconds" and exactly 5 s gives "5 to 10 seconds".
    /// </summary>
    public static string ToNaturalLanguageDuration(TimeSpan elapsed)
    {
        // Hibaellenőrzés: negatív idő esetén nullázás
        if (elapsed < TimeSpan.Zero)
        {
            elapsed = TimeSpan.Zero;
        }

        // 1 percnél hosszabb időtartam
        if (elapsed.TotalSeconds >= 60)
        {
            // Exactly 60 s already returns here, so the final else only covers 30 s up to just
            // under 60 s.
            return "more than minute";
        }

        double seconds = elapsed.TotalSeconds;

        // 2 másodperc alatt
        if (seconds < 2)
        {
            return "less than 2 seconds";
        }
        // 2-5 másodperc között
        else if (seconds < 5)
        {
            return "2 to 5 seconds";
        }
        // 5-10 másodperc között
        else if (seconds < 10)
        {
            return "5 to 10 seconds";
        }
        // 10-30 másodperc között
        else if (seconds < 30)
        {
            return "10 to 30 seconds";
        }
        // 30-60 másodperc között
        else
        {
            return "30 to 60 seconds";
        }
    }
}
