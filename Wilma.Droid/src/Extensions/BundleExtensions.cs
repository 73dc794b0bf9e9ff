/*
 * Stores objects in a Bundle as JSON strings using Newtonsoft.Json and reads them back by key.
 */
using Android.OS;
using Newtonsoft.Json;

namespace Wilma.Droid.Extensions
{
    public static class BundleExtensions
    {
        public static void PutSerializable<T>(this Bundle bundle, string key, T value)
        {
            var json = JsonConvert.SerializeObject(value);
            bundle.PutString(key, json);
        }

        public static T GetSerializable<T>(this Bundle bundle, string key)
        {
            try
            {
                var json = bundle.GetString(key);
                // A missing or empty string gives the default value of T.
                return string.IsNullOrEmpty(json) ? default : JsonConvert.DeserializeObject<T>(json);
            }
            catch
            {
                // Any read or parse failure also gives the default, so callers cannot tell a
                // missing value from a malformed one.
                return default;
            }
        }
    }
}
