/*
 * Checks where the app lands at start. With no account it opens add-account, and after a
 * successful sign-in a restart goes straight to the front page. A guardian run walks every drawer
 * section and switches role, then restarts after the server's trusted-device records are removed,
 * so the code must be entered again.
 */
namespace Wilma.Tests;

/// <summary>The start's routing through MainActivity, from the console host.</summary>
public class StartTests
{
    [Fact]
    public void StartRoutesToAddAccountThenTheFrontPage()
    {
        // A run without sign-in starts from empty app storage, so the start routes to adding an
        // account.
        using var app = new AppRun();
        Assert.StartsWith("=== AddAccountActivity", app.Screen);

        app.Do("tap btnSelectUrl");
        // The select-URL button lists schools; item 0 opens the credential form.
        Assert.StartsWith("=== AddAccountCredentialActivity", app.Do("item 0"));
        app.Do("type etLoginUsername pupil");
        app.Do("type etLoginPassword wrong");
        // A wrong password keeps the credential screen and shows the error label.
        Assert.Contains("[tvLoginError] Wrong username or password", app.Do("tap btnLogin"));

        app.Do("type etLoginPassword pupil123");
        var front = app.Do("tap btnLogin");
        Assert.StartsWith("=== MainActivity", front);
        Assert.Contains("fragments: NavigationDrawerFragment, ComingUpFragment", front);

        // Restart gives a new run over the stored account. Both runs are disposed at the end of
        // the test.
        using var again = app.Restart();
        Assert.StartsWith("=== MainActivity", again.Screen);
        Assert.Contains("ComingUpFragment", again.Screen);
        Assert.Contains("[NavigationHeaderName] Emil Berg", again.Screen);
    }

    [Fact]
    public void DrawerOpensEverySectionAndSwitchesRole()
    {
        using var app = AppRun.SignedIn("guardian", "guardian123", "123456");
        // The order matches the drawer indices the other tests use: 0 the front page through 10
        // settings.
        string[] sections = ["ComingUpFragment", "MessageViewPagerFragment", "NewsListFragment", "ScheduleFragment", "ReservationsFragment",
            "ExamPagerFragment", "GroupPagerFragment", "LessonNotePagerFragment", "SchoolListFragment", "UserAccountFragment", "SettingsFragment"];
        for (var i = 0; i < sections.Length; i++)
        {
            var section = app.Do($"item {i} NavigationMenu");
            Assert.Contains($"fragments: NavigationDrawerFragment, {sections[i]}", section);
            Assert.DoesNotContain("Something went wrong", section);
        }

        // Switched from the last section, not the front page: the drawer lists the new role's sections.
        Assert.Contains("1: Greta Berg (Guardian)", app.Do("tap NavigationHeaderName"));
        var switched = app.Do("item 1 NavigationMenu");
        Assert.Contains("[NavigationHeaderName] Greta Berg", switched);
        Assert.Contains("[NavigationHeaderRole] Guardian", switched);
        Assert.Contains("[NavigationMenu] list of 9", switched);
        var front = app.Do("item 0 NavigationMenu");
        Assert.Contains("fragments: NavigationDrawerFragment, ComingUpFragment", front);
        Assert.Contains("[NavigationHeaderName] Greta Berg", front);

        // A second start that the server asks for the code again: the code goes with this start's sign-in.
        Web.Store.TrustedDevices.RemoveAll(d => d.AccountId == Web.Store.Accounts.Single(a => a.Username == "guardian").Id);
        using var again = app.Restart();
        // The restart cannot sign in silently, so it lands on the user account section. Its first
        // account and first action lead to the code screen.
        Assert.Contains("fragments: NavigationDrawerFragment, UserAccountFragment", again.Screen);
        again.Do("item 0 listView");
        Assert.StartsWith("=== MfaActivity", again.Do("item 0 selectactionlist"));
        again.Do("type MfaCodeEditText 000000");
        // A wrong code only toasts; the correct code then reaches the front page.
        Assert.Contains("--- toast: Wrong code", again.Do("tap VerifyMfaLoginButton"));
        again.Do("type MfaCodeEditText 123456");
        Assert.Contains("fragments: NavigationDrawerFragment, ComingUpFragment", again.Do("tap VerifyMfaLoginButton"));
        // Emil's front page asks for his reservations with his role's form key of this sign-in.
        again.Do("tap NavigationHeaderName");
        // Switching to the pupil role must load its front page without the server's FormKey error.
        var pupil = again.Do("item 0 NavigationMenu");
        Assert.Contains("[NavigationHeaderName] Emil Berg", pupil);
        Assert.DoesNotContain("Invalid FormKey", pupil);
    }
}
