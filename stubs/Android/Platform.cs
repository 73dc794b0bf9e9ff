// Stand-in for the smaller Android areas the app touches (Android.Net, Android.Media,
// Android.Webkit, Android.Manifest, the framework's Android.Resource ids) and for the Android-only
// members of MAUI Essentials (Microsoft.Maui.ApplicationModel.Platform); the rest of Essentials
// is in stubs/Essentials.
using Android.App;
using Android.Content;
using Android.Graphics;

namespace Android
{
    /// <summary>
    /// Supplies fixed framework constants and small holders: Uri keeps the string it parsed,
    /// WebView records loaded data and named script objects without running any script, and
    /// Platform keeps the context and activity passed to Init and OnResume.
    /// </summary>
    public class Manifest : Java.Lang.Object
    {
        public class Permission : Java.Lang.Object
        {
            public const string Camera = "android.permission.CAMERA";
            public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
        }
    }

    public class Resource
    {
        public class Color
        {
            public const int Transparent = 17170445;
        }

        public class Id
        {
            public const int Content = 16908290;
            public const int Home = 16908332;
            public const int Text1 = 16908308;
        }

        public class Layout
        {
            public const int SimpleDropDownItem1Line = 17367050;
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string uriString;

        private Uri(string uriString) => this.uriString = uriString;

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => uriString;
    }
}

namespace Android.Media
{
    public enum RingtoneType { Notification = 2 }

    public class RingtoneManager : Java.Lang.Object
    {
        public static Android.Net.Uri GetDefaultUri([Android.Runtime.GeneratedEnum] RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/notification_sound");
    }
}

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebView : Android.Widget.FrameLayout
    {
        private readonly Dictionary<string, Java.Lang.Object> interfaces = new();
        private string data;

        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();

        public void AddJavascriptInterface(Java.Lang.Object @object, string name) => interfaces[name] = @object;
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) => this.data = data;

        /// <summary>The page last loaded and the objects its script may call, for a host to show and use.</summary>
        public string Data => data;
        public Java.Lang.Object JavascriptInterface(string name) => interfaces.GetValueOrDefault(name);
    }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportAttribute : Attribute
    {
    }

    public static class JavaObjectExtensions
    {
        public static TResult JavaCast<TResult>(this Android.Runtime.IJavaObject instance) where TResult : class, Android.Runtime.IJavaObject => instance as TResult;
    }
}

namespace Microsoft.Maui.ApplicationModel
{
    public static class Platform
    {
        public static Context AppContext { get; private set; }
        public static Activity CurrentActivity { get; set; }

        public static void Init(Application application) => AppContext = application;

        public static bool OnResume(Activity activity = null)
        {
            if (activity != null)
                CurrentActivity = activity;
            return false;
        }
    }
}
