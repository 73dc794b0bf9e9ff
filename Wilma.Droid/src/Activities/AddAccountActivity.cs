/*
 * Lets the user pick a Wilma server, either from a list fetched by the view model and shown in a
 * SelectUrlDialogFragment, or by scanning a QR code after the camera permission is granted. Both
 * paths end in UrlSelected, which fetches the server info, stores the API version and validated
 * OIDC providers on a SelectedWilmaServer, serializes it into an intent and starts
 * AddAccountCredentialActivity for a result. An Ok result from that activity finishes this one.
 * Whether accounts already exist decides the toolbar's up button and whether back or home also
 * moves the task to the background. _cts is replaced on every resume and cancelled when state is
 * saved, so a list fetch that finishes afterwards does not show the dialog.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Core.View;
using AndroidX.Fragment.App;
using Google.Android.Material.Dialog;
using Wilma.Core.Helpers;
using Wilma.Core.ViewModels;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Extensions;
using Wilma.Droid.Fragments;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Net;
using Wilma.Lib.V2.Utils;
using Wilma.Utils.Crashlytics.Crashes;
using ZXing;
using ZXing.Mobile;
using Result = Android.App.Result;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using Fragment = AndroidX.Fragment.App.Fragment;
using FragmentManager = AndroidX.Fragment.App.FragmentManager;

namespace Wilma.Droid.Activities
{
  [Activity(Label = "@string/login")]
  public class AddAccountActivity : WilmaActivity<IAddAccountViewModel>
  {
    private Button mSelectUrlButton;
    private Button mSelectQRButton;
    private TextView mQRInstruction;
    private ProgressBar mProgressBar;
    private TextView wilmaVersion;
    /// <summary>
    /// Both request codes are 1, but each is matched in a different callback (OnActivityResult vs
    /// OnRequestPermissionsResult), so they never meet.
    /// </summary>
    private const int ADD_CREDENTIALS_ACTIVITY = 1;
    private const int PERMISSION_FOR_CAMERA = 1;

    /// <summary>
    /// Checked after the awaited list fetch; showing a DialogFragment once the activity has saved
    /// its state can fail, so the cancellation stops that.
    /// </summary>
    private CancellationTokenSource _cts = new CancellationTokenSource();

    /// <summary>
    /// Kept across clicks so the server list is fetched only once; the selection handler is
    /// detached in OnPause and reattached just before each Show.
    /// </summary>
    private SelectUrlDialogFragment _dialog;

    protected override void OnCreate(Bundle savedInstanceState)
    {
      base.OnCreate(savedInstanceState);

      SetContentView(Resource.Layout.activity_addaccount);
      // The two true arguments are replaced by the InitToolbar override below.
      InitToolbar(Resource.Id.toolbar, true, true);
      setToolbarTransparent(true);
      ToolbarText = string.Empty;

      mSelectUrlButton = FindViewById<Button>(Resource.Id.btnSelectUrl);
      wilmaVersion = FindViewById<TextView>(Resource.Id.tvWilmaVersion);
      mSelectUrlButton.Click += SelectUrlButton_Click;
      mSelectQRButton = FindViewById<Button>(Resource.Id.btnSelectQR);
      mSelectQRButton.Click += SelectQRButton_Click;
      mProgressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);
      mQRInstruction = FindViewById<TextView>(Resource.Id.tvAddAccountButton);
      mQRInstruction.Click += QRInstruction_Click;

      ViewCompat.SetOnApplyWindowInsetsListener(wilmaVersion, this);
    }
    /// <summary>
    /// The caller's flags are ignored: up and home are shown only when the session already has user
    /// accounts.
    /// </summary>
    protected override void InitToolbar(int resource, bool setDisplayHomeAsUpEnabled = true, bool setDisplayShowHomeEnabled = true)
    {
      bool hasExistingAccount = ViewModel.SessionService.HasExistingUserAccounts;
      base.InitToolbar(resource, hasExistingAccount, hasExistingAccount);
    }
    protected override void OnResume()
    {
      base.OnResume();

      wilmaVersion.Text = $"{PlatformInfoHelper.AppName} version {PlatformInfoHelper.VersionString} " +
                          $"\r\n {PlatformInfoHelper.DeviceInfo}";
      // A fresh source on every resume, so a cancellation from an earlier state save does not
      // block later clicks.
      _cts = new CancellationTokenSource();
    }

    protected override void OnPause()
    {
      // The handler is removed before dismissing, so no selection reaches the activity while it is
      // paused; the dialog object stays for reuse.
      if (_dialog != null)
      {
        _dialog.OnUrlSelected -= Dialog_OnUrlSelected;
        _dialog.Dismiss();
      }
      base.OnPause();
    }

    private void QRInstruction_Click(object sender, EventArgs e)
    {
      AlertDialog.Builder builder = new MaterialAlertDialogBuilder(this);
      builder.SetMessage(Resource.String.qr_instructions)
             .SetNegativeButton(LocalizationHelper.GetLocalizedText("close"), CancelClickHandler);
      builder.Create().Show();
    }

    /// <summary>
    /// The button is disabled and the spinner shown during the fetch; the finally block restores
    /// both on every exit, early returns included.
    /// </summary>
    private async void SelectUrlButton_Click(object sender, EventArgs e)
    {
      mSelectUrlButton.Enabled = false;
      mProgressBar.Visibility = ViewStates.Visible;
      try
      {
        FragmentManager fm = SupportFragmentManager;
        Fragment oldFragment = fm.FindFragmentByTag("SelectUrlDialogFragment");
        // A fragment with this tag may already be attached, for example one restored by the
        // fragment manager; then no second dialog is added.
        if (oldFragment != null && oldFragment.IsAdded)
        {
          return;
        }
        // The first click fetches the list and builds the dialog. Later clicks reuse it and detach
        // the handler first, so the += below never leaves two subscriptions.
        if (_dialog == null)
        {
          List<WilmaUrlEntity> wilmaList = await ViewModel.FetchWilmaUrlEntityList();
          // The activity may have saved state or been destroyed while the fetch was awaited.
          if (_cts.IsCancellationRequested || SupportFragmentManager.IsDestroyed)
            return;
          _dialog = new SelectUrlDialogFragment(this, wilmaList);
        }
        else
        {
          _dialog.OnUrlSelected -= Dialog_OnUrlSelected;
        }

        // Lisätään DialogFragment Activityyn vain jos sitä ei ole lisätty
        if (oldFragment == null && !_dialog.IsAdded && !_dialog.IsVisible)
        {
          fm.ExecutePendingTransactions();
          // This is the only place the handler is attached, and it is paired with the removals
          // above and in OnPause.
          _dialog.OnUrlSelected += Dialog_OnUrlSelected;
          _dialog.Show(SupportFragmentManager, "SelectUrlDialogFragment");
        }
      }
      catch (Exception ex)
      {
        Crashes.TrackError(ex);
        // A handled exception supplies its own message; any other gets the generic text.
        ExceptionHandlerResponse response = ExceptionHelper.TryHandleException(ex);
        var msg = response.IsHandled ? response.MessageDescription : LocalizationHelper.GetLocalizedText("something_went_wrong");

        var toast = Toast.MakeText(this, msg, ToastLength.Short);
        toast?.Show();
      }
      finally
      {
        mSelectUrlButton.Enabled = true;
        mProgressBar.Visibility = ViewStates.Gone;
      }
    }

    private async void SelectQRButton_Click(object sender, EventArgs e)
    {
      mSelectQRButton.Enabled = false;

      try
      {
        // Without the permission, the request is sent and the method returns; scanning resumes
        // from OnRequestPermissionsResult. The finally block re-enables the button at once, even
        // while the request is pending.
        if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.Camera) != Permission.Granted)
        {
          ActivityCompat.RequestPermissions(this, new[] { Manifest.Permission.Camera }, PERMISSION_FOR_CAMERA);
          return;
        }

        await ShowScannerDialog();
      }
      finally
      {
        mSelectQRButton.Enabled = true;
      }
    }

    private async Task ShowScannerDialog()
    {
      try
      {
        MobileBarcodeScanner scanner = new MobileBarcodeScanner();
        // A null or malformed result makes ParseQR fail inside its try, which surfaces as
        // WilmaQRException. A UriFormatException rethrown by UrlSelected falls into the general
        // catch below.
        ZXing.Result result = await scanner.Scan();
        await UrlSelected(ParseQR(result));
      }
      catch (WilmaQRException)
      {
        Toast.MakeText(this, Resource.String.qr_corrupted, ToastLength.Long).Show();
      }
      catch (Exception ex)
      {
        Crashes.TrackError(ex);
        var toast = Toast.MakeText(this, Resource.String.something_went_wrong, ToastLength.Short);
        toast?.Show();
      }
    }

    public override bool OnOptionsItemSelected(IMenuItem item)
    {
      bool hasExistingAccount = ViewModel.SessionService.HasExistingUserAccounts;
      // Without accounts, home finishes the activity and also sends the task to the background.
      // The base handler is still called in every case.
      if (item.ItemId == Android.Resource.Id.Home)
      {
        if (!hasExistingAccount)
        {
          Finish();
          MoveTaskToBack(true);
        }
        else
        {
          Finish();
        }
      }
      return base.OnOptionsItemSelected(item);
    }

    // Jos ei käyttäjää, suljetaan sovellus kokonaan
    public override void OnBackPressed()
    {
      // Same rule as the home button: with no accounts, leaving this screen also backgrounds the
      // task.
      if (!ViewModel.SessionService.HasExistingUserAccounts)
      {
        Finish();
        MoveTaskToBack(true);
      }
      else
      {
        // otsikko Api lvl 33 ja ylöspäin (DEPRECATED)
        if (OperatingSystem.IsAndroidVersionAtLeast((int)BuildVersionCodes.Tiramisu))
        {
          OnBackPressedDispatcher.OnBackPressed();
        }
        else
        {
          base.OnBackPressed();
        }
      }
    }
    public override async void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
    {
      base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

      //if grantResults is empty, the interaction was interrupted (pressing back, changing orientation etc)
      if (requestCode == PERMISSION_FOR_CAMERA)
      {
        // Only the first result is checked because only the camera permission is requested.
        if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
        {
          await ShowScannerDialog();
        }
        else // no permission
        {
          Toast.MakeText(this, LocalizationHelper.GetLocalizedText("qr_no_permission"), ToastLength.Long).Show();
        }
      }
    }

    /// <summary>
    /// The QR text is read as JSON with "url" and "username" keys. Any failure, such as a missing
    /// key, null text or a null value reaching Trim, is turned into WilmaQRException.
    /// </summary>
    private SelectedWilmaServer ParseQR(ZXing.Result qr_result)
    {
      try
      {
        var url = JsonHelper.GetStringFromJsonResponse(qr_result.Text, "url");
        var username = JsonHelper.GetStringFromJsonResponse(qr_result.Text, "username");
        return new SelectedWilmaServer
        {
          Url = url.Trim(),
          Username = username.Trim(),
          ServerType = SelectedWilmaServerType.QR
        };
      }
      catch
      {
        throw new WilmaQRException("Failed to read QR code.");
      }
    }

    /// <summary>
    /// UriFormatException propagates to the caller. Other errors are tracked and logged with the
    /// URL, then shown in an error dialog. The spinner is hidden in every case.
    /// </summary>
    private async Task UrlSelected(SelectedWilmaServer server)
    {
      mProgressBar.Visibility = ViewStates.Visible;
      try
      {
        ServerInfo serverinfo = await ViewModel.FetchServerInfo(server);
        // The intent is created before ApiVersion and the providers are set, but the server is
        // serialized afterwards, so the extra carries both.
        var intent = NavigatorHelper.NewIntent(this, string.Empty, typeof(AddAccountCredentialActivity));
        server.ApiVersion = serverinfo.ApiVersion;
        var mOidcProviders = AddAccountViewModel.ValidateProviders(serverinfo.OIDC_test_mode, serverinfo.OIDC_Providers);
        server.OidcProviders = mOidcProviders;
        intent.PutExtra(SelectedWilmaServer.EXTRA_KEY, server.Serialize());
        StartActivityForResult(intent, ADD_CREDENTIALS_ACTIVITY);
      }
      catch (UriFormatException)
      {
        throw; // UriFormatException käsitellään erikseen executionhandler projektissa joten sitä ei täällä varoiteta
      }
      catch (Exception ex)
      {
        Crashes.TrackError(ex, new Dictionary<string, string> { { "Url", server?.Url ?? "none" } });
        AnalyticsHelper.LogFailedAction("Failed_Wilma_select", new Dictionary<string, string> { { "Url", server?.Url ?? "none" }, { "Exception", ex.Message } });
        ExceptionHandlerResponse response = ExceptionHelper.TryHandleException(ex);
        var msg = response.IsHandled ? response.MessageDescription : LocalizationHelper.GetLocalizedText("UrlErrorDialogMsg");
        AlertDialog.Builder builder = new MaterialAlertDialogBuilder(this);
        builder.SetMessage(msg)
          .SetNegativeButton(LocalizationHelper.GetLocalizedText("close"), CancelClickHandler)
          .SetTitle(Resource.String.error_console_label);

        builder.Create().Show();
      }
      finally
      {
        mProgressBar.Visibility = ViewStates.Gone;
      }
    }

    /// <summary>
    /// Only an Ok from the credentials screen closes this activity; every other request code or
    /// result goes to the base class.
    /// </summary>
    protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
    {
      if (requestCode == ADD_CREDENTIALS_ACTIVITY && resultCode == Result.Ok)
      {
        Finish();
      }
      else
      {
        base.OnActivityResult(requestCode, resultCode, data);
      }
    }

    /// <summary>
    /// The button text is set to the chosen URL and that text becomes the server URL; Username is
    /// empty and ServerType keeps its default.
    /// </summary>
    private async void Dialog_OnUrlSelected(object sender, WilmaUrlEntity UrlEntity)
    {
      mSelectUrlButton.Text = UrlEntity.Url;
      try
      {
        await UrlSelected(new SelectedWilmaServer
        {
          Url = mSelectUrlButton.Text,
          Username = string.Empty,
        });
      }
      catch (Exception ex)
      {
        // Dialog_OnUrlSelected metodin keskellä tapahtui mValue Nullreference exeption jos activity on kuollut ja heitettiin crash ei tiedetään miksi. Poistutaan jos activity on kuollut.
        if (IsFinishing || IsDestroyed) return;
        // Reached also by the UriFormatException that UrlSelected rethrows.
        Crashes.TrackError(ex, new Dictionary<string, string> { { "Url", UrlEntity?.Url ?? "null" } });
        AnalyticsHelper.LogFailedAction("Failed_on_url_selected", new Dictionary<string, string>
        {
          { "Url", UrlEntity?.Url ?? "null" },
          { "Exception", ex.Message }
        });
        ExceptionHandlerResponse response = ExceptionHelper.TryHandleException(ex);
        var msg = response.IsHandled ? response.MessageDescription : LocalizationHelper.GetLocalizedText("occurred_error");

        var toast = Toast.MakeText(this, msg, ToastLength.Short);
        toast?.Show();
      }
    }
    /// <summary>
    /// Dismisses the dialog only when the sender is an AlertDialog; any other sender is ignored.
    /// </summary>
    private void CancelClickHandler(object sender, DialogClickEventArgs e)
    {
      (sender as AlertDialog)?.Dismiss();
    }

    protected override void OnSaveInstanceState(Bundle outState)
    {
      // Cancelled before the base call so a list fetch still in flight will not try to show the
      // dialog.
      _cts.Cancel();
      base.OnSaveInstanceState(outState);
    }

    /// <summary>
    /// A private marker type lets ShowScannerDialog tell an unreadable QR code apart from other
    /// failures.
    /// </summary>
    private class WilmaQRException : Exception
    {
      public WilmaQRException(string message) : base(message) { }
    }
  }
}
