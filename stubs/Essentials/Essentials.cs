// Stand-in for the MAUI Essentials members the app calls (the served Microsoft.Maui.Essentials
// throws NotImplementedInReferenceAssemblyException on Linux). Preferences and SecureStorage keep
// their values in JSON files under ESSENTIALS_STORAGE_DIR (default: a folder in the temp
// directory); the device is a plain stand-in; WebAuthenticator plays the browser: it follows the
// redirects from the sign-in address until one reaches the callback address.
using System.Collections.Concurrent;
using System.Reflection;
using System.Text.Json;
using System.Web;

namespace Microsoft.Maui.Storage
{
    internal sealed class FileStore
    {
        private static readonly ConcurrentDictionary<string, FileStore> stores = new();
        private readonly string path;
        private readonly object gate = new();

        private FileStore(string path) => this.path = path;

        public static FileStore Named(string name)
        {
            var dir = Environment.GetEnvironmentVariable("ESSENTIALS_STORAGE_DIR") ?? Path.Combine(Path.GetTempPath(), "essentials-stand-in");
            Directory.CreateDirectory(dir);
            // One store object is kept per file path, so the lock serializes access only within
            // this process. Every call reads the whole file again.
            return stores.GetOrAdd(Path.Combine(dir, name + ".json"), p => new FileStore(p));
        }

        private Dictionary<string, string> Read() =>
            File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new();

        public string Get(string key) { lock (gate) return Read().TryGetValue(key, out var v) ? v : null; }

        public void Set(string key, string value) { lock (gate) { var d = Read(); d[key] = value; File.WriteAllText(path, JsonSerializer.Serialize(d)); } }

        public bool Remove(string key) { lock (gate) { var d = Read(); var removed = d.Remove(key); File.WriteAllText(path, JsonSerializer.Serialize(d)); return removed; } }

        public void Clear() { lock (gate) File.Delete(path); }
    }

    public static class Preferences
    {
        private static FileStore Store(string sharedName) => FileStore.Named("preferences" + (sharedName == null ? "" : "." + sharedName));

        public static string Get(string key, string defaultValue, string sharedName = null) => Store(sharedName).Get(key) ?? defaultValue;
        public static void Set(string key, string value, string sharedName = null) => Store(sharedName).Set(key, value);
        public static void Remove(string key, string sharedName = null) => Store(sharedName).Remove(key);
        public static void Clear(string sharedName = null) => Store(sharedName).Clear();
    }

    public static class SecureStorage
    {
        private static FileStore Store => FileStore.Named("securestorage");

        /// <summary>
        /// Values are written as plain JSON text, unlike MAUI on Android, which encrypts them with
        /// a key held in the Android keystore.
        /// </summary>
        public static Task<string> GetAsync(string key) => Task.FromResult(Store.Get(key));
        public static Task SetAsync(string key, string value) { Store.Set(key, value); return Task.CompletedTask; }
        public static bool Remove(string key) => Store.Remove(key);
        public static void RemoveAll() => Store.Clear();
    }
}

namespace Microsoft.Maui.Devices
{
    public readonly record struct DevicePlatform(string Name)
    {
        public static DevicePlatform Android { get; } = new("Android");
        public override string ToString() => Name;
    }

    public readonly record struct DeviceIdiom(string Name)
    {
        public static DeviceIdiom Phone { get; } = new("Phone");
        public static DeviceIdiom Tablet { get; } = new("Tablet");
        public override string ToString() => Name;
    }

    public interface IDeviceInfo
    {
        string Model { get; }
        string Manufacturer { get; }
        string VersionString { get; }
        DevicePlatform Platform { get; }
        DeviceIdiom Idiom { get; }
    }

    public class DeviceInfo : IDeviceInfo
    {
        public static IDeviceInfo Current { get; set; } = new DeviceInfo();
        public static string Model => Current.Model;
        public static string Manufacturer => Current.Manufacturer;
        public static DeviceIdiom Idiom => Current.Idiom;

        string IDeviceInfo.Model => "stand-in";
        string IDeviceInfo.Manufacturer => "stand-in";
        string IDeviceInfo.VersionString => Environment.OSVersion.Version.ToString();
        DevicePlatform IDeviceInfo.Platform => DevicePlatform.Android;
        DeviceIdiom IDeviceInfo.Idiom => DeviceIdiom.Phone;
    }

    public readonly record struct DisplayInfo(double Width, double Height, double Density);

    public static class DeviceDisplay
    {
        /// <summary>
        /// Fixed values stand in for the display until a host sets them, unlike MAUI, which reads
        /// the device's real display.
        /// </summary>
        public static DisplayInfo MainDisplayInfo { get; set; } = new(1080, 1920, 2.75);
    }
}

namespace Microsoft.Maui.ApplicationModel
{
    public interface IAppInfo
    {
        string PackageName { get; }
        string BuildString { get; }
    }

    public class AppInfo : IAppInfo
    {
        private static readonly AssemblyName entry = (Assembly.GetEntryAssembly() ?? typeof(AppInfo).Assembly).GetName();

        public static IAppInfo Current { get; } = new AppInfo();
        public static string Name => entry.Name;
        /// <summary>
        /// This is the entry assembly's name, unlike MAUI, which gives the Android package name.
        /// </summary>
        public static string PackageName => entry.Name;
        public static string VersionString => entry.Version?.ToString();

        string IAppInfo.PackageName => PackageName;
        /// <summary>
        /// This is the build part of the assembly version, or null without a version, unlike MAUI,
        /// which gives the app's version code.
        /// </summary>
        string IAppInfo.BuildString => entry.Version?.Build.ToString();
    }

    /// <summary>There is no UI thread on the stand-in host: work runs on the caller's thread.</summary>
    public static class MainThread
    {
        public static void BeginInvokeOnMainThread(Action action) => action();
        public static Task InvokeOnMainThreadAsync(Action action) { action(); return Task.CompletedTask; }
        public static Task InvokeOnMainThreadAsync(Func<Task> action) => action();
        public static Task<T> InvokeOnMainThreadAsync<T>(Func<T> func) => Task.FromResult(func());
        public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> func) => func();
    }

    public enum BrowserLaunchMode { SystemPreferred, External }

    /// <summary>Records the addresses it is asked to open; nothing is shown.</summary>
    public static class Browser
    {
        public static ConcurrentQueue<Uri> Opened { get; } = new();

        public static Task<bool> OpenAsync(string uri, BrowserLaunchMode launchMode) => OpenAsync(new Uri(uri), launchMode);
        public static Task<bool> OpenAsync(Uri uri, BrowserLaunchMode launchMode) { Opened.Enqueue(uri); return Task.FromResult(true); }
    }
}

namespace Microsoft.Maui.Networking
{
    public enum NetworkAccess { Unknown, None, Local, ConstrainedInternet, Internet }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access) => NetworkAccess = access;
        public NetworkAccess NetworkAccess { get; }
    }

    public static class Connectivity
    {
        private static NetworkAccess access = NetworkAccess.Internet;

        /// <summary>The host sets it; a change raises ConnectivityChanged.</summary>
        public static NetworkAccess NetworkAccess
        {
            get => access;
            set { if (access == value) return; access = value; ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(value)); }
        }

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
    }
}

namespace Microsoft.Maui.Authentication
{
    public class WebAuthenticatorResult
    {
        public WebAuthenticatorResult(IDictionary<string, string> properties)
        {
            Properties = new Dictionary<string, string>(properties);
            Timestamp = DateTimeOffset.UtcNow;
        }

        public Dictionary<string, string> Properties { get; }
        public DateTimeOffset Timestamp { get; }
        public string AccessToken => Get("access_token");
        public string RefreshToken => Get("refresh_token");
        public string IdToken => Get("id_token");
        public DateTimeOffset? ExpiresIn => long.TryParse(Get("expires_in"), out var s) ? Timestamp.AddSeconds(s) : null;
        public DateTimeOffset? RefreshTokenExpiresIn => long.TryParse(Get("refresh_token_expires_in"), out var s) ? Timestamp.AddSeconds(s) : null;

        private string Get(string key) => Properties.TryGetValue(key, out var v) ? v : null;
    }

    public static class WebAuthenticator
    {
        public static async Task<WebAuthenticatorResult> AuthenticateAsync(Uri url, Uri callbackUrl)
        {
            using var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            var next = url;
            for (var hops = 0; hops < 10; hops++)
            {
                if (next.AbsoluteUri.StartsWith(callbackUrl.AbsoluteUri.TrimEnd('/'), StringComparison.OrdinalIgnoreCase))
                {
                    var props = new Dictionary<string, string>();
                    foreach (var part in new[] { next.Query, next.Fragment })
                    {
                        var q = HttpUtility.ParseQueryString(part.TrimStart('?', '#'));
                        foreach (string key in q.Keys)
                            if (key != null) props[key] = q[key];
                    }
                    return new WebAuthenticatorResult(props);
                }
                using var response = await http.GetAsync(next);
                if (response.Headers.Location == null)
                    throw new TaskCanceledException($"The sign-in page {next} did not lead back to {callbackUrl} ({(int)response.StatusCode}).");
                next = new Uri(next, response.Headers.Location);
            }
            throw new TaskCanceledException("Too many redirects.");
        }
    }
}
