// Stand-in for Android.App of Mono.Android: activities with the lifecycle methods a host calls,
// a content view that is looked up by id, results and permission requests that are recorded;
// dialogs and notifications are never shown.
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }

    [Flags]
    public enum PendingIntentFlags { UpdateCurrent = 134217728, Immutable = 67108864 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
    }

    public class Application : Context
    {
        public Application() => Context = this;

        public virtual void OnCreate() { }

        public static Context Context { get; private set; }
    }

    public class Activity : Context
    {
        private View contentView;

        public Activity() => Window = new Window(this);

        public Intent Intent { get; set; }
        public Window Window { get; }
        public virtual LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        public View CurrentFocus { get; set; }
        public string LocalClassName => GetType().Name;
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed { get; private set; }
        private Result resultCode = Result.Canceled;
        private Intent resultData;

        protected virtual void OnCreate(Bundle? savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnDestroy() => IsDestroyed = true;
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent? data) { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

        public virtual void SetContentView(int layoutResID)
        {
            contentView = LayoutInflater.Inflate(layoutResID, null);
            ((ViewGroup)Window.DecorView).AddView(contentView);
        }

        public View FindViewById(int id) => Window.DecorView.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);

        public void RunOnUiThread(Action action) => action();
        public virtual void Finish() => IsFinishing = true;
        public bool MoveTaskToBack(bool nonRoot) => true;
        public virtual void InvalidateOptionsMenu() { }

        public void SetResult([GeneratedEnum] Result resultCode) => SetResult(resultCode, null);

        public void SetResult([GeneratedEnum] Result resultCode, Intent data)
        {
            this.resultCode = resultCode;
            resultData = data;
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode) => StartActivity(intent);
        public ActionMode StartActionMode(ActionMode.ICallback callback) => null;

        public void RequestPermissions(string[] permissions, int requestCode) { }
        public bool ShouldShowRequestPermissionRationale(string permission) => false;
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context) { }
        public virtual void Show() { }
        public virtual void Dismiss() { }
        public bool RequestWindowFeature(int featureId) => true;
        public void SetCanceledOnTouchOutside(bool cancel) { }
    }

    public class DatePickerDialog : Dialog
    {
        private readonly IOnDateSetListener listener;

        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base(context)
        {
            this.listener = listener;
            DatePicker = new DatePicker(context);
        }

        public DatePicker DatePicker { get; }

        public interface IOnDateSetListener : IJavaObject, IJavaPeerable
        {
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }
    }

    public class TimePickerDialog : Dialog
    {
        private readonly IOnTimeSetListener listener;

        public TimePickerDialog(Context context, IOnTimeSetListener listener, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            this.listener = listener;
        }

        public interface IOnTimeSetListener : IJavaObject, IJavaPeerable
        {
            void OnTimeSet(TimePicker view, int hourOfDay, int minute);
        }
    }

    public class Notification : Java.Lang.Object
    {
    }

    public enum NotificationImportance { Default = 3 }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, [GeneratedEnum] NotificationImportance importance)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; }
        public string Name { get; }
        public string Description { get; set; }
    }

    public class NotificationManager : Java.Lang.Object
    {
        private readonly Dictionary<int, Notification> notifications = new();
        private static readonly Dictionary<string, NotificationChannel> channels = new();

        public void CreateNotificationChannel(NotificationChannel channel) => channels[channel.Id] = channel;
        public NotificationChannel GetNotificationChannel(string channelId) => channels.GetValueOrDefault(channelId);

        public bool AreNotificationsEnabled() => true;
        public void Notify(int id, Notification notification) => notifications[id] = notification;
    }

    public class PendingIntent : Java.Lang.Object
    {
        private PendingIntent(Intent intent) => Intent = intent;

        internal Intent Intent { get; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent(intent);
    }
}
