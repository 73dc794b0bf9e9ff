namespace Wilma.Tests;

/// <summary>The start's routing through MainActivity, from the console host.</summary>
public class StartTests
{
    [Fact]
    public void StartRoutesToAddAccountThenTheFrontPage()
    {
        using var app = new AppRun();
        Assert.StartsWith("=== AddAccountActivity", app.Screen);

        app.Do("tap btnSelectUrl");
        Assert.StartsWith("=== AddAccountCredentialActivity", app.Do("item 0"));
        app.Do("type etLoginUsername pupil");
        app.Do("type etLoginPassword wrong");
        Assert.Contains("[tvLoginError] Wrong username or password", app.Do("tap btnLogin"));

        app.Do("type etLoginPassword pupil123");
        var front = app.Do("tap btnLogin");
        Assert.StartsWith("=== MainActivity", front);
        Assert.Contains("fragments: NavigationDrawerFragment, ComingUpFragment", front);

        using var again = app.Restart();
        Assert.StartsWith("=== MainActivity", again.Screen);
        Assert.Contains("ComingUpFragment", again.Screen);
        Assert.Contains("[NavigationHeaderName] Emil Berg", again.Screen);
    }

    [Fact]
    public void DrawerOpensEverySectionAndSwitchesRole()
    {
        using var app = AppRun.SignedIn("guardian", "guardian123", "123456");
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
    }
}
