/*
 * Posts push messages and taps the resulting notifications through AppRun commands, then checks
 * which screen opens. Also flips the settings notification switch and reads the server store's
 * push registrations, and checks that the analytics service started and got the start and screen
 * events. Each test signs in fresh with AppRun.SignedIn and disposes the run when the using scope
 * ends.
 */
using SchoolServer;

namespace Wilma.Tests;

/// <summary>
/// Push notifications, the settings switch and the app's analytics, from the console host: the
/// host delivers a token and a received message the way Android does, then taps the notification.
/// </summary>
public class PushJobTests
{
    [Fact]
    public void TappedNotificationsOpenTheThreadAndTheLessonNotes()
    {
        using var app = AppRun.SignedIn("pupil", "pupil123");

        // The push carries the text shown in the notification and an m_id that selects the message
        // thread. Notification 0 is then tapped to open that thread, whose subject and body come
        // from the server store.
        var posted = app.Do("push message=Excursion m_id=501 id=21 type=2");
        Assert.Contains("--- notification 0 (CHANNEL_ID):", posted);
        Assert.Contains("| Excursion", posted);
        var thread = app.Do("notification 0");
        Assert.StartsWith("=== MessageActivityV2 \"Museum excursion\"", thread);
        Assert.Contains("We leave from the school yard at 9:00.", thread);

        // Back leaves the thread first, so the next notification tap starts from the same place as
        // the first one did.
        app.Do("back");
        // Same push shape, but with o_id in place of m_id: the tap opens the observation list
        // instead of a message thread.
        app.Do("push message=Late o_id=1 id=21 type=2");
        Assert.StartsWith("=== ObservationListActivity", app.Do("notification 0"));
    }

    [Fact]
    public void NotificationForAnUnknownRoleOpensNothing()
    {
        using var app = AppRun.SignedIn("pupil", "pupil123");
        // Identical to the first push except id=99 in place of 21. The tap then leaves the app on
        // MainActivity with the ComingUpFragment front page.
        app.Do("push message=Other m_id=501 id=99 type=2");
        var shown = app.Do("notification 0");
        Assert.StartsWith("=== MainActivity", shown);
        Assert.Contains("ComingUpFragment", shown);
    }

    [Fact]
    public void SettingsSwitchRegistersAndRemovesTheDevice()
    {
        using var app = AppRun.SignedIn("pupil", "pupil123");
        // Delivers the device token whose value later shows up as the registration's Channel in
        // Web.Store.PushRegistrations.
        app.Do("token settings-device");
        // Drawer item 10 is the settings section. With a token present the switch starts on.
        Assert.Contains("(x) Notifications", app.Do("item 10 NavigationMenu"));

        // The first tap turns the switch off and removes the store registration for this token.
        // The second tap adds it back with DeviceType "4".
        Assert.Contains("( ) Notifications", app.Do("tap Notifications"));
        Assert.DoesNotContain(Web.Store.PushRegistrations, p => p.Channel == "settings-device");
        Assert.Contains("(x) Notifications", app.Do("tap Notifications"));
        Assert.Contains(Web.Store.PushRegistrations, p => p.Channel == "settings-device" && p.DeviceType == "4");

        // The choice is kept: the switch reads it back.
        app.Do("tap Notifications");
        // Leaving settings and opening item 10 again rebuilds the screen, so the off state must
        // come from stored preferences, not from the old view.
        app.Do("item 0 NavigationMenu");
        Assert.Contains("( ) Notifications", app.Do("item 10 NavigationMenu"));
    }

    [Fact]
    public void ScreensAndTheStartReachAnalytics()
    {
        using var app = AppRun.SignedIn("pupil", "pupil123");
        // Drawer item 2 is the announcements list, which is why the LogScreen event below carries
        // NewsListFragment.
        app.Do("item 2 NavigationMenu");
        // Analytics must be among AppCenter.Services, meaning it was started, before its recorded
        // events are checked.
        Assert.Contains(typeof(Microsoft.AppCenter.Analytics.Analytics), Microsoft.AppCenter.AppCenter.Services);
        Assert.Contains(Microsoft.AppCenter.Analytics.Analytics.Events, e => e.Name == "InitializeApp");
        Assert.Contains(Microsoft.AppCenter.Analytics.Analytics.Events, e => e.Name == "LogScreen" && e.Properties["ScreenName"] == "NewsListFragment");
    }
}
