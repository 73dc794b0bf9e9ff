// Stand-in for the App Center SDK (Microsoft.AppCenter, Microsoft.AppCenter.Analytics,
// Microsoft.AppCenter.Crashes), which is not served here. It sends nothing: it keeps what it is
// given, so a host or a test can read what the app reported.
using System.Collections.Concurrent;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static string AppSecret { get; private set; }
        public static Type[] Services { get; private set; } = Array.Empty<Type>();

        public static void Start(string appSecret, params Type[] services)
        {
            AppSecret = appSecret;
            Services = services ?? Array.Empty<Type>();
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static ConcurrentQueue<(string Name, IDictionary<string, string> Properties)> Events { get; } = new();

        public static void TrackEvent(string name, IDictionary<string, string> properties = null) => Events.Enqueue((name, properties));
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static ConcurrentQueue<(Exception Exception, IDictionary<string, string> Properties)> Errors { get; } = new();

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null) => Errors.Enqueue((exception, properties));
    }
}
