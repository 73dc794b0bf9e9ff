// Stand-in for Android.OS of Mono.Android: a Bundle keeps the values put into it; a Handler runs
// posted actions at once; the device reports the newest SDK level.
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
    /// <summary>
    /// Backs the OS types with plain .NET state: Bundle getters return a stored value only when it
    /// has the requested type, else the default.
    /// </summary>
    public enum BuildVersionCodes { M = 23, N = 24, O = 26, P = 28, R = 30, Tiramisu = 33 }

    public class Build : Java.Lang.Object
    {
        public class VERSION : Java.Lang.Object
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }

    public interface IBinder : IJavaObject, IJavaPeerable
    {
    }

    public interface IParcelable : IJavaObject, IJavaPeerable
    {
    }

    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> values = new();

        internal bool ContainsKey(string key) => values.ContainsKey(key);

        public void PutAll(Bundle bundle)
        {
            foreach (var pair in bundle.values)
                values[pair.Key] = pair.Value;
        }

        public void PutBoolean(string key, bool value) => values[key] = value;
        public bool GetBoolean(string key) => Get(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
        public void PutInt(string key, int value) => values[key] = value;
        public int GetInt(string key) => Get(key, 0);
        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public void PutIntArray(string key, int[] value) => values[key] = value;
        public int[] GetIntArray(string key) => Get<int[]>(key, null);
        public void PutLong(string key, long value) => values[key] = value;
        public long GetLong(string key) => Get(key, 0L);
        public long GetLong(string key, long defaultValue) => Get(key, defaultValue);
        public void PutString(string key, string value) => values[key] = value;
        public string GetString(string key) => Get<string>(key, null);
        public string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public IList<string> GetStringArrayList(string key) => Get<IList<string>>(key, null);

        internal void PutStringArrayList(string key, IList<string> value) => values[key] = value;

        private T Get<T>(string key, T defaultValue) => key != null && values.TryGetValue(key, out var value) && value is T typed ? typed : defaultValue;
    }

    public class LocaleList : Java.Lang.Object
    {
        private readonly Java.Util.Locale[] locales;

        public LocaleList(params Java.Util.Locale[] locales) => this.locales = locales;

        public Java.Util.Locale Get(int index) => locales[index];
    }

    public class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
    }

    public class Handler : Java.Lang.Object
    {
        public Handler(Looper looper) { }

        /// <summary>
        /// The action runs on the caller's thread before Post returns, never queued on the main
        /// thread as on Android.
        /// </summary>
        public bool Post(Action action)
        {
            action();
            return true;
        }
    }

    public class SystemClock : Java.Lang.Object
    {
        public static long ElapsedRealtime() => Environment.TickCount64;
    }
}
