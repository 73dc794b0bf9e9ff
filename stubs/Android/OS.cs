// Stand-in for Android.OS of Mono.Android: a Bundle keeps the values put into it.
namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> values = new();

        public void PutAll(Bundle bundle)
        {
            foreach (var pair in bundle.values)
                values[pair.Key] = pair.Value;
        }

        public void PutInt(string key, int value) => values[key] = value;
        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public void PutLong(string key, long value) => values[key] = value;
        public long GetLong(string key) => Get(key, 0L);
        public long GetLong(string key, long defaultValue) => Get(key, defaultValue);

        private T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out var value) && value is T typed ? typed : defaultValue;
    }
}
