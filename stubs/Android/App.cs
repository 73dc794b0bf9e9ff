// Stand-in for Android.App of Mono.Android: activities with the lifecycle methods a host calls
// through Instrumentation, a content view inflated from the layout and looked up by id, results
// and permission requests that are recorded (a result reaches the launcher that asked for it);
// shown dialogs and posted notifications are kept for a host to show, a notification's pending
// intent starts its activity when sent.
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
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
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

    public class Application : Context
    {
        public Application() => Context = this;
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : this() { }

        public virtual void OnCreate() { }

        public static Context Context { get; private set; }
    }

    // The host's side of the lifecycle: a program playing Android calls these to run an application
    // and its activities, hands a finished activity's result to the activity that asked for it.
    public class Instrumentation : Java.Lang.Object
    {
        public virtual void CallApplicationOnCreate(Application app) => app.OnCreate();
        public virtual void CallActivityOnCreate(Activity activity, Bundle? icicle) => activity.PerformCreate(icicle);
        public virtual void CallActivityOnNewIntent(Activity activity, Intent intent) => activity.PerformNewIntent(intent);
        public virtual void CallActivityOnStart(Activity activity) => activity.PerformStart();
        public virtual void CallActivityOnResume(Activity activity) => activity.PerformResume();
        public virtual void CallActivityOnPause(Activity activity) => activity.PerformPause();
        public virtual void CallActivityOnStop(Activity activity) => activity.PerformStop();
        public virtual void CallActivityOnDestroy(Activity activity) => activity.PerformDestroy();

        public virtual void CallActivityOnActivityResult(Activity caller, int requestCode, [GeneratedEnum] Result resultCode, Intent data) =>
            caller.DispatchActivityResult(requestCode, resultCode, data);

        // What the activity set with SetResult (Canceled and no data when it set nothing).
        public (Result ResultCode, Intent Data) GetResult(Activity activity) => (activity.ResultCode, activity.ResultData);

        // The request code the intent was started for with StartActivityForResult, -1 for StartActivity.
        public int GetRequestCode(Intent intent) => intent.RequestCode;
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
        internal Result ResultCode { get; private set; } = Result.Canceled;
        internal Intent ResultData { get; private set; }
        private readonly Dictionary<int, Action<Result, Intent>> resultCallbacks = new();
        private int nextRequestCode = 0x10000;

        protected virtual void OnCreate(Bundle? savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPostResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        /// <summary>
        /// IsDestroyed is set here in OnDestroy, so an override that skips the base call leaves it
        /// false; on Android the framework marks the activity destroyed whatever the override does.
        /// </summary>
        protected virtual void OnDestroy() => IsDestroyed = true;
        protected virtual void OnNewIntent(Intent? intent) { }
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

        // The thread the activity was made on is its UI thread: work from another thread is posted to it.
        private readonly SynchronizationContext uiThread = SynchronizationContext.Current;

        public void RunOnUiThread(Action action)
        {
            if (uiThread == null || SynchronizationContext.Current == uiThread)
                action();
            else
                uiThread.Post(_ => action(), null);
        }
        /// <summary>
        /// Finish only sets IsFinishing; unlike Android, no pause, stop or destroy follows and no
        /// result is delivered until the host drives them through Instrumentation.
        /// </summary>
        public virtual void Finish() => IsFinishing = true;
        public bool MoveTaskToBack(bool nonRoot) => true;
        public virtual void InvalidateOptionsMenu() { }

        public void SetResult([GeneratedEnum] Result resultCode) => SetResult(resultCode, null);

        public void SetResult([GeneratedEnum] Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            intent.RequestCode = requestCode;
            StartActivity(intent);
        }

        internal void PerformCreate(Bundle? savedInstanceState) => OnCreate(savedInstanceState);
        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
        internal void PerformStart() => OnStart();
        // As on Android, fragments resume in onPostResume, after the activity's onResume has returned.
        internal void PerformResume() { OnResume(); OnPostResume(); }
        internal void PerformPause() => OnPause();
        internal void PerformStop() => OnStop();
        internal void PerformDestroy() => OnDestroy();

        // A result launcher's callback, reached by the request code it started its intent with.
        internal int AddResultCallback(Action<Result, Intent> callback)
        {
            resultCallbacks[nextRequestCode] = callback;
            return nextRequestCode++;
        }

        internal void DispatchActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (resultCallbacks.Remove(requestCode, out var callback))
                callback(resultCode, data);
            else
                OnActivityResult(requestCode, resultCode, data);
        }
        /// <summary>
        /// Always null with no action mode started, whereas Android starts one and returns it
        /// unless the callback declines.
        /// </summary>
        public ActionMode StartActionMode(ActionMode.ICallback callback) => null;

        /// <summary>
        /// Does nothing here: no prompt is shown and OnRequestPermissionsResult is never called,
        /// whereas on Android the system later delivers the outcome through that method.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) { }
        /// <summary>
        /// A fixed false, where Android may answer true after an earlier denial.
        /// </summary>
        public bool ShouldShowRequestPermissionRationale(string permission) => false;
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        private static readonly List<Dialog> showing = new();

        public Dialog(Context context) => Window = new Window(context);

        // The dialogs on screen, oldest first: what a host shows above its activity.
        public static IReadOnlyList<Dialog> Showing => showing.ToList();

        public Window Window { get; }
        public bool IsShowing => showing.Contains(this);

        public virtual void Show()
        {
            if (!showing.Contains(this))
                showing.Add(this);
        }

        // What hears the dialog close, however it is closed: its fragment, on Android its dismiss listener.
        internal Action Dismissed;

        public virtual void Dismiss()
        {
            if (showing.Remove(this))
                Dismissed?.Invoke();
        }

        /// <summary>
        /// Each call adds the view after those already there; Android's SetContentView replaces the
        /// content instead, and AddButtons relies on this adding.
        /// </summary>
        public void SetContentView(View view) => ((ViewGroup)Window.DecorView).AddView(view);
        public bool RequestWindowFeature(int featureId) => true;
        public void SetCanceledOnTouchOutside(bool cancel) { }
    }

    public class DatePickerDialog : Dialog
    {
        private readonly IOnDateSetListener listener;

        private readonly TextView shown;

        // The picked date shows as text over OK and Cancel; OK hands it to the listener.
        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base(context)
        {
            this.listener = listener;
            DatePicker = new DatePicker(context);
            SetContentView(shown = new TextView(context));
            AddButtons(this, context, () => listener?.OnDateSet(DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth));
            UpdateDate(year, month, dayOfMonth);
        }

        public DatePicker DatePicker { get; }

        public void UpdateDate(int year, int month, int dayOfMonth)
        {
            DatePicker.UpdateDate(year, month, dayOfMonth);
            shown.Text = new DateTime(year, month + 1, dayOfMonth).ToString("yyyy-MM-dd");
        }

        internal static void AddButtons(Dialog dialog, Context context, Action ok)
        {
            var okButton = new Button(context) { Text = "OK" };
            okButton.Click += (sender, e) => { ok(); dialog.Dismiss(); };
            var cancelButton = new Button(context) { Text = "Cancel" };
            cancelButton.Click += (sender, e) => dialog.Dismiss();
            dialog.SetContentView(okButton);
            dialog.SetContentView(cancelButton);
        }

        public interface IOnDateSetListener : IJavaObject, IJavaPeerable
        {
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }
    }

    public class TimePickerDialog : Dialog
    {
        private readonly IOnTimeSetListener listener;

        private readonly TimePicker picker;
        private readonly TextView shown;

        // As the date picker: the picked time over OK and Cancel.
        public TimePickerDialog(Context context, IOnTimeSetListener listener, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            this.listener = listener;
            picker = new TimePicker(context);
            SetContentView(shown = new TextView(context));
            DatePickerDialog.AddButtons(this, context, () => listener?.OnTimeSet(picker, picker.Hour, picker.Minute));
            UpdateTime(hourOfDay, minute);
        }

        public void UpdateTime(int hourOfDay, int minuteOfHour)
        {
            picker.Hour = hourOfDay;
            picker.Minute = minuteOfHour;
            shown.Text = $"{hourOfDay:00}:{minuteOfHour:00}";
        }

        public interface IOnTimeSetListener : IJavaObject, IJavaPeerable
        {
            void OnTimeSet(TimePicker view, int hourOfDay, int minute);
        }
    }

    public class Notification : Java.Lang.Object
    {
        public const string ExtraTitle = "android.title";
        public const string ExtraText = "android.text";

        public Bundle Extras { get; } = new Bundle();
        public string ChannelId { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }
    }

    public class StatusBarNotification : Java.Lang.Object
    {
        internal StatusBarNotification(int id, Notification notification)
        {
            Id = id;
            Notification = notification;
        }

        public int Id { get; }
        public Notification Notification { get; }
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
    }

    public class NotificationManager : Java.Lang.Object
    {
        private static readonly Dictionary<int, Notification> notifications = new();

        /// <summary>
        /// Channels are not kept here, and Notify does not check ChannelId, unlike Android, which
        /// needs a created channel before a notification is shown.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel) { }

        /// <summary>
        /// A fixed true, where Android reports the user's setting.
        /// </summary>
        public bool AreNotificationsEnabled() => true;
        public void Notify(int id, Notification notification) => notifications[id] = notification;
        public void Cancel(int id) => notifications.Remove(id);
        public StatusBarNotification[] GetActiveNotifications() => notifications.Select(n => new StatusBarNotification(n.Key, n.Value)).ToArray();
    }

    public class PendingIntent : Java.Lang.Object
    {
        private readonly Context context;
        private readonly Intent intent;

        private PendingIntent(Context context, Intent intent)
        {
            this.context = context;
            this.intent = intent;
        }

        // Starts the activity as its creator would have.
        public void Send() => context.StartActivity(intent);

        /// <summary>
        /// The request code and flags are ignored, so each call gives a new PendingIntent; on
        /// Android they match an existing one, and UpdateCurrent replaces its extras.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent(context, intent);
    }
}
