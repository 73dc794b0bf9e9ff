/*
 * Gives the activities deriving from it toolbar setup, the user from the userid extra, screen
 * logging and error-handled fetches. Each lifecycle callback stores the task from an overridable
 * method. By default these tasks are chained: the start task awaits the create task, and the
 * resume task awaits the start task. As a result, work placed in OnCreateAsyncFunc finishes before
 * start or resume logic that awaits its predecessor. The generic variant adds a view model taken
 * from the IoC container.
 */
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Core.View;
using Google.Android.Material.AppBar;
using Wilma.Core;
using Wilma.Core.Services.Contracts;
using Wilma.Core.Utils;
using Wilma.Droid.Helpers;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Utils.Crashlytics.Analytics;

namespace Wilma.Droid.Activities;

/// <summary>
/// Base of the app's activities: the toolbar, the user the intent names ("userid" extra), error
/// handling for fetches, and async lifecycle hooks that run in order (create, start, resume).
/// </summary>
public class WilmaActivity : AppCompatActivity, IWilmaActivity, IOnApplyWindowInsetsListener
{
    public const string PARAM_USERID = "userid";

    /// <summary>
    /// Null until InitToolbar finds the view.
    /// </summary>
    public MaterialToolbar mToolbar;
    protected UserModel mDeprecatedPersonObject;
    private ErrorHandler _errorHandler;
    /// <summary>
    /// Kept so a title set before InitToolbar can be applied once the toolbar exists.
    /// </summary>
    private string _toolbarText;

    /// <summary>
    /// These start out completed, so awaiting one before its callback has run does not block.
    /// </summary>
    public Task OnCreateAsync { get; private set; } = Task.CompletedTask;
    public Task OnStartAsync { get; private set; } = Task.CompletedTask;
    public Task OnResumeAsync { get; private set; } = Task.CompletedTask;

    public string UserID { get; set; }

    public string ToolbarText
    {
        get => _toolbarText;
        set
        {
            _toolbarText = value;
            if (mToolbar != null) mToolbar.Title = value;
        }
    }

    /// <summary>
    /// Takes a localization key, such as "students", and sets its translated text as the title.
    /// </summary>
    public string ToolbarTextResource { set => ToolbarText = LocalizationHelper.GetLocalizedText(value); }

    public static Intent NewIntent(Context context, Type type) => NavigatorHelper.NewIntent(context, type);

    public static Intent NewIntent(Context context, UserModel user, Type type) => NavigatorHelper.NewIntent(context, user, type);

    protected override async void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        _errorHandler = new ErrorHandler(new ErrorDialogHandler(this));
        UserID = Intent?.GetStringExtra(PARAM_USERID);
        // Null when there is no userid extra or no session has that id; callers then fall back to
        // the session's selected role.
        mDeprecatedPersonObject = UserID == null ? null : IoC.Resolve<ISessionService>().GetSessions(u => u.Id == UserID).FirstOrDefault();
        OnCreateAsync = OnCreateAsyncFunc(savedInstanceState);
        // OnCreate is async void, so Android's call returns at this await; later steps wait on
        // OnCreateAsync instead.
        await OnCreateAsync;
    }

    protected virtual Task OnCreateAsyncFunc(Bundle? savedInstanceState) => Task.CompletedTask;

    protected override async void OnStart()
    {
        base.OnStart();
        OnStartAsync = OnStartAsyncFunc();
        await OnStartAsync;
    }

    /// <summary>
    /// By default, start logic only waits for the create work; an override that skips this await
    /// loses that ordering.
    /// </summary>
    protected virtual async Task OnStartAsyncFunc() => await OnCreateAsync;

    protected override async void OnResume()
    {
        base.OnResume();
        // Registers this activity as the current one for MAUI platform APIs each time it comes to
        // the foreground.
        Microsoft.Maui.ApplicationModel.Platform.CurrentActivity = this;
        OnResumeAsync = OnResumeAsyncFunc();
        await OnResumeAsync;
    }

    /// <summary>
    /// The resume task follows the start task, which in turn follows the create task.
    /// </summary>
    protected virtual async Task OnResumeAsyncFunc() => await OnStartAsync;

    protected virtual void InitToolbar(int resource, bool setDisplayHomeAsUpEnabled = true, bool setDisplayShowHomeEnabled = true)
    {
        mToolbar = FindViewById<MaterialToolbar>(resource);
        if (mToolbar == null) return;
        // Applies a title that was set through ToolbarText before the toolbar was found.
        if (_toolbarText != null) mToolbar.Title = _toolbarText;
        SetSupportActionBar(mToolbar);
        SupportActionBar.SetDisplayHomeAsUpEnabled(setDisplayHomeAsUpEnabled);
        SupportActionBar.SetDisplayShowHomeEnabled(setDisplayShowHomeEnabled);
    }

    protected void setToolbarTransparent(bool transparent)
    {
        mToolbar?.SetBackgroundColor(transparent ? Android.Graphics.Color.Transparent : Android.Graphics.Color.White);
    }

    public override bool OnOptionsItemSelected(IMenuItem item)
    {
        // The toolbar's up arrow goes back like the back key.
        if (item.ItemId == Android.Resource.Id.Home)
        {
            OnBackPressed();
            return true;
        }
        return base.OnOptionsItemSelected(item);
    }

    protected void LogScreen(string name)
    {
        Analytics.TrackEvent("LogScreen", new Dictionary<string, string> { { "ScreenName", name } });
    }

    protected async Task<TRet?> FetchDataWithErrorHandling<TRet>(Func<Task<TRet>> action, TRet? defaultIfEmpty = default,
        CancellationToken ctx = default, [CallerMemberName] string caller = "")
    {
        // ConfigureAwait(true) resumes on the UI thread, so callers can touch views after the
        // await; caller is filled with the calling member's name through CallerMemberName.
        return await _errorHandler.InvokeWithErrorHandling(action, defaultIfEmpty, ctx, caller).ConfigureAwait(true);
    }

    protected async Task FetchDataWithErrorHandling(Func<Task> action, CancellationToken ctx = default,
        [CallerMemberName] string caller = "")
    {
        await _errorHandler.InvokeWithErrorHandling(action, ctx, caller).ConfigureAwait(true);
    }
}

/// <summary>
/// An activity whose view model T is resolved from the container when it is constructed.
/// </summary>
public class WilmaActivity<T> : WilmaActivity
{
    /// <summary>
    /// Resolved in the field initializer before any lifecycle callback, so ViewModel is already set
    /// when OnCreate runs.
    /// </summary>
    protected T ViewModel { get; } = IoC.Resolve<T>();
}
