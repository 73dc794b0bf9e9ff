/*
 * Helpers for reading JSON-derived values: a date parser with a chain of fallbacks, localized
 * weekday names, typed reads from Newtonsoft JTokens that fall back to a default, a single-key
 * string extractor and one shared serializer settings object. The readers mostly signal failure
 * with a returned default rather than an exception.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Helpers;

public static class JsonHelper
{
        /// <summary>
        /// First tries the given format with the invariant culture, then with the current culture,
        /// then only the yyyy-MM-dd pattern with the current culture. For example, a value with no
        /// time part fails the first two attempts and is read as local midnight by the third. Null,
        /// empty or wholly unparseable input returns a zero-tick local DateTime in year 1, and that
        /// value is the only sign of failure.
        /// </summary>
        public static DateTime TimeFromJson(string datetime_str, string format = "yyyy-MM-dd HH:mm")
        {
            if (string.IsNullOrEmpty(datetime_str))
                return new DateTime(0, DateTimeKind.Local);

            DateTime date;

            try
            {
                var provider = CultureInfo.InvariantCulture;
                if (DateTime.TryParseExact(datetime_str, format, provider, DateTimeStyles.AssumeLocal, out date))
                    return date;
            }
            catch
            {
                date = new DateTime(0, DateTimeKind.Local);
            }

           
                try
                {
                    var provider = CultureInfo.CurrentCulture;
                    if (DateTime.TryParseExact(datetime_str, format, provider, DateTimeStyles.AssumeLocal, out date))
                        return date;
                }
                catch
                {
                    date = new DateTime(0, DateTimeKind.Local);
                }
            

            try
            {
                var provider = CultureInfo.CurrentCulture;
                // The caller's format is overwritten here, so this last attempt ignores it.
                format = "yyyy-MM-dd";
                date = DateTime.ParseExact(datetime_str, format, provider, DateTimeStyles.AssumeLocal);
                return date;
            }
            catch
            {
                date = new DateTime(0, DateTimeKind.Local);
            }

            return date;
        }

        /// <summary>
        /// Maps the weekday to a localized name key. string.Empty comes back only for a DayOfWeek
        /// outside the seven defined values.
        /// </summary>
        public static string DayName(DateTime date)
        {
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return LocalizationHelper.GetLocalizedText("DayNameMonday");
                case DayOfWeek.Tuesday:
                    return LocalizationHelper.GetLocalizedText("DayNameTuesday");
                case DayOfWeek.Wednesday:
                    return LocalizationHelper.GetLocalizedText("DayNameWednesday");
                case DayOfWeek.Thursday:
                    return LocalizationHelper.GetLocalizedText("DayNameThursday");
                case DayOfWeek.Friday:
                    return LocalizationHelper.GetLocalizedText("DayNameFriday");
                case DayOfWeek.Saturday:
                    return LocalizationHelper.GetLocalizedText("DayNameSaturday");
                case DayOfWeek.Sunday:
                    return LocalizationHelper.GetLocalizedText("DayNameSunday");

            }

            return string.Empty;
        }

        /// <summary>
        /// Returns def unless the token is a JSON integer, so a string such as "5", a float, a JSON
        /// null or a missing token all give def. GetString and GetBool follow the same rule for
        /// their own token types.
        /// </summary>
        public static int GetInt32(JToken token, int def = 0)
        {
            if (token != null && token.Type == JTokenType.Integer)
                return (Int32)token;
            else
                return def;
        }

        public static string GetString(JToken token, string def = "")
        {
            if (token != null && token.Type == JTokenType.String)
                return (String)token;
            else
                return def;
        }

        public static bool GetBool(JToken token, bool def = false)
        {
            if (token != null && token.Type == JTokenType.Boolean)
                return (Boolean)token;
            else
                return def;
        }

        /// <summary>
        /// Any parse error, a non-object root, or a missing or non-string key yields an empty
        /// string.
        /// </summary>
        public static string GetStringFromJsonResponse(string json_str, string key)
        {
            string str = string.Empty;

            try
            {
                JObject obj = JObject.Parse(json_str);
                str = JsonHelper.GetString(obj[key], "");
            }
            catch
            {

            }

            return str;
        }

        /// <summary>
        /// One instance is shared by all callers. Auto writes $type only when a value's runtime
        /// type differs from its declared type, and Ignore skips reference loops instead of
        /// throwing.
        /// </summary>
        public static JsonSerializerSettings JsonSerializerSettings { get; } = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };
}
