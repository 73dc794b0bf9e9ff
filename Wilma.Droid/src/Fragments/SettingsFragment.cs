/*
 * Builds a one-switch preference screen in code. The switch stays disabled until OnStart loads
 * from the view model whether push can be changed and whether it is on. A change stores the new
 * state, then subscribes or unsubscribes. The switch is locked during the calls and unlocked again
 * afterwards, and on failure it is turned back with a toast.
 */
using System;
using Android.OS;
using Android.Widget;
using AndroidX.Preference;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Activities;
using Wilma.Lib.V2.Helpers;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Fragments;

/// <summary>
/// Settings section: push notifications on or off, registered with or removed from the server of
/// every account.
/// </summary>
public class SettingsFragment : WilmaPreferenceFragment<ISettingsViewModel>
{
    private const string PushNotificationsKey = "push_notifications";
    private SwitchPreferenceCompat _pushSwitch;

    public override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        LogScreen(nameof(SettingsFragment));
    }

    public override void OnCreatePreferences(Bundle? savedInstanceState, string? rootKey)
    {
        var screen = PreferenceManager.CreatePreferenceScreen(RequireContext());
        // Starts disabled so it cannot be toggled before OnStart has loaded the real state.
        _pushSwitch = new SwitchPreferenceCompat(RequireContext())
        {
            Key = PushNotificationsKey,
            Title = LocalizationHelper.GetLocalizedText("settings_push_notifications"),
            Enabled = false
        };
        _pushSwitch.PreferenceChange += PushSwitch_PreferenceChange;
        screen.AddPreference(_pushSwitch);
        PreferenceScreen = screen;
    }

    public override async void OnStart()
    {
        base.OnStart();
        if (Activity is WilmaActivity activity)
            activity.ToolbarTextResource = "menu_settings";

        try
        {
            // If either call throws, the error is only tracked and the switch stays disabled.
            var canSet = await ViewModel.CanSetPushNotificationsState();
            _pushSwitch.Checked = await ViewModel.ArePushNotificationsEnabled();
            _pushSwitch.Enabled = canSet;
            // A null summary clears any earlier "unavailable" text once push can be set again.
            _pushSwitch.Summary = canSet ? null : LocalizationHelper.GetLocalizedText("settings_push_unavailable");
        }
        catch (Exception ex)
        {
            Crashes.TrackError(ex);
        }
    }

    /// <summary>
    /// The whole body is wrapped so no exception escapes this async void handler, except from the
    /// cast or the lines before the try.
    /// </summary>
    private async void PushSwitch_PreferenceChange(object sender, Preference.PreferenceChangeEventArgs e)
    {
        var on = (bool)e.NewValue;
        // The switch is set here rather than by the handled change, so a failure below can turn it back.
        e.Handled = false;
        _pushSwitch.Checked = on;
        _pushSwitch.Enabled = false;
        try
        {
            await ViewModel.SetPushNotificationsState(on);
            if (on)
                await ViewModel.SubscribeNotificationChannels();
            else
                await ViewModel.UnsubscribePushNotifications();
        }
        catch (Exception ex)
        {
            Crashes.TrackError(ex);
            // Restores the state from before the tap.
            _pushSwitch.Checked = !on;
            Toast.MakeText(Context, LocalizationHelper.GetLocalizedText("something_went_wrong"), ToastLength.Short)?.Show();
        }
        finally
        {
            // Re-enabled after success and failure alike.
            _pushSwitch.Enabled = true;
        }
    }
}
