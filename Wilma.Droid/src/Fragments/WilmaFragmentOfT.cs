/*
 * Base Android fragment that resolves a view model of type T when constructed and runs its
 * lifecycle through overridable async hooks. OnCreate, OnStart and OnResume each store the task
 * from their hook in a public property and then await it. The start hook awaits the create task,
 * and the resume hook awaits the start task, so the hooks finish in order even though the void
 * callbacks return at their first await. From resume to pause the fragment listens for
 * connectivity changes, which enable or disable registered views, and for handled errors, which
 * refresh the navigation drawer.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using Wilma.Core;
using Wilma.Core.Helpers;
using Wilma.Core.Utils;
using Wilma.Droid.Activities;
using Wilma.Droid.Fragments.Navigation;
using Wilma.Droid.Helpers;
using Wilma.Utils.Crashlytics.Analytics;
using Fragment = AndroidX.Fragment.App.Fragment;
using Android.Util;
using System.Runtime.CompilerServices;
using Google.Android.Material.AppBar;
using Log = Android.Util.Log;

namespace Wilma.Droid.Fragments
{
    public class WilmaFragment<T> : Fragment, IWilmaFragment
    {
        protected const string PARAM_COURSEID = "courseid";
        protected const string PARAM_USERID = "userid";
        protected const string PARAM_TAB = "tab";

        private WilmaActivity? _wilmaActivity;
        /// <summary>
        /// Views whose Enabled state follows network access. The list is emptied in OnDestroyView
        /// so views from a destroyed layout are not kept.
        /// </summary>
        private readonly List<View> _connectivityDependentViews = new List<View>();
        /// <summary>
        /// Cached after the first lookup by resource id and reset in OnDestroyView, so a recreated
        /// view looks the drawer up again.
        /// </summary>
        private NavigationDrawerFragment? _navigationDrawerFragment;

        /// <summary>
        /// Only assigned in OnCreate, so the error-handling helpers below depend on OnCreate having
        /// run first.
        /// </summary>
        private ErrorHandler? _errorHandler;

        protected T ViewModel { get; }

        public WilmaFragment()
        {
            // Resolved before any lifecycle callback, so every hook can use the view model.
            ViewModel = IoC.Resolve<T>();
        }

        public event EventHandler<WilmaFragmentStartedEventArgs>? OnFragmentStart;

        public Task OnStartAsync { get; private set; }

        public Task OnCreateAsync { get; private set; }

        public Task OnResumeAsync { get; private set; }

        public WilmaActivity WilmaActivity
        {
            get => _wilmaActivity;
            set => _wilmaActivity = value;
        }

        /// <summary>
        /// Because this is async void, Android sees the callback return at the await, and an
        /// exception from the hook is raised from here rather than to the caller.
        /// </summary>
        public override async void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _errorHandler = new ErrorHandler(new ErrorDialogHandler(Activity));

            // The task is stored before it is awaited so that OnStartAsyncFunc can wait on this
            // same task.
            OnCreateAsync = OnCreateAsyncFunc();
            await OnCreateAsync;
        }

        protected virtual async Task OnCreateAsyncFunc()
        {
            // A host that is not a WilmaActivity makes the cast return null, and this exception
            // then fails both the create task and any hook that awaits it.
            WilmaActivity = Activity as WilmaActivity;
            if (WilmaActivity == null)
            {
                throw new Exception("WilmaFragment can only be used within WilmaActivity");
            }

            await Task.CompletedTask;
        }

        public override async void OnStart()
        {
            base.OnStart();
            OnStartAsync = OnStartAsyncFunc();
            await OnStartAsync;
        }

        protected virtual async Task OnStartAsyncFunc()
        {
            // Waits for the create hook so that the start event fires only after subclass creation
            // has finished.
            await OnCreateAsync;
            FragmentStarted();
        }

        public void AddViewAsConnectivityDependent(View view)
        {
            // The check keeps each view in the list once, even if it is registered again.
            if (!_connectivityDependentViews.Contains(view))
            {
                _connectivityDependentViews.Add(view);
            }
        }

        public override async void OnResume()
        {
            base.OnResume();
            if (_errorHandler != null)
            {
                // Subscribed here and removed in OnPause, so the handlers are attached only while
                // the fragment is resumed.
                _errorHandler.OnErrorHandled += OnErrorHandled;
            }

            ConnectivityHelper.Instance.ConnectivityChanged += InstanceOnConnectivityChanged;

            OnResumeAsync = OnResumeAsyncFunc();
            await OnResumeAsync;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            _connectivityDependentViews.Clear();
            _navigationDrawerFragment = null;
            Log.Debug("Wilma", "OnDestroy called in base WilmaFragment");
        }

        private void InstanceOnConnectivityChanged(object? sender, ConnectivityChangedEventArgs e)
        {
            SetOnlineRequiredActionsOnConnectivityState(e.HasNetworkAccess);
        }

        public void SetOnlineRequiredActionsOnConnectivityState(bool hasNetworkAccess)
        {
            foreach (var view in _connectivityDependentViews)
            {
                // Gone views keep their state, and the null check skips missing entries. The
                // change is posted to the main thread because Android views must be changed there.
                if (view?.Visibility != ViewStates.Gone)
                {
                    Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() => { if (null != view) view.Enabled = hasNetworkAccess; });
                }
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            if (_errorHandler != null)
            {
                _errorHandler.OnErrorHandled -= OnErrorHandled;
            }

            ConnectivityHelper.Instance.ConnectivityChanged -= InstanceOnConnectivityChanged;
        }

        private void OnErrorHandled(object? sender, EventArgs e)
        {
            UpdateNavigationFragment();
        }

        /// <summary>
        /// Completes the chain create, start, resume. It relies on OnStart having assigned
        /// OnStartAsync before OnResume runs.
        /// </summary>
        protected virtual async Task OnResumeAsyncFunc()
        {
            await OnStartAsync;
        }

        protected virtual void FragmentStarted()
        {
            // Raises the same event that SetGradientBackground raises, but with false where that
            // method passes true.
            OnFragmentStart?.Invoke(this, new WilmaFragmentStartedEventArgs(false));
        }

        protected void LogScreen(string name)
        {
            Analytics.TrackEvent("LogScreen", new Dictionary<string, string> { { "ScreenName", name } });
        }

        protected void SetGradientBackground()
        {
            OnFragmentStart?.Invoke(this, new WilmaFragmentStartedEventArgs(true));
        }

        public void UpdateNavigationFragment()
        {
            // Returns early when the fragment is detached or its activity is finishing or
            // destroyed, because the lookup below uses Activity.
            if (!IsFragmentActive())
            {
                return;
            }

            // If no NavigationDrawerFragment has that id, the cast gives null and the update is
            // skipped.
            if (_navigationDrawerFragment == null)
                _navigationDrawerFragment = Activity.SupportFragmentManager.FindFragmentById(Resource.Id.NavigationDrawerFragment) as NavigationDrawerFragment;

            _navigationDrawerFragment?.Update();
        }

        public void InitNavigationFragment()
        {
            if (_navigationDrawerFragment == null)
                _navigationDrawerFragment = Activity.SupportFragmentManager.FindFragmentById(Resource.Id.NavigationDrawerFragment) as NavigationDrawerFragment;

            // The header is set up before the first update.
            _navigationDrawerFragment?.InitHeader();
            _navigationDrawerFragment?.Update();
        }

        protected async Task<TRet?> FetchDataWithErrorHandling<TRet>(Func<Task<TRet>> action,
            TRet? defaultIfEmpty,
            CancellationToken ctx = default,
            [CallerMemberName] string caller = "")
        {
            // The compiler fills caller with the calling member's name. ConfigureAwait(true)
            // resumes on the captured context, so the caller can touch views after the await.
            return await _errorHandler
                .InvokeWithErrorHandling(action, defaultIfEmpty, ctx, caller)
                .ConfigureAwait(true);
        }

        protected async Task RunTaskWithErrorHandling(Task task, CancellationToken ctx = default,
            [CallerMemberName] string caller = "")
        {
            await _errorHandler
                .InvokeWithErrorHandling(task, ctx, caller)
                .ConfigureAwait(true);
        }

        /// <summary>
        /// These setters forward to the activity assigned in OnCreateAsyncFunc.
        /// </summary>
        public string ToolbarTextResource { set => WilmaActivity.ToolbarTextResource = value; }

        public MaterialToolbar ActivityToolbar => WilmaActivity?.mToolbar;

        public string ToolbarText { set => WilmaActivity.ToolbarText = value; }

        public virtual void OnCreateMenu(IMenu? menu, MenuInflater? inflater)
        { }

        public virtual void OnPrepareMenu(IMenu menu)
        { }

        public virtual void OnMenuClosed(IMenu menu)
        { }

        /// <summary>
        /// By default every selection is reported as handled.
        /// </summary>
        public virtual bool OnMenuItemSelected(IMenuItem p0)
        { return true; }

        protected bool IsFragmentActive(CancellationToken cancellationToken = default)
        {
            // A default token is ignored. A cancelled token makes the result false even while the
            // fragment is attached.
            return IsAdded && Activity != null && !Activity.IsFinishing && !Activity.IsDestroyed &&
                   (cancellationToken == default || !cancellationToken.IsCancellationRequested);
        }
    }
}
