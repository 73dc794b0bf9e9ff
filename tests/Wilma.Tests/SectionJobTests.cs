/*
 * Opens the timetable, courses, exams and announcements through the drawer with AppRun, and calls
 * the announcement view model once through the container. The timetable tests count from Monday,
 * the Monday of the next week. One timetable test reaches the date picker through the current
 * activity's fragment manager, and another switches the activity to landscape to get the week
 * view.
 */
using Android.Content.Res;
using System.Text.RegularExpressions;
using Autofac;
using AndroidX.Fragment.App;
using Microsoft.Maui.ApplicationModel;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.ViewModels.Contracts;
using WilmaToolkit.Droid.V2;

namespace Wilma.Tests;

/// <summary>
/// The timetable, courses, exams and announcements, each opened from the drawer through the
/// console host as a teacher or a pupil uses them.
/// </summary>
public class SectionJobTests
{
    /// <summary>
    /// ((int)DayOfWeek + 6) % 7 gives days since Monday (Monday 0, Sunday 6), and 7 minus that
    /// gives days to the next Monday. On a Wednesday: (3 + 6) % 7 = 2, so 7 - 2 = 5. On a Monday it
    /// is 7, a week ahead rather than today.
    /// </summary>
    private static readonly DateTime Monday = DateTime.Today.AddDays(7 - ((int)DateTime.Today.DayOfWeek + 6) % 7);

    [Fact]
    public void TimetableByDayWithArrowsDatePickerAndALessonsGroup()
    {
        using var app = AppRun.SignedIn("teacher", "teacher123");
        app.Do("item 3 NavigationMenu");
        // The next Monday through the arrows: the teacher has only her mathematics lessons.
        var shown = "";
        // One right arrow per day from today up to Monday. shown keeps only the last screen, which
        // is Monday's.
        for (var day = DateTime.Today; day < Monday; day = day.AddDays(1)) shown = app.Do("tap dateArrowRight");
        Assert.Contains("[scheduleListView] list of 1:", shown);
        Assert.Contains("8.15 - 9.45 | MA7.1  (MA7.1 Mathematics 7A) | A101 / Lind Anna", shown);
        // One step back from Monday is Sunday, which has no lessons.
        Assert.Contains("[emptyLabel] No lessons", app.Do("tap dateArrowLeft"));

        // The date picker hands its date to the timetable as its OK button does.
        app.Do("tap dateText");
        var wednesday = Monday.AddDays(2);
        // The picker is found by its "DATE_PICKER" tag and OnDateSet is called as its OK would
        // call it. The month argument is zero-based, hence Month - 1.
        var picker = (WilmaDatePickerDialog)((FragmentActivity)Platform.CurrentActivity).SupportFragmentManager.FindFragmentByTag("DATE_PICKER");
        picker.OnDateSet(null, wednesday.Year, wednesday.Month - 1, wednesday.Day);
        // Back closes the picker and returns to the timetable, which now shows Wednesday's lesson.
        Assert.Contains("10.00 - 11.30 | MA7.1", app.Do("back"));

        // Tapping a lesson opens the group of its course, with that lesson's homework and notes.
        var group = app.Do("item 0 scheduleListView");
        Assert.StartsWith("=== GroupActivity \"MA7.1\"", group);
        Assert.Contains("Exercises 12-15 on page 40 | Adding fractions", group);
    }

    [Fact]
    public void TimetableByWeekInLandscape()
    {
        using var app = AppRun.SignedIn("pupil", "pupil123");
        // The orientation is set before the timetable is opened, so the fragment lays itself out
        // as a week.
        Platform.CurrentActivity.Resources.Configuration.Orientation = Orientation.Landscape;
        app.Do("item 3 NavigationMenu");
        // In the week view one right arrow moves a whole week, to the Monday to Sunday span.
        var week = app.Do("tap dateArrowRight");
        Assert.Contains($"[dateText] {Monday:dd.MM} - {Monday.AddDays(6):dd.MM}", week);
        Assert.Contains($"{Monday.AddDays(4):dd.MM}", week);
        // Split yields one more piece than there are matches, so the lengths minus one count the
        // caption occurrences: 3 for MA7.1 and 2 for EN7.1.
        Assert.Equal(3, week.Split("[caption] MA7.1").Length - 1);
        Assert.Equal(2, week.Split("[caption] EN7.1").Length - 1);
    }

    [Fact]
    public void CoursesByTimeAndOneCoursesTabs()
    {
        using var app = AppRun.SignedIn("pupil", "pupil123");
        // Drawer item 6 opens the course pager on tab 1. Tabs 0 and 2 each list a different course
        // set.
        var current = app.Do("item 6 NavigationMenu");
        Assert.Contains("0: MA7.1 Mathematics 7A | Lind Anna", current);
        Assert.Contains("1: EN7.1 English 7A | Moss Brian", current);
        Assert.Contains("0: HI6.2 History", app.Do("tab 0"));
        Assert.Contains("0: BI7.1 Biology", app.Do("tab 2"));
        Assert.Contains("0: MA7.1 Mathematics 7A", app.Do("tab 1"));

        // The course screen's tab 0 lists the members. Tab 1 holds the lesson diary, whose rows
        // open a dialog.
        var course = app.Do("item 0 widget_groups");
        Assert.StartsWith("=== GroupActivity \"MA7.1\"", course);
        Assert.Contains("0: Berg Emil", course);
        app.Do("tab 1");
        var diary = app.Do("item 0 fragment_listview");
        Assert.Contains("[diaryHomeworkText] Exercises 12-15 on page 40", diary);
        Assert.Contains("[diaryDiaryText] Adding fractions", diary);
        // Back closes only the diary dialog and keeps the course screen with its tabs.
        Assert.DoesNotContain("DiaryDialogFragment", app.Do("back"));
        Assert.Contains("Mathematics | Fractions test", app.Do("tab 2"));
        Assert.Contains("[text_noitems] No exams", app.Do("tab 3"));
    }

    [Fact]
    public void ExamsUpcomingAndPastAndOneExam()
    {
        using var app = AppRun.SignedIn("pupil", "pupil123");
        Assert.Contains("0: Mathematics | Fractions test", app.Do("item 5 NavigationMenu"));
        // The past exam's date is Today - 10, written as dd.MM.yyyy, followed by its time range
        // and the last field.
        Assert.Contains("0: English | Vocabulary test | " + DateTime.Today.AddDays(-10).ToString("dd.MM.yyyy") + " at 09:00 - 10:00 | 9", app.Do("tab 1"));
        Assert.Contains("0: Mathematics | Fractions test", app.Do("tab 0"));

        var exam = app.Do("item 0 exam_list");
        Assert.StartsWith("=== ExamActivity", exam);
        Assert.Contains("[exam_name] Fractions test", exam);
        Assert.Contains("[exam_info] Chapters 1-3", exam);

        // Each return to the pager shows its one page anew, the list tapped is the tab's own.
        app.Do("back");
        app.Do("tab 1");
        Assert.Contains("[exam_name] Vocabulary test", app.Do("item 0"));
        app.Do("back");
        // Exactly one exam_list on the page shows that the returned pager did not stack a second
        // page.
        Assert.Single(Regex.Matches(app.Do("tab 0"), @"\[exam_list\]"));
        Assert.Contains("[exam_name] Fractions test", app.Do("item 0 exam_list"));
    }

    [Fact]
    public void AnnouncementListOpensAnAnnouncement()
    {
        using var app = AppRun.SignedIn("pupil", "pupil123");
        var list = app.Do("item 2 NavigationMenu");
        // The first row is yesterday's announcement; an older one is kept out of the list.
        Assert.Contains("0: Library closed | " + DateTime.Today.AddDays(-1).ToString("dd.MM.yyyy") + " | The library is closed for inventory.", list);
        Assert.Contains("1: Sports day", list);
        Assert.DoesNotContain("Old news", list);
        // The screen closes itself when the announcement cannot be had.
        Assert.StartsWith("=== NewsActivity", app.Do("item 1 listview"));
    }

    [Fact]
    public async Task OneAnnouncementsContentFromItsViewModel()
    {
        using var container = TestHost.BuildContainer();
        await container.Resolve<IAddAccountViewModel>().Login(TestHost.Url, "pupil", "pupil123");
        var viewModel = container.Resolve<IAnnouncementViewModel>();
        // The view model is initialized with the role chosen by TrySetInitialRoleAsync.
        viewModel.Initialize(await container.Resolve<ISessionService>().TrySetInitialRoleAsync());

        var announcement = await viewModel.GetAnnouncementContent(101);
        Assert.Equal("Sports day", announcement.Title);
        Assert.Contains("Bring outdoor clothes", announcement.Content);
        // An id without an announcement gives null rather than an exception.
        Assert.Null(await viewModel.GetAnnouncementContent(999));
    }
}
