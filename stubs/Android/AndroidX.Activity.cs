// Stand-in for AndroidX Activity and Lifecycle (AndroidX.Activity, AndroidX.Activity.Result,
// AndroidX.Lifecycle): the activity's lifecycle state follows the lifecycle methods it runs; a
// result launcher starts the intent for a result on its activity and hands the callback what the
// host reports for that request code (Instrumentation.CallActivityOnActivityResult).
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using AndroidX.Activity.Result;
using AndroidX.Lifecycle;
using LifecycleState = AndroidX.Lifecycle.Lifecycle.State;

namespace AndroidX.Activity
{
    /// <summary>
    /// Each lifecycle method sets the registry's state. Menu providers take part once their owners
    /// reach the given state. Back goes to the newest enabled callback whose owner is started, or
    /// else to the activity's own back handling. Result launchers start intents through the
    /// activity's result callbacks.
    /// </summary>
    public class ComponentActivity : Android.App.Activity, ILifecycleOwner, Core.View.IMenuHost
    {
        private readonly LifecycleRegistry lifecycle;
        private readonly List<(Core.View.IMenuProvider Provider, ILifecycleOwner Owner, LifecycleState State)> menuProviders = new();

        public ComponentActivity()
        {
            lifecycle = new LifecycleRegistry(this);
            OnBackPressedDispatcher = new OnBackPressedDispatcher(base.OnBackPressed);
        }

        public Lifecycle.Lifecycle Lifecycle => lifecycle;
        public OnBackPressedDispatcher OnBackPressedDispatcher { get; }

        protected override void OnCreate(Bundle? savedInstanceState) => lifecycle.Current = LifecycleState.Created;
        protected override void OnStart() => lifecycle.Current = LifecycleState.Started;
        protected override void OnResume() => lifecycle.Current = LifecycleState.Resumed;
        protected override void OnPause() => lifecycle.Current = LifecycleState.Started;
        protected override void OnStop() => lifecycle.Current = LifecycleState.Created;

        protected override void OnDestroy()
        {
            lifecycle.Current = LifecycleState.Destroyed;
            base.OnDestroy();
        }

        public override void OnBackPressed() => OnBackPressedDispatcher.OnBackPressed();

        // A provider takes part while its owner is at least in the given state; added again, it is kept once.
        public void AddMenuProvider(Core.View.IMenuProvider provider, ILifecycleOwner owner, Lifecycle.Lifecycle.State state)
        {
            menuProviders.RemoveAll(p => p.Provider == provider);
            menuProviders.Add((provider, owner, state));
        }

        private List<Core.View.IMenuProvider> MenuProviders() =>
            menuProviders.Where(p => p.Owner?.Lifecycle.CurrentState.IsAtLeast(p.State) ?? true).Select(p => p.Provider).ToList();

        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            foreach (var provider in MenuProviders())
                provider.OnCreateMenu(menu, MenuInflater);
            return true;
        }

        public override bool OnPrepareOptionsMenu(Android.Views.IMenu menu)
        {
            foreach (var provider in MenuProviders())
                provider.OnPrepareMenu(menu);
            return true;
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item) => MenuProviders().Any(p => p.OnMenuItemSelected(item));

        public virtual void InvalidateMenu() => InvalidateOptionsMenu();
    }

    public abstract class OnBackPressedCallback : Java.Lang.Object
    {
        protected OnBackPressedCallback(bool enabled) => Enabled = enabled;

        public virtual bool Enabled { get; set; }

        public abstract void HandleOnBackPressed();
    }

    public class OnBackPressedDispatcher : Java.Lang.Object
    {
        private readonly Action fallback;
        private readonly List<(ILifecycleOwner Owner, OnBackPressedCallback Callback)> callbacks = new();

        internal OnBackPressedDispatcher(Action fallback) => this.fallback = fallback;

        /// <summary>
        /// The owner is only stored: Android also drops the callback once its owner is destroyed,
        /// while here it stays listed and is skipped because that owner is no longer started.
        /// </summary>
        public void AddCallback(ILifecycleOwner owner, OnBackPressedCallback onBackPressedCallback) => callbacks.Add((owner, onBackPressedCallback));

        // The latest enabled callback whose owner is started handles back, as on Android.
        public void OnBackPressed()
        {
            var callback = callbacks.LastOrDefault(c => c.Callback.Enabled && (c.Owner?.Lifecycle.CurrentState.IsAtLeast(LifecycleState.Started) ?? true)).Callback;
            if (callback != null)
                callback.HandleOnBackPressed();
            else
                fallback();
        }
    }
}

namespace AndroidX.Activity.Result
{
    public interface IActivityResultCallback : IJavaObject, IJavaPeerable
    {
        void OnActivityResult(Java.Lang.Object result);
    }

    public class ActivityResult : Java.Lang.Object
    {
        public ActivityResult(int resultCode, Intent data)
        {
            ResultCode = resultCode;
            Data = data;
        }

        public int ResultCode { get; }
        public Intent Data { get; }
    }

    public class ActivityResultLauncher : Java.Lang.Object
    {
        private readonly Func<Context> context;
        private readonly IActivityResultCallback callback;

        internal ActivityResultLauncher(Func<Context> context, IActivityResultCallback callback)
        {
            this.context = context;
            this.callback = callback;
        }

        public void Launch(Java.Lang.Object input)
        {
            // When the context is not an activity, the intent is only started and the callback
            // never runs, whereas Android delivers a result to the registered callback.
            if (context() is Android.App.Activity activity)
                activity.StartActivityForResult((Intent)input, activity.AddResultCallback((code, data) => callback.OnActivityResult(new ActivityResult((int)code, data))));
            else
                context().StartActivity((Intent)input);
        }
    }
}

namespace AndroidX.Activity.Result.Contract
{
    public abstract class ActivityResultContract : Java.Lang.Object
    {
    }

    public class ActivityResultContracts : Java.Lang.Object
    {
        public class StartActivityForResult : ActivityResultContract
        {
        }
    }
}

namespace AndroidX.Lifecycle
{
    public interface ILifecycleOwner : IJavaObject, IJavaPeerable
    {
        Lifecycle Lifecycle { get; }
    }

    public abstract class Lifecycle : Java.Lang.Object
    {
        public abstract State CurrentState { get; }

        public class State : Java.Lang.Object
        {
            private readonly int order;

            private State(int order) => this.order = order;

            internal static State Destroyed { get; } = new State(0);
            internal static State Initialized { get; } = new State(1);
            internal static State Created { get; } = new State(2);
            internal static State Started { get; } = new State(3);
            public static State Resumed { get; } = new State(4);

            internal bool IsAtLeast(State state) => order >= state.order;
        }
    }

    internal class LifecycleRegistry : Lifecycle
    {
        /// <summary>
        /// The owner is ignored and no observers are told of changes; setting Current only changes
        /// what CurrentState reports.
        /// </summary>
        internal LifecycleRegistry(ILifecycleOwner provider) { }

        public override State CurrentState => Current;

        internal State Current { get; set; } = State.Initialized;
    }
}
