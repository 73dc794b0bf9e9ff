/*
 * Collects sign-in details for a server that arrives as JSON in the intent, then signs in through
 * the add-account view model with either a username and password or a tapped OpenID provider. Both
 * paths run through SignIn. SignIn toggles a busy state, shows refusals and errors inline, and on
 * success sets Ok and finishes. A result that needs a code step opens MfaActivity for a result. An
 * Ok from it is passed on the same way, and any other answer leaves this screen open.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Adapters;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Utils.Crashlytics.Crashes;
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Droid.Activities;

/// <summary>
/// Second step of adding an account: username and password, or one of the server's OpenID
/// providers. A sign-in that is accepted, after the code step when the server asks for one,
/// returns Ok to the server selection screen.
/// </summary>
[Activity(Label = "@string/login")]
public class AddAccountCredentialActivity : WilmaActivity<IAddAccountViewModel>
{
    /// <summary>
    /// Request code that OnActivityResult matches to recognise the code step's answer.
    /// </summary>
    private const int MFA_ACTIVITY = 1;
    private SelectedWilmaServer _server;
    private EditText _usernameEditText;
    private EditText _passwordEditText;
    private Button _loginButton;
    private TextView _errorText;
    private ProgressBar _progressBar;
    private ListView _providerList;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_login_credentials);
        InitToolbar(Resource.Id.toolbar, true, true);
        ToolbarTextResource = "login";
        LogScreen(nameof(AddAccountCredentialActivity));

        // The server is stored as JSON under SelectedWilmaServer.EXTRA_KEY, and the fields below
        // are read from it directly.
        _server = JsonConvert.DeserializeObject<SelectedWilmaServer>(Intent.GetStringExtra(SelectedWilmaServer.EXTRA_KEY));

        FindViewById<TextView>(Resource.Id.tvLoginServer).Text = _server.Url;
        _usernameEditText = FindViewById<EditText>(Resource.Id.etLoginUsername);
        // A scanned QR code brings the username with the server.
        _usernameEditText.Text = _server.Username;
        _passwordEditText = FindViewById<EditText>(Resource.Id.etLoginPassword);
        _loginButton = FindViewById<Button>(Resource.Id.btnLogin);
        _errorText = FindViewById<TextView>(Resource.Id.tvLoginError);
        _progressBar = FindViewById<ProgressBar>(Resource.Id.loginProgressBar);
        _providerList = FindViewById<ListView>(Resource.Id.lvOidcProviders);
        // A server with no providers gets an empty list, so the adapter is never given null.
        _providerList.Adapter = new OidcProviderAdapter(this, _server.OidcProviders ?? new List<OidcProvider>(), OidcProvider_Click);

        _loginButton.Click += LoginButton_Click;
    }

    private async void LoginButton_Click(object sender, EventArgs e)
    {
        // Only the username is trimmed; the password is passed exactly as typed.
        var username = _usernameEditText.Text.Trim();
        var password = _passwordEditText.Text;
        // An empty field is refused here, before any sign-in call.
        if (username.Length == 0 || password.Length == 0)
        {
            ShowError(LocalizationHelper.GetLocalizedText("login_fields_missing"));
            return;
        }
        await SignIn(() => ViewModel.Login(_server.Url, username, password));
    }

    private async Task OidcProvider_Click(string providerJson)
    {
        var provider = JsonConvert.DeserializeObject<OidcProvider>(providerJson);
        await SignIn(() => ViewModel.LoginOidc(provider, _server.Url));
    }

    /// <summary>
    /// A refused sign-in keeps the screen open with the reason shown.
    /// </summary>
    private async Task SignIn(Func<Task<UserAccountModel?>> login)
    {
        SetBusy(true);
        try
        {
            var account = await login();
            // A null account means the server refused the sign-in.
            if (account == null)
            {
                ShowError(LocalizationHelper.GetLocalizedText("LoginErrorMessage"));
            }
            else if (account.LoginStatus == LoginStatus.LoginFailedMfa)
            {
                // The account is handed to the code screen, and this screen then waits in
                // OnActivityResult for its outcome.
                StartActivityForResult(MfaActivity.NewIntent(this, account, true), MFA_ACTIVITY);
            }
            else
            {
                Toast.MakeText(this, Resource.String.logged_in, ToastLength.Short).Show();
                SetResult(Result.Ok);
                Finish();
            }
        }
        catch (TaskCanceledException)
        {
            // The provider's sign-in page was closed.
        }
        catch (Exception ex)
        {
            // Errors the helper recognises show its message; others are reported with the server
            // URL and show the generic sign-in error.
            var response = ExceptionHelper.TryHandleException(ex);
            if (!response.IsHandled)
                Crashes.TrackError(ex, new Dictionary<string, string> { { "Url", _server.Url } });
            ShowError(response.IsHandled ? response.MessageDescription : LocalizationHelper.GetLocalizedText("LoginErrorMessage"));
        }
        finally
        {
            // Runs on every path, including a closed provider page, so the button and provider
            // list are always enabled again.
            SetBusy(false);
        }
    }

    private void SetBusy(bool busy)
    {
        _loginButton.Enabled = !busy;
        _providerList.Enabled = !busy;
        _progressBar.Visibility = busy ? ViewStates.Visible : ViewStates.Gone;
        // Starting work hides the last error; ending it leaves a just-shown error visible.
        if (busy)
            _errorText.Visibility = ViewStates.Gone;
    }

    private void ShowError(string message)
    {
        _errorText.Text = message;
        _errorText.Visibility = ViewStates.Visible;
    }

    protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent? data)
    {
        if (requestCode == MFA_ACTIVITY && resultCode == Result.Ok)
        {
            SetResult(Result.Ok);
            Finish();
        }
        else
        {
            // A cancelled or failed code step falls through to the base class, and the screen
            // stays open for another try.
            base.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
