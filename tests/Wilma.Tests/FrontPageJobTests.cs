/*
 * Signs in as each seeded role through AppRun and checks what the front page lists and where its
 * items and buttons lead. A detail screen is left with "back" before the next item is tried. The
 * last test skips the screens. It drives the front-page view model in its own container after
 * removing the pupil's sessions from Web.Store, to show a load still succeeds.
 */
using Autofac;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.ViewModels.Contracts;

namespace Wilma.Tests;

/// <summary>
/// The front page (ComingUpFragment) as each seed role sees it right after signing in through the
/// console host, its items and buttons, and an expired session under its view model.
/// </summary>
public class FrontPageJobTests
{
    [Fact]
    public void PupilSeesEachSectionAndItsItemsOpenTheirScreens()
    {
        // No MFA code is passed, so the pupil lands straight on the front page.
        using var app = AppRun.SignedIn("pupil", "pupil123");
        var front = app.Screen;
        Assert.Contains("MA7.1 | 8.15 - 9.45 | A101", front);
        Assert.Contains("EN7.1 | Learn the words of chapter 4 | Moss Brian", front);
        Assert.Contains("Museum excursion | Lind Anna", front);
        Assert.Contains("Fractions test", front);
        Assert.Contains("Library closed | The library is closed for inventory.", front);
        Assert.Contains("Sports day", front);
        Assert.DoesNotContain("Old news", front);

        // Each item opens its detail screen, and "back" returns to the front page before the next
        // item.
        Assert.Contains("[exam_info] Chapters 1-3", app.Do("item 0 recyclerViewExams"));
        app.Do("back");
        Assert.Contains("[homework_text] Exercises 12-15 on page 40", app.Do("item 0 recyclerViewHomework"));
        app.Do("back");
        Assert.StartsWith("=== NewsActivity", app.Do("item 1 recyclerViewAnnouncements"));
        // The latest thread comes first; other tests may have written to one.
        var latest = System.Text.RegularExpressions.Regex.Match(app.Do("back"), @"\[recyclerViewMessages\] list of \d+:\n\s+0: ([^|\n]+?) \|").Groups[1].Value;
        Assert.StartsWith($"=== MessageActivityV2 \"{latest}\"", app.Do("item 0 recyclerViewMessages"));
        app.Do("back");
        Assert.StartsWith("=== GroupActivity", app.Do("item 0 recyclerViewSchedule"));
        app.Do("back");
        // A pupil in daycare reports a daycare absence.
        Assert.StartsWith("=== ReportDaycareAbsenceActivity", app.Do("tap myFab"));
    }

    [Fact]
    public void TeacherSeesTheFrontPageAtOnceAndItsButtonOpensTheMailbox()
    {
        using var app = AppRun.SignedIn("teacher", "teacher123");
        Assert.Contains("=== MainActivity \"Anna Lind\"", app.Screen);
        Assert.Contains("[recyclerViewSchedule]", app.Screen);
        Assert.Contains("Reading list | Moss Brian", app.Screen);
        Assert.Contains("Library closed", app.Screen);
        // The teacher's front page has no floating action button.
        Assert.DoesNotContain("[myFab]", app.Screen);

        Assert.Contains("MessageViewPagerFragmentV2", app.Do("tap sendMessage"));
    }

    [Fact]
    public void GuardianSeesFolderMessagesAndTheChildsNotes()
    {
        // The guardian needs the MFA code. Tapping the header and choosing item 1 switches to the
        // second role, Greta Berg.
        using var app = AppRun.SignedIn("guardian", "guardian123", "123456");
        Assert.Contains("Parents' evening | Lind Anna", app.Screen);

        app.Do("tap NavigationHeaderName");
        var guardian = app.Do("item 1 NavigationMenu");
        Assert.Contains("=== MainActivity \"Greta Berg\"", guardian);
        // Note dates are written relative to today in the dd.MM.yyyy form the front page prints.
        Assert.Contains("Moss Brian | " + Day(-6) + " 09:00 | Late | Came ten minutes late | English", guardian);
        Assert.Contains("Lind Anna | " + Day(-7) + " 08:15 | Absence | Mathematics", guardian);
        Assert.Contains("Fractions test", guardian);

        Assert.StartsWith("=== ObservationActivity", app.Do("item 0 recyclerViewObservations"));
        app.Do("back");
        Assert.StartsWith("=== ReportAbsenceActivity", app.Do("tap myFab"));
    }

    [Fact]
    public async Task ExpiredSessionSignsInAgainAndStillLoads()
    {
        // TrySetInitialRoleAsync selects the pupil's only role before the view model loads
        // anything.
        using var container = TestHost.BuildContainer();
        var account = await container.Resolve<IAddAccountViewModel>().Login(TestHost.Url, "pupil", "pupil123");
        var session = container.Resolve<ISessionService>();
        await session.TrySetInitialRoleAsync();
        var viewModel = container.Resolve<IFrontPageViewModel>();

        // The server forgets the pupil's session, as when it expires.
        var pupil = Web.Store.Accounts.Single(a => a.Username == "pupil").Id;
        // Every server session of the pupil is removed. A new one appearing after LoadExams shows
        // the client signed in again on its own.
        Web.Store.Sessions.RemoveAll(s => s.AccountId == pupil);

        await viewModel.LoadExams(false);
        Assert.Contains(viewModel.Exams, e => e.Name == "Fractions test");
        Assert.Contains(Web.Store.Sessions, s => s.AccountId == pupil);
    }

    /// <summary>
    /// Formats today plus the given days as dd.MM.yyyy. A negative count gives a past day.
    /// </summary>
    private static string Day(int days) => DateTime.Today.AddDays(days).ToString("dd.MM.yyyy");
}
