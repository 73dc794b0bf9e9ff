/*
 * Looks up the stored account whose id comes in the intent and shows its server and username, with
 * the username locked. A password account tries the new password through the session service. An
 * OpenID account signs in through the view model. A result that asks for a code starts
 * MfaActivity, and OnActivityResult turns that step's Ok into this activity's Ok. Errors appear in
 * the inline error text, and SetBusy keeps the button off while a sign-in runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Utils.Crashlytics.Crashes;
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Droid.Activities;

/// <summary>
/// Signs a stored account in again: with a new password, or at its OpenID provider. Returns Ok once
/// the account is signed in, after the code step when the server asks for one.
/// </summary>
[Activity(Label = "@string/login")]
public class ReLoginActivity : WilmaActivity<IReLoginViewModel>
{
    public const string PARAM_ACCOUNT_ID = "userAccountId";
    /// <summary>
    /// Request code that ties the MfaActivity result to this screen in OnActivityResult.
    /// </summary>
    private const int MFA_ACTIVITY = 1;
    private UserAccountModel _account;
    private EditText _passwordEditText;
    private Button _loginButton;
    private TextView _errorText;
    private ProgressBar _progressBar;

    internal static Intent NewIntent(WilmaActivity activity, UserAccountModel account)
    {
        var intent = NavigatorHelper.NewIntent(activity, typeof(ReLoginActivity));
        intent.PutExtra(PARAM_ACCOUNT_ID, account.Id);
        return intent;
    }

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_login_credentials);
        InitToolbar(Resource.Id.toolbar, true, true);
        ToolbarTextResource = "login";
        LogScreen(nameof(ReLoginActivity));

        var id = Intent.GetStringExtra(PARAM_ACCOUNT_ID);
        // Ids match without regard to case. If nothing matches, the activity finishes at once
        // without setting a result.
        _account = ViewModel.SessionService.GetServers().FirstOrDefault(x => x.Id.Equals(id, StringComparison.InvariantCultureIgnoreCase));
        if (_account == null)
        {
            Finish();
            return;
        }

        FindViewById<TextView>(Resource.Id.tvLoginServer).Text = _account.WilmaUrl;
        var usernameEditText = FindViewById<EditText>(Resource.Id.etLoginUsername);
        usernameEditText.Text = _account.Username;
        // The account's identity is fixed; only the password can change.
        usernameEditText.Enabled = false;
        _passwordEditText = FindViewById<EditText>(Resource.Id.etLoginPassword);
        _loginButton = FindViewById<Button>(Resource.Id.btnLogin);
        _errorText = FindViewById<TextView>(Resource.Id.tvLoginError);
        _progressBar = FindViewById<ProgressBar>(Resource.Id.loginProgressBar);

        if (_account.HasOpenId)
        {
            // An OpenID account has no password here; the button opens its provider's sign-in.
            _passwordEditText.Visibility = ViewStates.Gone;
            // Keeps the layout's button text when the view model gives no provider name.
            _loginButton.Text = ViewModel.ProviderName(_account.OidcClientID) ?? _loginButton.Text;
        }

        _loginButton.Click += LoginButton_Click;
    }

    private async void LoginButton_Click(object sender, EventArgs e)
    {
        var password = _passwordEditText.Text;
        // Only a password account needs input, and an empty password stops here with an error.
        if (!_account.HasOpenId && password.Length == 0)
        {
            ShowError(LocalizationHelper.GetLocalizedText("login_fields_missing"));
            return;
        }

        SetBusy(true);
        try
        {
            var account = _account.HasOpenId ? await ViewModel.OidcReLogin(_account) : await PasswordReLogin(password);
            // On the password path the returned account carries the form key stored in
            // PasswordReLogin, which the code step uses. Every other status shows the success
            // toast and returns Ok.
            if (account?.LoginStatus == LoginStatus.LoginFailedMfa)
            {
                StartActivityForResult(MfaActivity.NewIntent(this, account, false), MFA_ACTIVITY);
            }
            else
            {
                Toast.MakeText(this, Resource.String.relogged_in, ToastLength.Short).Show();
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
            // A handled exception shows its own message. Any other exception is reported with the
            // server URL, and the generic login error is shown.
            var response = ExceptionHelper.TryHandleException(ex);
            if (!response.IsHandled)
                Crashes.TrackError(ex, new Dictionary<string, string> { { "Url", _account.WilmaUrl } });
            ShowError(response.IsHandled ? response.MessageDescription : LocalizationHelper.GetLocalizedText("LoginErrorMessage"));
        }
        finally
        {
            // Runs on every path, including after the code step starts, so the button works again
            // if that step comes back without Ok.
            SetBusy(false);
        }
    }

    /// <summary>
    /// A refused password leaves the stored one in place. An account that needs a code is stored
    /// with this sign-in's form key, as a new one is, so the code step can finish the sign-in.
    /// </summary>
    private async Task<UserAccountModel> PasswordReLogin(string password)
    {
        var oldPassword = _account.Password;
        // The service receives the account itself, so the new password is placed on it before the
        // call.
        _account.Password = password;
        try
        {
            return await ViewModel.SessionService.ReloginAsync(_account, true);
        }
        catch (MfaRequiredException e)
        {
            // The form key and status are stored along with the new password. The account comes
            // back marked LoginFailedMfa so the caller starts the code step.
            _account.FormKey = e.FormKey;
            _account.LoginStatus = LoginStatus.LoginFailedMfa;
            await ViewModel.SessionService.AddOrUpdateUserAccountAsync(_account);
            return _account;
        }
        catch
        {
            // Restores the in-memory value and then rethrows, and LoginButton_Click shows the
            // error.
            _account.Password = oldPassword;
            throw;
        }
    }

    private void SetBusy(bool busy)
    {
        _loginButton.Enabled = !busy;
        _progressBar.Visibility = busy ? ViewStates.Visible : ViewStates.Gone;
        // Only starting a sign-in hides the previous error; ending one leaves a shown error
        // visible.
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
        // Only an Ok from the code step completes the sign-in. Any other result leaves this screen
        // open for another try.
        if (requestCode == MFA_ACTIVITY && resultCode == Result.Ok)
        {
            SetResult(Result.Ok);
            Finish();
        }
        else
        {
            base.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
