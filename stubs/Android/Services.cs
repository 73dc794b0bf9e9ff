// Stand-in for the push-messaging, survey, barcode and feature-tip libraries the app uses
// (Firebase messaging with Android.Gms tasks, Wootric, ZXing.Net.Mobile, TapTargetView): calls are
// kept or do nothing; a token request and a scan complete with no result; no survey or tip is shown.
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace Android.App
{
    public abstract class Service : Context
    {
    }
}

namespace Android.Gms.Tasks
{
    public abstract class Task : Java.Lang.Object
    {
    }

    internal class CompletedTask : Task
    {
    }
}

namespace Android.Gms.Extensions
{
    public static class TasksExtensions
    {
        public static System.Runtime.CompilerServices.TaskAwaiter<Java.Lang.Object> GetAwaiter(this Android.Gms.Tasks.Task task) =>
            System.Threading.Tasks.Task.FromResult<Java.Lang.Object>(null).GetAwaiter();
    }
}

namespace Firebase.Messaging
{
    public class FirebaseMessaging : Java.Lang.Object
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        public Android.Gms.Tasks.Task GetToken() => new Android.Gms.Tasks.CompletedTask();
    }

    public class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message) { }
        public virtual void OnNewToken(string token) { }
    }

    public class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(IDictionary<string, string> data) => Data = data;

        public IDictionary<string, string> Data { get; }
    }
}

namespace Com.Wootric.Androidsdk
{
    public class Wootric : Java.Lang.Object
    {
        private Wootric() { }

        public static Wootric Init(Activity activity, string accountToken) => new Wootric();

        public void SetEndUserCreatedAt(long createdAt) { }
        public void SetEndUserEmail(string email) { }
        public void SetLanguageCode(string languageCode) { }
        public void SetProperties(IDictionary<string, string> properties) { }
        public void Survey() { }
    }
}

namespace ZXing
{
    public class Result
    {
        public string Text { get; }
    }
}

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        public Task<Result> Scan() => Task.FromResult<Result>(null);
    }
}

namespace GetKeepSafe.TapTargetViewLib
{
    public class TapTarget : Java.Lang.Object
    {
        private int id;

        protected TapTarget() { }

        public static TapTarget ForView(View view, string title, string description) => new TapTarget();
        public static TapTarget ForToolbarMenuItem(AndroidX.AppCompat.Widget.Toolbar toolbar, int menuItemId, string title, string description) => new TapTarget();
        public static TapTarget ForBounds(Rect bounds, string title, string description) => new TapTarget();

        public int Id() => id;

        public TapTarget Id(int id)
        {
            this.id = id;
            return this;
        }

        /// <summary>
        /// Styling calls keep nothing and return the same target; TapTargetView stores each setting
        /// to draw the tip.
        /// </summary>
        public TapTarget OuterCircleColor(int color) => this;
        public TapTarget OuterCircleAlpha(float alpha) => this;
        public TapTarget DimColor(int color) => this;
        public TapTarget TextColor(int color) => this;
        public TapTarget TitleTextColor(int color) => this;
        public TapTarget TitleTextSize(int sp) => this;
        public TapTarget DescriptionTextColor(int color) => this;
        public TapTarget DescriptionTextSize(int sp) => this;
        public TapTarget DescriptionTextAlpha(float alpha) => this;
        public TapTarget DrawShadow(bool draw) => this;
        public TapTarget TintTarget(bool tint) => this;
        public TapTarget TransparentTarget(bool transparent) => this;
        public TapTarget TargetRadius(int radius) => this;
        public TapTarget Icon(Drawable icon, bool hasSetBounds) => this;
    }

    public class TapTargetSequence : Java.Lang.Object
    {
        private readonly List<TapTarget> targets = new();
        private IListener listener;

        public TapTargetSequence(Activity activity) { }

        public TapTargetSequence Targets(params TapTarget[] targets)
        {
            this.targets.AddRange(targets);
            return this;
        }

        public TapTargetSequence Listener(IListener listener)
        {
            this.listener = listener;
            return this;
        }

        /// <summary>
        /// Start never calls the listener, so OnSequenceStep, OnSequenceFinish and
        /// OnSequenceCanceled never run; the library shows each target and reports every step to
        /// the listener.
        /// </summary>
        public void Start() { }
        public bool Cancel() => false;

        public interface IListener : IJavaObject, IJavaPeerable
        {
            void OnSequenceFinish();
            void OnSequenceStep(TapTarget lastTarget, bool targetClicked);
            void OnSequenceCanceled(TapTarget lastTarget);
        }
    }
}
