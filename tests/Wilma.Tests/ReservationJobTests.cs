/*
 * Exercises daycare reservations and absences through AppRun screen commands, plus one test that
 * drives IReservationEditViewModel straight from the Autofac container. The helpers build on each
 * other: Calendar signs in and opens drawer item 4, Day resets to the current month and steps to
 * the wanted day, Minutes turns an "Xh Ymin" label into minutes, and FrontPage re-enters the front
 * page by way of another section. All days are offsets from Today, so the expectations follow the
 * seed, whose editable days start at Today + 1. Some tests change Web.Store and undo their own
 * changes, because the server and its store live on across tests.
 */
using System.Text.RegularExpressions;
using Autofac;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Exceptions;

namespace Wilma.Tests;

/// <summary>
/// Daycare reservations and absences from the screens, through the console host, on the
/// seed's child Emil (reservations from today+1 are editable; the agreement is 160 hours a month).
/// </summary>
public class ReservationJobTests
{
    /// <summary>
    /// Read once for the class, so every offset in these tests shares one base day.
    /// </summary>
    private static readonly DateTime Today = DateTime.Today;

    /// <summary>
    /// The optional code is passed on for accounts that ask for one; the guardian uses "123456".
    /// </summary>
    private static AppRun Calendar(string username, string password, string mfaCode = null)
    {
        var app = AppRun.SignedIn(username, password, mfaCode);
        Assert.Contains("ReservationsFragment", app.Do("item 4 NavigationMenu"));
        return app;
    }

    /// <summary>Turns the calendar from this month to the day's month and taps the day.</summary>
    private static string Day(AppRun app, DateTime day)
    {
        // Resetting to the current month first makes the month count below independent of where
        // earlier calls left the calendar.
        app.Do("menu Today");
        // Month distance from Today's month; Math.Sign steps it toward zero one tap at a time.
        // Example: Today in November and the day in January of the next year gives 1*12 + 1 - 11 =
        // 2, so two right taps; a day in the previous month gives -1, so one left tap.
        for (var m = (day.Year - Today.Year) * 12 + day.Month - Today.Month; m != 0; m -= Math.Sign(m))
            app.Do(m > 0 ? "tap calendarRight_Button" : "tap calendarLeft_Button");
        // Tapping the day number picks the day within the shown month.
        var screen = app.Do($"tap {day.Day}");
        // The leading space and dd.MM.yyyy pin the selected day's header, so a wrong month or a
        // wrong tap fails here rather than in the caller's asserts.
        Assert.Contains($" {day:dd.MM.yyyy}", screen);
        return screen;
    }

    /// <summary>The front page opened again by way of another section: after the first sign-in it
    /// shows its content, the absence button included, only then.</summary>
    private static void FrontPage(AppRun app, int otherSection)
    {
        app.Do($"item {otherSection} NavigationMenu");
        // The returned front page must hold [myFab], or a later "tap myFab" has nothing to press.
        Assert.Contains("[myFab]", app.Do("item 0 NavigationMenu"));
    }

    private static int Minutes(string screen, string id)
    {
        // Captures a signed hour count and a minute count after the bracketed id. Example:
        // "[timeReserved] 3h 15min" gives 3*60 + 15 = 195.
        var m = Regex.Match(screen, $@"\[{id}\] (-?\d+)h (\d+)min");
        // The whole screen is the failure message, so a missing label shows what was rendered
        // instead.
        Assert.True(m.Success, screen);
        return int.Parse(m.Groups[1].Value) * 60 + int.Parse(m.Groups[2].Value);
    }

    [Fact]
    public void CalendarShowsTheDaysTheHoursAndDeletes()
    {
        using var app = Calendar("pupil", "pupil123");
        // The seed books Today + 1 from 08:00 to 16:00 and Today + 2 from 08:00 to 15:00. Only the
        // editable second day is checked for a delete button.
        Assert.Contains("[reservations_Tekstikentt채] 08:00 - 16:00", Day(app, Today.AddDays(1)));
        var second = Day(app, Today.AddDays(2));
        Assert.Contains("[reservations_Tekstikentt채] 08:00 - 15:00", second);
        Assert.Contains("[deleteReservation_Button]", second);

        // Days before the first editable day can be neither added to nor deleted from.
        var past = Day(app, Today.AddDays(-1));
        // Yesterday still shows its booking, but neither it nor today offers add or delete, since
        // editing starts at Today + 1.
        Assert.Contains("[reservations_Tekstikentt채] 08:00 - 16:00", past);
        Assert.DoesNotContain("[addReservation_Button]", past);
        Assert.DoesNotContain("[deleteReservation_Button]", past);
        Assert.DoesNotContain("[addReservation_Button]", Day(app, Today));

        // The hours bar: what is available and what is reserved make up the month's agreement.
        var day = Today.AddDays(9);
        // The 09:00 - 12:00 booking on Today + 9 is 180 minutes, which is why deleting it later
        // lowers the reserved time by exactly 180.
        Assert.Contains("[reservations_Tekstikentt채] 09:00 - 12:00", Day(app, day));
        var hours = app.Do("tap bottomReservationTimeBar");
        var reserved = Minutes(hours, "timeReserved");
        // Available plus reserved must equal the 160-hour agreement: 160 * 60 = 9600 minutes.
        Assert.Equal(160 * 60, Minutes(hours, "timeAvailable") + reserved);
        app.Do("back");

        // Delete applies to the day Day last selected, here Today + 9. The confirmation dialog's
        // Yes performs it.
        app.Do("tap deleteReservation_Button");
        var deleted = app.Do("dialog Yes");
        Assert.Contains("[reservations_Tekstikentt채] No reservation", deleted);
        Assert.DoesNotContain("[deleteReservation_Button]", deleted);
        Assert.Equal(reserved - 180, Minutes(app.Do("tap bottomReservationTimeBar"), "timeReserved"));
        app.Do("back");
    }

    [Fact]
    public void GuardianEditsTheReservationsOfADay()
    {
        // The guardian account signs in with its extra code.
        using var app = Calendar("guardian", "guardian123", "123456");
        var day = Today.AddDays(11);
        Day(app, day);
        Assert.Contains("[reservation_edit_date]", app.Do("tap addReservation_Button"));
        // Two ranges for the same day. Each row is saved when its end-time dialog is confirmed,
        // which is when the toast appears.
        foreach (var (row, start, end) in new[] { (0, "07:45", "11:00"), (1, "12:00", "15:30") })
        {
            app.Do("tap add_reservation_row");
            // Opens the start picker of that row in reservation_edit_list. Pick sets the time and
            // OK confirms it before the end picker is opened.
            app.Do($"item {row} reservation_edit_list reservationStartTimeContainer");
            app.Do($"pick {start}");
            app.Do("dialog OK");
            app.Do($"item {row} reservation_edit_list reservationEndTimeContainer");
            app.Do($"pick {end}");
            Assert.Contains("--- toast: Reservation saved", app.Do("dialog OK"));
        }
        // Changing the end of the first one replaces it.
        app.Do("item 0 reservation_edit_list reservationEndTimeContainer");
        app.Do("pick 11:30");
        var edited = app.Do("dialog OK");
        Assert.Contains("0: 07:45 | 11:30", edited);
        Assert.Contains("1: 12:00 | 15:30", edited);

        // A row added after an unsaved one is deleted takes its own times.
        app.Do("tap add_reservation_row");
        app.Do("tap add_reservation_row");
        app.Do("item 2 reservation_edit_list reservationDeleteBtn");
        app.Do("tap add_reservation_row");
        app.Do("item 3 reservation_edit_list reservationStartTimeContainer");
        app.Do("pick 16:00");
        var added = app.Do("dialog OK");
        Assert.Contains("2: 00:00 | 00:00", added);
        Assert.Contains("3: 16:00 | 00:00", added);

        // Back returns to the calendar, which lists only the saved ranges, one per line. The
        // unsaved rows with 00:00 ends do not appear.
        Assert.Contains("[reservations_Tekstikentt채] 07:45 - 11:30\n12:00 - 15:30", app.Do("back"));
    }

    [Fact]
    public async Task ADayNoLongerEditableIsRefused()
    {
        // Builds the app's container directly, so the view models are used without any screen.
        using var container = TestHost.BuildContainer();
        var account = await container.Resolve<IAddAccountViewModel>().Login(TestHost.Url, "pupil", "pupil123");
        var edit = container.Resolve<IReservationEditViewModel>();
        // Picks the session whose ParentId is the signed-in account. Single requires exactly one
        // such session.
        await edit.SessionService.SetSelectedUserAsync(edit.SessionService.GetSessions(r => r.ParentId == account.Id).Single());

        // Initialized for Today, which is not editable. The server refuses the save with an API
        // error, and ThrowsAnyAsync also accepts types derived from ApiErrorException.
        await edit.Initialize(Today);
        var row = edit.AddEmptyRow();
        edit.SetStartTime(row.Id, 8, 0);
        edit.SetEndTime(row.Id, 12, 0);
        var refused = await Assert.ThrowsAnyAsync<ApiErrorException>(() => edit.SaveReservation(row.Id));
        Assert.Equal("The day can no longer be booked", refused.WilmaError.Description);
    }

    [Fact]
    public void MassBookingShowsTheSummaryAndTheRefusedDays()
    {
        using var app = Calendar("pupil", "pupil123");
        // Mass booking opens a creator where the end date is picked before the start date. Both
        // are confirmed with OK and echoed back as dd.MM.yyyy.
        app.Do("tap massReservation_Button");
        app.Do("tap enddate_view");
        app.Do($"pick {Today.AddDays(21):yyyy-MM-dd}");
        app.Do("dialog OK");
        app.Do("tap startdate_view");
        app.Do($"pick {Today.AddDays(15):yyyy-MM-dd}");
        var creator = app.Do("dialog OK");
        Assert.Contains($"[startdate_textview] {Today.AddDays(15):dd.MM.yyyy}", creator);
        Assert.Contains($"[enddate_textview] {Today.AddDays(21):dd.MM.yyyy}", creator);
        // Tapping each weekday button selects every day of the week for the range Today + 15 to
        // Today + 21.
        foreach (var day in new[] { "monday", "tuesday", "wednesday", "thursday", "friday", "saturday", "sunday" })
            app.Do($"tap button_{day}");

        var summary = app.Do("tap next_button");
        Assert.StartsWith("=== ReservationSummaryActivity", summary);
        Assert.Contains("[summary_times] 08:00 - 16:00", summary);
        // Each summary row is a month, a four-digit year and the booked hours out of 160; the
        // hours may have one decimal.
        Assert.Matches(@"0: \w+ \d{4} \| \d+(\.\d)? / 160h", summary);

        app.Do("tap summary_save_button");
        // Saving with Yes leaves the summary showing only the refused days: one row, Today + 17,
        // refused for overlapping an existing reservation.
        var refused = app.Do("dialog Yes");
        Assert.Contains("[summary_list] list of 1:", refused);
        Assert.Contains($"0: {Today.AddDays(17):dd.MM.yyyy} | Overlaps an existing reservation", refused);

        // After the second save the calendar is reachable again, and a day from the range shows
        // the summary's 08:00 - 16:00.
        app.Do("tap summary_save_button");
        Assert.Contains("[reservations_Tekstikentt채] 08:00 - 16:00", Day(app, Today.AddDays(20)));
    }

    [Fact]
    public void DaycareAbsenceIsReportedForToday()
    {
        using var app = AppRun.SignedIn("pupil", "pupil123");
        // Enters the front page through section 4 so the absence button is present.
        FrontPage(app, 4);
        var form = app.Do("tap myFab");
        Assert.StartsWith("=== ReportDaycareAbsenceActivity", form);
        // The reason list starts on Illness; picking index 1 selects Holiday, as the saved text
        // confirms.
        Assert.Contains("[autocomplete_absence_reason] <Illness>", form);
        app.Do("pick autocomplete_absence_reason 1");
        var saved = app.Do("tap button_save");
        Assert.Contains("--- toast: Absence reported", saved);
        Assert.Contains("[textview_absencereason] Reason Holiday", saved);

        // Once reported, the day's absence is shown and cannot be reported again.
        app.Do("back");
        // Reopening the form shows the stored absence and no reason picker, so a second report for
        // the day is not possible.
        var again = app.Do("tap myFab");
        Assert.Contains("[textview_absencereason] Reason Holiday", again);
        Assert.DoesNotContain("[autocomplete_absence_reason]", again);

        // Saving at once reports the reason the form starts with.
        Web.Store.DaycareAbsences.RemoveAt(Web.Store.DaycareAbsences.Count - 1);
        app.Do("back");
        app.Do("tap myFab");
        Assert.Contains("[textview_absencereason] Reason Illness", app.Do("tap button_save"));
        // Removed again so that later tests find the store without this absence.
        Web.Store.DaycareAbsences.RemoveAt(Web.Store.DaycareAbsences.Count - 1);
    }

    [Fact]
    public void SchoolAbsenceReportFromTheFrontPage()
    {
        using var app = AppRun.SignedIn("guardian", "guardian123", "123456");
        // The header name opens the role list; item 1 there is the guardian role.
        app.Do("tap NavigationHeaderName");
        Assert.Contains("[NavigationHeaderRole] Guardian", app.Do("item 1 NavigationMenu"));
        var form = app.Do("tap myFab");
        Assert.StartsWith("=== ReportAbsenceActivity", form);
        Assert.Contains("[absence_heading] Absence of Berg Emil", form);
        // Reason index 1 is "Family reason", as the reopened form shows below.
        app.Do("pick excuse_reason 1");
        app.Do("type excuse_text At the dentist");
        Assert.Contains("--- toast: Absence reported", app.Do("tap button_save"));

        // Returning to the front page through section 2 and reopening the form shows the last
        // report's reason and text as its starting values.
        FrontPage(app, 2);
        var again = app.Do("tap myFab");
        Assert.Contains("[excuse_reason] <Family reason>", again);
        Assert.Contains("[excuse_text] <At the dentist>", again);
    }
}
