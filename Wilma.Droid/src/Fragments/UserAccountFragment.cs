/*
 * Lists the user's accounts and lets the user add one, log out of one or log in again to one. One
 * ActivityResultLauncher, registered in OnCreate, starts the add-account, MFA and re-login
 * activities, and OnActivityResult handles all of their results. The adapter is rebuilt from the
 * account manager on every OnStart and from the session service after a logout. Click handlers are
 * attached in OnResume and detached in OnPause. _currentPosition picks the row that an action
 * chosen in the dialog applies to, and it is reset after each action.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Wilma.Core;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Utils.Crashlytics.Crashes;
using Wilma.Droid.Activities;
using Wilma.Droid.Adapters;
using AndroidX.Activity.Result;
using AndroidX.Activity.Result.Contract;
using Google.Android.Material.Dialog;
using AppCompatActivity = AndroidX.AppCompat.App.AppCompatActivity;
using Wilma.Lib.V2.Helpers;
using Java.Lang;
using Exception = System.Exception;
using Object = Java.Lang.Object;
using AndroidX.AppCompat.App;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Activity = Android.App.Activity;
using Dialog = Android.App.Dialog;
using FloatingActionButton = Google.Android.Material.FloatingActionButton.FloatingActionButton;

namespace Wilma.Droid.Fragments;

public partial class UserAccountFragment :
    WilmaFragment<IAddAccountViewModel>,
    IActivityResultCallback
{
    private Adapters.UserAccountAdapter mAdapter;
    private ListView mListView;
    private FloatingActionButton mFab;
    private ProgressBar _progressBar;
    private SelectAccountActionDialogFragment _dialog;
    private IUserAccountManager _userAccountManager;
    /// <summary>
    /// -1 means no row is chosen, and Dialog_OnActionSelected then does nothing.
    /// </summary>
    private int _currentPosition = -1;
    private ActivityResultLauncher _activityResultLauncher;
    /// <summary>
    /// Action ids that Dialog_OnActionSelected compares against to choose between logging out and
    /// logging in.
    /// </summary>
    private const string LogoutEntityId = "Logout";
    private const string LoginEntityId = "Login";
    
    public override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        LogScreen(nameof(UserAccountFragment));

        // AndroidX requires launchers to be registered before the fragment is started. Passing
        // this as the callback sends every result from the launcher to OnActivityResult.
        _activityResultLauncher = RegisterForActivityResult(
            new ActivityResultContracts.StartActivityForResult(), this);
    }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
        Bundle savedInstanceState)
    {
        // Resolved here, before OnStart reads its Servers to build the adapter.
        _userAccountManager = IoC.Resolve<IUserAccountManager>();
        var view = inflater.Inflate(Resource.Layout.fragment_user_accounts, container, false);

        mListView = view.FindViewById<ListView>(Resource.Id.listView);
        _progressBar = view.FindViewById<ProgressBar>(Resource.Id.view_progress_bar);
        mFab = view.FindViewById<FloatingActionButton>(Resource.Id.fab);

        return view;
    }

    private void Fab_Click(object sender, System.EventArgs e)
    {
        NavigateToAddAccount();
    }

    private void NavigateToAddAccount()
    {
        // The intent is built for the role currently selected in the session.
        var intent = NavigatorHelper.NewIntent(WilmaActivity, ViewModel.SessionService.SelectedUserRole,
            typeof(AddAccountActivity));

        intent.AddFlags(ActivityFlags.SingleTop);
        _activityResultLauncher.Launch(intent);
    }

    public override void OnStart()
    {
        base.OnStart();

        ToolbarTextResource = "ToolbarTitleAccounts";

        // A fresh list snapshot is taken on each start, so accounts added while another screen was
        // open show up when the user returns.
        mAdapter = new UserAccountAdapter(
            Activity,
            _userAccountManager.Servers.ToList());

        mListView.Adapter = mAdapter;
    }

    public override void OnResume()
    {
        base.OnResume();
        SubscribeEvents();
    }

    public override void OnPause()
    {
        mListView.ItemClick -= ListView_ItemClick;

        // Dismissed on pause so the action dialog does not stay open over a screen that is no
        // longer in front.
        if (_dialog != null)
        {
            _dialog?.Dismiss();
        }

        base.OnPause();

        // Detaching here keeps the handlers attached in OnResume from being added twice on the
        // next resume.
        UsubscribeEvents();
    }

    /// <summary>
    /// Being async void, nothing can catch its exceptions, so all failures are caught and reported
    /// here. The handler unsubscribes from the dialog that raised it before doing anything else.
    /// </summary>
    private async void Dialog_OnActionSelected(object sender, string entityId)
    {
        try
        {
            var dialog = sender as SelectAccountActionDialogFragment;
            if (dialog != null)
                dialog.OnActionSelected -= Dialog_OnActionSelected;

            // With no chosen row, no action id, or an activity that is gone or finishing, it
            // returns early, and the finally block still resets the position.
            if (Activity == null || Activity.IsFinishing || _currentPosition == -1 || string.IsNullOrEmpty(entityId))
                return;

            var conn = mAdapter.GetItem(_currentPosition);

            if (entityId.Equals(LogoutEntityId))
            {
                await EndSession(conn);
            }
            else if (entityId.Equals(LoginEntityId))
            {
                // Shows the spinner before the launch. OnActivityResult hides it again whatever
                // the result.
                await MainThread.InvokeOnMainThreadAsync(() => { _progressBar.Visibility = ViewStates.Visible; });

                Intent intent;
                // An account whose last login stopped at the MFA step goes to MfaActivity. Any
                // other status goes to ReLoginActivity.
                if (conn.LoginStatus == Lib.V2.Constants.Enumerators.LoginStatus.LoginFailedMfa)
                {
                    intent = MfaActivity.NewIntent(WilmaActivity, conn, false);
                }
                else
                {
                    intent = ReLoginActivity.NewIntent(WilmaActivity, conn);
                }

                _activityResultLauncher.Launch(intent);
            }
        }
        catch (Exception ex)
        {
            // Sends the message and the chosen action id along with the crash report.
            var props = new Dictionary<string, string>
            {
                { "e", ex.Message },
                { "entityId", entityId }
            };
            Crashes.TrackError(ex, props);
        }
        finally
        {
            // Runs on every path, so a later action cannot reuse a stale row.
            _currentPosition = -1;
        }
    }

    protected override void FragmentStarted()
    {
        SetGradientBackground();
    }

    /// <summary>
    /// Asks the user to confirm and logs out only when OK is pressed. Cancel has a null listener,
    /// so it just closes the dialog.
    /// </summary>
    private async Task EndSession(Lib.V2.Models.UserAccountModel connection)
    {
        var builder = new MaterialAlertDialogBuilder(Activity);
        builder.SetMessage(LocalizationHelper.GetLocalizedText("confirm_account_delete"));
        builder.SetTitle(LocalizationHelper.GetLocalizedText("RemoveRole"));
        builder.SetPositiveButton(@Resource.String.OK, async (sender, eventargs) =>
        {
            try
            {
                _progressBar.Visibility = ViewStates.Visible;
                await ViewModel.Logout(connection);

                // The navigation is rebuilt first and the list second, both from the session state
                // after the logout.
                InitNavigationFragment();

                mAdapter = new UserAccountAdapter(
                    Activity,
                    ViewModel.SessionService.GetServers().ToList());

                // The new adapter is set on the main thread because the click callback continues
                // after an await.
                await MainThread.InvokeOnMainThreadAsync(() => { mListView.Adapter = mAdapter; });
            }
            catch (Exception exc)
            {
                Crashes.TrackError(exc);
                (Toast.MakeText(Activity, LocalizationHelper.GetLocalizedText("something_went_wrong"),
                    ToastLength.Long))?.Show();
            }
            finally
            {
                // Hides the spinner whether the logout succeeded or failed.
                await MainThread.InvokeOnMainThreadAsync(() => { _progressBar.Visibility = ViewStates.Gone; });
            }
        });
        builder.SetNegativeButton(LocalizationHelper.GetLocalizedText("cancel"), (Android.Content.IDialogInterfaceOnClickListener)null);
        builder.Create().Show();
    }
    

    private void SubscribeEvents()
    {
        mListView.ItemClick += ListView_ItemClick;
        mFab.Click += Fab_Click;
    }

    private void UsubscribeEvents()
    {
        mListView.ItemClick -= ListView_ItemClick;
        mFab.Click -= Fab_Click;
    }


    public void OnActivityResult(Object p0)
    {
        // Results that are not an ActivityResult are ignored, and the spinner stays as it is.
        if (p0 is not ActivityResult result)
            return;

        if (result.ResultCode == (int)Android.App.Result.Ok)
        {
            // For example, when a launched activity returns Ok and the manager holds exactly one
            // account, the app goes straight to the main page.
            if (_userAccountManager?.Servers?.Count == 1)
            {
                // Posted to the main looper so the page opens on the UI thread after this callback
                // returns.
                new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() =>
                {
                    if (Activity is MainActivity mainActivity)
                        mainActivity.OpenMainPage();
                });
            }
        }

        _progressBar.Post(() => { _progressBar.Visibility = ViewStates.Gone; });
    }
}
