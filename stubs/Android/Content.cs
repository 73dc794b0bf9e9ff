// Stand-in for Android.Content, Android.Content.Res and Android.Content.PM of Mono.Android. A
// context records the intents it is asked to start (and the request code of one started for a
// result) and the broadcasts it sends, and hands broadcasts to the receivers registered for their
// action. Resources reads the app's resource table: the designer constants and the XML resources
// of each assembly registered with Resources.RegisterPackage (the generated designer does it).
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Java.Interop;
using Java.Util;
using LocaleList = Android.OS.LocaleList;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags { ClearTop = 67108864, NewTask = 268435456, NoHistory = 1073741824, SingleTop = 536870912 }
    public enum FileCreationMode { Private = 0 }
    public enum ReceiverFlags { NotExported = 4 }
    public enum DialogButtonType { Positive = -1 }

    public class Context : Java.Lang.Object
    {
        public const string AccessibilityService = "accessibility";
        public const string ClipboardService = "clipboard";
        public const string NotificationService = "notification";

        private readonly Dictionary<IntentFilter, BroadcastReceiver> receivers = new();

        public List<Intent> StartedActivities { get; } = new();
        public virtual Resources Resources { get; set; } = new Resources();
        public virtual Resources.Theme Theme => Resources.NewTheme();
        public virtual string PackageName => Microsoft.Maui.ApplicationModel.AppInfo.PackageName;

        public string GetString(int resId) => Resources.GetString(resId);

        /// <summary>
        /// The intent is only recorded and nothing is launched; Android starts the matching
        /// activity or throws ActivityNotFoundException when there is none.
        /// </summary>
        public virtual void StartActivity(Intent intent) => StartedActivities.Add(intent);

        /// <summary>
        /// Only these three names give a service here; Android returns services for many other
        /// names as well.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name) => name switch
        {
            AccessibilityService => new Android.Views.Accessibility.AccessibilityManager(),
            ClipboardService => new ClipboardManager(),
            NotificationService => new NotificationManager(),
            _ => null,
        };

        /// <summary>
        /// Always null here, whereas Android returns the named preferences, creating them if
        /// needed.
        /// </summary>
        public virtual ISharedPreferences GetSharedPreferences(string name, [GeneratedEnum] FileCreationMode mode) => null;

        public virtual Context CreateConfigurationContext(Configuration overrideConfiguration) => new Context { Resources = new Resources(overrideConfiguration) };

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            // One receiver per filter object, and matching uses only the filter's single action;
            // Android also matches categories and data.
            receivers[filter] = receiver;
            return null;
        }

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter, [GeneratedEnum] ReceiverFlags flags) => RegisterReceiver(receiver, filter);

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            foreach (var pair in receivers.Where(p => p.Value == receiver).ToList())
                receivers.Remove(pair.Key);
        }

        /// <summary>
        /// Receivers run synchronously inside this call, unlike Android, where SendBroadcast
        /// returns at once and receivers run later on the main thread.
        /// </summary>
        public virtual void SendBroadcast(Intent intent)
        {
            foreach (var pair in receivers.Where(p => p.Key.Action == intent.Action).ToList())
                pair.Value.OnReceive(this, intent);
        }
    }

    public interface ISharedPreferences : IJavaObject, IJavaPeerable
    {
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : IJavaObject, IJavaPeerable
    {
        ISharedPreferencesEditor Clear();
        bool Commit();
    }

    public interface IDialogInterface : IJavaObject, IJavaPeerable
    {
    }

    public interface IDialogInterfaceOnClickListener : IJavaObject, IJavaPeerable
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) => Which = which;

        public int Which { get; }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";

        public Intent() { }
        public Intent(string action) => Action = action;
        public Intent(string action, Android.Net.Uri uri) : this(action) => data = uri;
        public Intent(Context packageContext, Type type) => Component = type;

        private readonly Android.Net.Uri data;
        private ActivityFlags flags;
        private string package;

        public Type Component { get; }
        public Bundle Extras { get; private set; }
        internal string Action { get; }
        internal int RequestCode { get; set; } = -1;

        public ActivityFlags Flags => flags;

        public Intent AddFlags([GeneratedEnum] ActivityFlags flags)
        {
            this.flags |= flags;
            return this;
        }

        public Intent SetFlags([GeneratedEnum] ActivityFlags flags)
        {
            this.flags = flags;
            return this;
        }

        public Intent SetPackage(string packageName)
        {
            package = packageName;
            return this;
        }

        public bool HasExtra(string name) => Extras?.ContainsKey(name) ?? false;
        public Intent PutExtra(string name, string value) => Put(b => b.PutString(name, value));
        public Intent PutExtra(string name, int value) => Put(b => b.PutInt(name, value));
        public Intent PutExtra(string name, long value) => Put(b => b.PutLong(name, value));
        public Intent PutExtra(string name, bool value) => Put(b => b.PutBoolean(name, value));
        public Intent PutExtra(string name, int[] value) => Put(b => b.PutIntArray(name, value));
        public Intent PutExtras(Bundle extras) => Put(b => b.PutAll(extras));
        public Intent PutStringArrayListExtra(string name, IList<string> value) => Put(b => b.PutStringArrayList(name, value));
        public string GetStringExtra(string name) => Extras?.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => Extras?.GetInt(name, defaultValue) ?? defaultValue;
        public long GetLongExtra(string name, long defaultValue) => Extras?.GetLong(name, defaultValue) ?? defaultValue;
        public IList<string> GetStringArrayListExtra(string name) => Extras?.GetStringArrayList(name);

        private Intent Put(Action<Bundle> put)
        {
            put(Extras ??= new Bundle());
            return this;
        }
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action) => Action = action;

        internal string Action { get; }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context? context, Intent? intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }

    public class ActivityNotFoundException : Java.Lang.Exception
    {
    }

    public class ClipData : Java.Lang.Object
    {
        private ClipData(string label, string text)
        {
            Label = label;
            Text = text;
        }

        internal string Label { get; }
        internal string Text { get; }

        public static ClipData NewPlainText(string label, string text) => new ClipData(label, text);
    }

    public class ClipboardManager : Java.Lang.Object
    {
        public ClipData PrimaryClip { get; set; }
    }
}

namespace Android.Content.Res
{
    public enum Orientation { Portrait = 1, Landscape = 2 }

    [Flags]
    public enum ScreenLayout { SizeSmall = 1, SizeNormal = 2, SizeLarge = 3, SizeXlarge = 4, SizeMask = 15 }

    [Flags]
    public enum UiMode { NightNo = 16, NightYes = 32, NightMask = 48 }

    public class Configuration : Java.Lang.Object
    {
        public Configuration() { }
        public Configuration(Configuration o)
        {
            FontScale = o.FontScale;
            Locale = o.Locale;
            Orientation = o.Orientation;
            ScreenLayout = o.ScreenLayout;
            UiMode = o.UiMode;
        }

        public float FontScale { get; set; } = 1;
        public Locale Locale { get; set; } = Locale.Default;
        public LocaleList Locales => new LocaleList(Locale);
        public Orientation Orientation { get; set; } = Orientation.Portrait;
        public ScreenLayout ScreenLayout { get; set; } = ScreenLayout.SizeNormal;
        public UiMode UiMode { get; set; } = UiMode.NightNo;

        public void SetLocale(Locale loc) => Locale = loc;
    }

    public class ColorStateList : Java.Lang.Object
    {
        private ColorStateList(int color) => DefaultColor = color;

        public int DefaultColor { get; }

        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(color.ToArgb());
    }

    public class Resources : Java.Lang.Object
    {
        public Resources() { }
        public Resources(Configuration configuration) => Configuration = configuration;

        public Configuration Configuration { get; private set; } = new Configuration();
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        private static readonly List<Assembly> packages = new();
        private static readonly Dictionary<int, (string Type, string Name, Assembly Package)> entries = new();
        private static readonly Dictionary<string, int> identifiers = new();
        private static readonly Dictionary<string, string> strings = new();

        internal static IReadOnlyList<Assembly> Packages => packages;

        // Adds an assembly's designer constants (_Microsoft.Android.Resource.Designer.ResourceConstant)
        // and its embedded values/*.xml strings to the resource table.
        public static void RegisterPackage(Assembly assembly)
        {
            lock (packages)
            {
                if (packages.Contains(assembly))
                    return;
                packages.Add(assembly);
                foreach (var kind in assembly.GetType("_Microsoft.Android.Resource.Designer.ResourceConstant")?.GetNestedTypes() ?? Type.EmptyTypes)
                {
                    var type = kind.Name switch { "Animation" => "anim", "Attribute" => "attr", "Boolean" => "bool", "Dimension" => "dimen", var n => n.ToLowerInvariant() };
                    foreach (var field in kind.GetFields().Where(f => f.IsLiteral && f.FieldType == typeof(int)))
                    {
                        entries[(int)field.GetRawConstantValue()] = (type, field.Name, assembly);
                        identifiers[type + "/" + field.Name] = (int)field.GetRawConstantValue();
                    }
                }
                foreach (var name in assembly.GetManifestResourceNames().Where(n => n.StartsWith("res/values/")))
                {
                    using var stream = assembly.GetManifestResourceStream(name);
                    foreach (var element in XDocument.Load(stream).Root.Elements("string"))
                        strings[((string)element.Attribute("name")).Replace('.', '_')] = Unescape(element.Value);
                }
            }
        }

        // "@+id/name", "@string/name", "@android:id/text1" -> the resource id, 0 when there is none.
        internal static int Identifier(string reference)
        {
            var match = Regex.Match(reference ?? string.Empty, @"^@\+?(?:(\w+):)?(\w+)/(.+)$");
            return match.Success ? Identifier(match.Groups[3].Value, match.Groups[2].Value, match.Groups[1].Value) : 0;
        }

        private static int Identifier(string name, string type, string package) => package == "android"
            ? typeof(Android.Resource).GetNestedType(type, BindingFlags.Public | BindingFlags.IgnoreCase)?.GetFields()
                .FirstOrDefault(f => f.Name.Equals(name.Replace("_", string.Empty), StringComparison.OrdinalIgnoreCase))?.GetRawConstantValue() as int? ?? 0
            : identifiers.GetValueOrDefault(type + "/" + name.Replace('.', '_'));

        // The root element of an XML resource (layout, menu) shipped in its package, or null.
        internal static XElement Xml(int id)
        {
            if (!entries.TryGetValue(id, out var entry))
                return null;
            using var stream = entry.Package.GetManifestResourceStream($"res/{entry.Type}/{entry.Name}.xml");
            return stream == null ? null : XDocument.Load(stream).Root;
        }

        // Android's string rules: quotes keep the spaces, otherwise runs of white space become one; backslash escapes.
        private static string Unescape(string value)
        {
            value = value.Length > 1 && value[0] == '"' && value[^1] == '"' ? value[1..^1] : Regex.Replace(value, @"\s+", " ").Trim();
            return Regex.Replace(value, @"\\(u[0-9a-fA-F]{4}|.)", m => m.Groups[1].Value switch
            {
                "n" => "\n",
                "t" => "\t",
                var c when c.Length == 5 => ((char)Convert.ToInt32(c[1..], 16)).ToString(),
                var c => c,
            });
        }

        internal string GetString(int id)
        {
            var value = entries.TryGetValue(id, out var entry) && entry.Type == "string" ? strings.GetValueOrDefault(entry.Name) : null;
            // An id that is not a known string gives an empty string, whereas Android throws
            // Resources.NotFoundException.
            return value?.StartsWith("@string/") == true ? GetString(Identifier(value)) : value ?? string.Empty;
        }

        public static Resources System { get; } = new Resources();

        public string GetText(int id) => GetString(id);
        /// <summary>
        /// An unknown id gives null, whereas Android throws Resources.NotFoundException.
        /// </summary>
        public string GetResourceEntryName(int resid) => entries.TryGetValue(resid, out var entry) ? entry.Name : null;
        /// <summary>
        /// A fixed 0, where Android returns the color resource's value or throws for an unknown id.
        /// </summary>
        public int GetColor(int id, Theme theme) => 0;
        public int GetIdentifier(string name, string defType, string defPackage) => Identifier(name, defType, defPackage);
        internal Theme NewTheme() => new Theme();

        public void UpdateConfiguration(Configuration config, DisplayMetrics metrics) => Configuration = config;

        public class Theme : Java.Lang.Object
        {
            /// <summary>
            /// A fixed false, so no theme attribute resolves here, unlike Android, which fills
            /// outValue from the theme.
            /// </summary>
            public bool ResolveAttribute(int resid, TypedValue outValue, bool resolveRefs) => false;
            public TypedArray ObtainStyledAttributes(int[] attrs) => new TypedArray();
        }
    }

    public class TypedArray : Java.Lang.Object
    {
        /// <summary>
        /// Always the default value, since no styled attributes are read here, unlike Android,
        /// which returns the attribute's dimension in pixels.
        /// </summary>
        public int GetDimensionPixelSize(int index, int defValue) => defValue;
        public void Recycle() { }
    }
}

namespace Android.Content.PM
{
    public enum Permission { Granted = 0 }
}
