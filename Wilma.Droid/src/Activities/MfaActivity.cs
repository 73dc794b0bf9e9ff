/*
 * Android screen that asks for a multi-factor code for one stored user account and reports success
 * back to the activity that launched it. A caller builds the launch intent with NewIntent, which
 * stores the account URL, username, id and an is-new flag as extras. OnCreate reads these back and
 * shows the URL and username. OnStart wires the verify button and help link. The verify handler
 * locks the input, checks the code through the view model, saves the login status on success, then
 * sets Result.Ok and finishes. A wrong code clears the field, an exception is logged and shown as
 * a toast, and the input is unlocked again in every case.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Linq;
using System.Threading.Tasks;
using Wilma.Core.Helpers;
using Wilma.Core.ViewModels;
using Wilma.Core.ViewModels.Contracts;
using Microsoft.Maui.ApplicationModel;
using Wilma.Utils.Crashlytics.Crashes;
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Activities;

[Activity(Label = "@string/mfa_title")]
public class MfaActivity : WilmaActivity<IMfaViewModel>
{
    /// <summary>
    /// Extra keys written by NewIntent and read back in OnCreate, so both sides must use these same
    /// constants.
    /// </summary>
    public const string PARAM_URL = "url";
    public const string PARAM_ID = "userAccountId";
    public const string PARAM_USERNAME = "username";
    public const string PARAM_IS_NEW = "is_new";
    private string _url;
    private string _id;
    private string _username;
    private bool _isNew;
    private Button _verifyMfaLoginButton;
    private EditText _mfaCodeEditText;
    private ProgressBar _mfaProgressBar;
    private TextView _mfaInfoLink;
    private TextView _mfaUsernameText;
    private TextView _mfaUrlText;
    /// <summary>
    /// OnStart can run many times in the activity's life, so handlers are attached here through
    /// RegisterEvents, which first detaches them.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        RegisterEvents();
    }
    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.mfa);
        InitToolbar(Resource.Id.toolbar, true);
        setToolbarTransparent(true);
        _mfaCodeEditText = FindViewById<EditText>(Resource.Id.MfaCodeEditText);
        _verifyMfaLoginButton = FindViewById<Button>(Resource.Id.VerifyMfaLoginButton);
        _mfaProgressBar = FindViewById<ProgressBar>(Resource.Id.mfaProgressBar);
        _mfaInfoLink = FindViewById<TextView>(Resource.Id.mfaInfoLink);
        _mfaUsernameText = FindViewById<TextView>(Resource.Id.mfaUsernameText);
        _mfaUrlText = FindViewById<TextView>(Resource.Id.mfaUrlText);
        Window.SetSoftInputMode(SoftInput.AdjustPan);
        // Without extras the fields keep their defaults (null strings and a false flag), and the
        // activity behaves as a re-login.
        var extras = Intent.Extras;
        if (extras != null)
        {
            _url = extras.GetString(PARAM_URL);
            _id = extras.GetString(PARAM_ID);
            _username = extras.GetString(PARAM_USERNAME);
            _isNew = extras.GetBoolean(PARAM_IS_NEW);
        }
        _mfaUrlText.Text = _url;
        _mfaUsernameText.Text = _username;
    }
    private void RegisterEvents()
    {
        // Removing before adding keeps exactly one subscription per handler across repeated
        // starts, because removing a handler that is not subscribed does nothing.
        UnregisterEvents();
        _verifyMfaLoginButton.Click += verifyMfaLoginButton_Click;
        _mfaInfoLink.Click += mfaInfoLink_Click;
    }
    private async void mfaInfoLink_Click(object sender, EventArgs e)
    {
        string url = "https://help.example/HOP/fi/Kayttajaoikeudet-ja-tunnukset/Wilma-tunnukset/Monivaiheinen-tunnistautuminen-MFA-Wilmassa.htm";
        try
        {
            await Browser.OpenAsync(url, BrowserLaunchMode.SystemPreferred);
        }
        catch
        {
            // Any failure to open the browser is reported only as a generic toast.
            Toast.MakeText(this, Resource.String.unknown_error_trylater, ToastLength.Short).Show();
        }
    }

    private async void verifyMfaLoginButton_Click(object sender, EventArgs e)
    {
        string code = _mfaCodeEditText.Text.Trim();

        // Input is locked while the await runs so the same code cannot be submitted twice.
        _verifyMfaLoginButton.Clickable = false;
        _mfaCodeEditText.Clickable = false;
        _mfaCodeEditText.Focusable = false;
        _mfaCodeEditText.FocusableInTouchMode = false;
        _mfaProgressBar.Visibility = ViewStates.Visible;
        try
        {
            if (await ValidateMfaCode(code))
            {
                // The flag only chooses between the first-login and re-login messages.
                if (_isNew)
                {
                    Toast.MakeText(this, Resource.String.logged_in, ToastLength.Short).Show();
                }
                else
                {
                    Toast.MakeText(this, Resource.String.relogged_in, ToastLength.Short).Show();
                }
                // Result.Ok tells the launching activity that verification passed; a wrong code or
                // an error leaves the result unset.
                SetResult(Result.Ok);
                Finish();
            }
            else
            {
                Toast.MakeText(this, Resource.String.mfa_wrong, ToastLength.Short).Show();
                _mfaCodeEditText.Text = "";
            }
        }
        catch (Exception ex)
        {
            // The error is tagged with the account URL and the handler name.
            Crashes.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>() { { "wilma", _url }, {
                    "Where",
                    nameof(verifyMfaLoginButton_Click)}});
            Toast.MakeText(this, Resource.String.unknown_error_trylater, ToastLength.Short).Show();
        }
        finally
        {
            // The finally block unlocks the controls after success, a wrong code, or an exception.
            _verifyMfaLoginButton.Clickable = true;
            _mfaCodeEditText.Clickable = true;
            _mfaCodeEditText.Focusable = true;
            _mfaCodeEditText.FocusableInTouchMode = true;
            _mfaProgressBar.Visibility = ViewStates.Gone;
        }
    }
    private void UnregisterEvents()
    {
        _verifyMfaLoginButton.Click -= verifyMfaLoginButton_Click;
        _mfaInfoLink.Click -= mfaInfoLink_Click;
    }
    private async Task<bool> ValidateMfaCode(string mfaCode)
    {
        // Looks up the stored server whose id matches the extra, ignoring case. If none matches,
        // null is passed on to the view model as it is.
        var userAccount = ViewModel.SessionService.GetServers().FirstOrDefault(x => x.Id.Equals(_id, StringComparison.InvariantCultureIgnoreCase));

        var mfaResponse = await ViewModel.CheckMfaCode(userAccount, mfaCode);
        // The login status is saved only when the server reports success.
        if (!mfaResponse.Success) return false;
        await ViewModel.SaveMfaLoginStatus(userAccount, mfaResponse);
        return true;
    }

    /// <summary>
    /// Builds the intent that OnCreate expects, with account fields taken from the given model.
    /// </summary>
    internal static Intent NewIntent(Context context, UserAccountModel userAccount, bool isNew)
    {
        var intent = new Intent(context, typeof(MfaActivity));
        intent.PutExtra(PARAM_URL, userAccount.WilmaUrl);
        intent.PutExtra(PARAM_USERNAME, userAccount.Username);
        intent.PutExtra(PARAM_ID, userAccount.Id);
        intent.PutExtra(PARAM_IS_NEW, isNew);
        return intent;
    }
}
