using Sentry;

namespace Wilma.Utils.Crashlytics;

public static class SentryCrashInitializer
{
    public static void Init(string dsn,bool debug,bool autoSessionTracking = true,bool isGlobalModeEnabled = false,double tracesSampleRate = 0.1)
    {
        // Clears the user IP on the scope before Init so reports carry no user address.
        SentrySdk.ConfigureScope(scope =>
        {
            scope.User.IpAddress = null; 
        });
        SentrySdk.Init(option =>
        {
            // A release build fills in the DSN the source holds a placeholder for; the SENTRY_DSN
            // setting gives it elsewhere (empty turns reporting off).
            option.Dsn = Environment.GetEnvironmentVariable("SENTRY_DSN") ?? dsn;
            option.Debug = debug;
            option.AutoSessionTracking = autoSessionTracking;
            option.IsGlobalModeEnabled = isGlobalModeEnabled;
            option.TracesSampleRate = tracesSampleRate;
            // Keeps default personal data, such as user addresses, out of every event.
            option.SendDefaultPii = false;
        });
    }
}
