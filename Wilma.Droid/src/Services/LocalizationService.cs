/*
 * Supplies localized strings, language detection and culture-specific date formatting on Android.
 * The language is the ISO 639-2 three-letter code of the context's first locale, mapped to
 * Finnish, Swedish or, for anything else, English. With no context, SelectedLanguage uses the
 * device default locale instead. LocaleUpdateResources builds a context whose resources use a
 * chosen language, for callers that must show text in the app's language rather than the system's.
 */
using System;
using System.Globalization;
using Android.Content;
using Android.OS;
using AndroidX.Core.Text;
using Wilma.Lib.V2.Helpers;
using Java.Util;
using _Microsoft.Android.Resource.Designer;
using Wilma.Lib.V2.Constants;
using Localization = _Microsoft.Android.Resource.Designer.ResourceConstant.String;
using Wilma.Utils.Crashlytics.Crashes;
using Android.Content.Res;

namespace Wilma.Droid.Services
{
    public class LocalizationService : ILocalizationService
    {
        public string GetLocalizedText(string key)
        {
            var context = GetContext;
            if (context == null)
                return string.Empty;

            // The key must exactly match a field name on the generated string resource constants
            // class; that static field's value is the resource id passed to GetString.
            var resId = (int) typeof(Localization).GetField(key).GetValue(null);
            return context.GetString(resId);
        }

        /// <summary>
        /// Prefers the foreground activity, then the MAUI application context, then Android's
        /// application context.
        /// </summary>
        private Context GetContext => Microsoft.Maui.ApplicationModel.Platform.CurrentActivity ?? Microsoft.Maui.ApplicationModel.Platform.AppContext ?? Android.App.Application.Context;

        public int SelectedLanguage()
        {
            try
            {
                var context = GetContext;
                if (context == null)
                {
                    return (int)GetDeviceLanguage();
                }

                var locale = GetLocalesIso3Language(context);
                if (locale.Equals("fin"))
                {
                    return (int)Enumerators.Languages.fi;
                }

                if (locale.Equals("swe"))
                {
                    return (int)Enumerators.Languages.sv;
                }

                return (int)Enumerators.Languages.en;
            }
            catch (Exception e)
            {
                // Any exception is reported to crash tracking, and the language defaults to
                // English.
                Crashes.TrackError(e);

                return (int)Enumerators.Languages.en;
            }
        }

        private static string GetLocalesIso3Language(Context context)
        {
            if (context == null)
                return string.Empty;

            string isoLanguage;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.N) // On Android N and above
            {
                // From API 24 a configuration holds a locale list; only the first,
                // highest-priority entry is used. Example: a Finnish locale yields "fin".
                isoLanguage = context.Resources.Configuration.Locales.Get(0).ISO3Language;
            }
            else
            {
                isoLanguage = context.Resources.Configuration.Locale.ISO3Language;
            }

            return isoLanguage;
        }

        // If the CurrentCulture is an OS language, the apps behaviour will follow the user's choice.
        // We know which language the OS is using and thus which locale to use to 
        //  follow the OS language.
        private Enumerators.Languages GetDeviceLanguage()
        {
            var locale = Locale.Default;
            var isoLanguage = locale.ISO3Language;
            if (isoLanguage.Equals("fin"))
            {
                return Enumerators.Languages.fi;
            }

            if (isoLanguage.Equals("swe"))
            {
                return Enumerators.Languages.sv;
            }

            return Enumerators.Languages.en;
        }

        public string GetLocalizedDated(DateTime date, string format)
        {
            try
            {
                // Uses the same fin/swe/other mapping as SelectedLanguage; for example, format
                // "dddd" gives a Finnish weekday name when the locale code is "fin".
                var context = GetContext;
                if (context == null)
                {
                    return date.ToString(format, new CultureInfo("en"));
                }

                var locale = GetLocalesIso3Language(context);
                if (locale.Equals("fin"))
                {
                    return date.ToString(format, new CultureInfo("fi"));
                }

                if (locale.Equals("swe"))
                {
                    return date.ToString(format, new CultureInfo("sv-SE")); // not actual maui culture, but works
                }

                return date.ToString(format, new CultureInfo("en"));
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);

                return date.ToString(format, new CultureInfo("en"));
            }
        }

        public static Context LocaleUpdateResources(Context context, Enumerators.Languages languageCode)
        {
            string localeString;
            switch (languageCode)
            {
                case Enumerators.Languages.fi:
                    localeString = "fi";
                    break;
                case Enumerators.Languages.en:
                    localeString = "en";
                    break;
                case Enumerators.Languages.sv:
                    localeString = "sv";
                    break;
                default:
                    // Any enum value other than fi, en and sv throws here.
                    throw new ArgumentOutOfRangeException(nameof(languageCode), languageCode, null);
            }

            // Below API 24 the shared Resources configuration is changed in place and the same
            // context is returned. From API 24 a new configuration context is returned and the
            // passed context is left unchanged, so callers must use the return value.
            var locale = new Locale(localeString);
            var resources = context.Resources;
            Configuration config = new Configuration(resources.Configuration);

            if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
            {
                config.SetLocale(locale);
                return context.CreateConfigurationContext(config);
            }
            else
            {
                config.Locale = locale;
                resources.UpdateConfiguration(config, resources.DisplayMetrics);
            }

            return context;
        }

        public static DateTime UtcToLocalDateTime(DateTime? utcDateTime)
        {
            // A null argument means the current time; the value's Kind must not be Local, because
            // ConvertTimeFromUtc throws for local times.
            return TimeZoneInfo.ConvertTimeFromUtc(
                utcDateTime ?? DateTime.UtcNow, 
                TimeZoneInfo.Local);
        }
    }
}
