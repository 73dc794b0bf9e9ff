/*
 * Drives the lesson-note and directory screens through AppRun as pupil, teacher and guardian.
 * Assertions read the Web.Store observation objects directly. Note adds an observation to the
 * store and remembers it. A test that adds a lesson remembers it in the same way. Dispose removes
 * both, together with any observation the app created on an added lesson. Rows are found by their
 * text with Row rather than by fixed index, because notes added by the tests shift row positions.
 */
using System.Text.RegularExpressions;
using SchoolServer;

namespace Wilma.Tests;

/// <summary>
/// The lesson-note and directory jobs from their screens through the console host. Notes and
/// lessons a test adds to the replacement's store are taken out again, so the seed stays as it was.
/// </summary>
public sealed class LessonNoteJobTests : IDisposable
{
    /// <summary>
    /// Notes and lessons added in this test, kept for removal in Dispose.
    /// </summary>
    private readonly List<Observation> notes = [];
    private readonly List<Lesson> lessons = [];

    /// <summary>
    /// The value is discarded. Only the read of TestHost.Url matters, and it happens before any
    /// test writes to Web.Store.
    /// </summary>
    public LessonNoteJobTests() => _ = TestHost.Url;

    /// <summary>A note of teacher 11 (Mathematics, group 51) on lesson 91, or of another lesson.</summary>
    private Observation Note(int student, string date, int type = 1, int lesson = 91, int teacher = 11)
    {
        // Info numbers notes in the order they are added: the first note in a test is "Note 0",
        // which the editor assertions look for. Duration starts at 45, the value a refused save
        // must leave.
        var note = new Observation { Id = Web.Store.NextId(), StudentId = student, LessonId = lesson, Date = date, Duration = 45, TeacherId = teacher, TypeId = type, Info = $"Note {notes.Count}" };
        notes.Add(note);
        Web.Store.Observations.Add(note);
        return note;
    }

    /// <summary>
    /// Returns the index before ": " on the first line containing the text. For "  3: Mathematics |
    /// 08:15 | Absence | Lind Anna" and "Absence | Lind Anna" it gives 3. int.Parse throws if no
    /// line matches. Regex.Escape keeps characters like "(" literal.
    /// </summary>
    private static int Row(string screen, string text) => int.Parse(Regex.Match(screen, $@"(\d+): [^\n]*{Regex.Escape(text)}").Groups[1].Value);

    /// <summary>The teacher's view of Emil Berg's notes: Schools, class 7A, the student.</summary>
    private static AppRun TeacherOnEmil()
    {
        // Navigation item 4 is the directory, list item 0 is class 7A, and item 0 is Emil Berg.
        var app = AppRun.SignedIn("teacher", "teacher123");
        app.Do("item 4 NavigationMenu");
        app.Do("item 0 list");
        app.Do("item 0");
        return app;
    }

    public void Dispose()
    {
        // Also removes observations on added lessons, which the app created and no list here
        // tracks. Lessons are removed by reference.
        Web.Store.Observations.RemoveAll(o => notes.Any(n => n.Id == o.Id) || lessons.Any(l => l.Id == o.LessonId));
        Web.Store.Lessons.RemoveAll(lessons.Contains);
    }

    [Fact]
    public void PupilListsOwnNotes()
    {
        using var app = AppRun.SignedIn("pupil", "pupil123");
        // Navigation item 7 is the pupil's notes. The pupil gets no selection menu.
        var list = app.Do("item 7 NavigationMenu");
        Assert.Contains("LessonNotePagerFragment, ObservationListFragment", list);
        Assert.Contains("English | 09:00 | Late | Moss Brian", list);
        Assert.Contains("Mathematics | 08:15 | Absence | Lind Anna", list);
        Assert.DoesNotContain("menu: action_select", list);

        // Neither the pupil's list nor a note opened from it offers editing.
        var note = app.Do($"item {Row(list, "Late")} upload_recyclerview");
        Assert.StartsWith("=== ObservationActivity", note);
        Assert.Contains("[observationInfoText] Came ten minutes late", note);
        Assert.DoesNotContain("ObservationEdit", note);
    }

    [Fact]
    public void TeacherDeletesOwnNoteAndCannotEditAnothers()
    {
        // The note is type 1 by teacher 11, shown as "Absence | Lind Anna". Only this note, being
        // the teacher's own, offers Edit and Delete.
        var own = Note(21, "today-1");
        using var app = TeacherOnEmil();

        var others = app.Do($"item {Row(app.Screen, "English")} upload_recyclerview");
        Assert.Contains("[observationTeacherText] Moss Brian", others);
        Assert.DoesNotContain("ObservationEdit", others);
        app.Do("back");

        var note = app.Do($"item {Row(app.Screen, "Absence | Lind Anna")} upload_recyclerview");
        Assert.Contains("[observationInfoText] Note 0", note);
        Assert.Contains("menu: ObservationEdit \"Edit\", ObservationDelete \"Delete\"", note);
        app.Do("menu ObservationDelete");
        var list = app.Do("dialog Yes");
        Assert.StartsWith("=== StudentActivity", list);
        Assert.Contains("--- toast: Removed", list);
        Assert.DoesNotContain(Web.Store.Observations, o => o.Id == own.Id);
        // Deleting removes only the teacher's own note. Seed note 81 stays.
        Assert.Contains(Web.Store.Observations, o => o.Id == 81);
    }

    [Fact]
    public void GuardianSendsAnExcuseForTwoNotes()
    {
        var first = Note(21, "today-1");
        var second = Note(21, "today-2");
        using var app = AppRun.SignedIn("guardian", "guardian123", "123456");
        app.Do("item 7 NavigationMenu");
        app.Do("menu action_select");
        app.Do("item 1 upload_recyclerview");
        var chosen = app.Do("item 3 upload_recyclerview");
        // Rows 1 and 3 carry "(x)" once chosen in selection mode.
        Assert.Matches(@"1: Mathematics[^\n]*\(x\)\n[^\n]*\n\s+3: Mathematics[^\n]*\(x\)", chosen);

        var clearance = app.Do("menu action_accept");
        Assert.StartsWith("=== ObservationClearanceActivity", clearance);
        Assert.Contains("2: Family reason", clearance);
        // Reason option 1 is stored as "Illness" on both notes. Seed note 81 keeps an empty
        // ClearanceType.
        app.Do("pick excuse_reason 1");
        app.Do("type excuse_text Flu");
        var list = app.Do("tap button_save");

        Assert.Contains("--- toast: Excuse sent", list);
        Assert.All(new[] { first, second }, n => Assert.Equal(("Illness", "Flu"), (n.ClearanceType, n.ClearanceInfo)));
        Assert.Equal("", Web.Store.Observations.Single(o => o.Id == 81).ClearanceType);
    }

    [Fact]
    public void TeacherAddsNotesForChosenStudentsAndLesson()
    {
        // DayOfWeek counts Sunday as 0. (d + 6) % 7 + 1 maps Monday 1 to 1 and Sunday 0 to 7, so
        // the new lesson falls on today.
        var lesson = new Lesson { Id = Web.Store.NextId(), GroupId = 51, Day = ((int)DateTime.Today.DayOfWeek + 6) % 7 + 1, Start = "13:00", End = "13:45", Rooms = ["T100"] };
        lessons.Add(lesson);
        Web.Store.Lessons.Add(lesson);
        using var app = AppRun.SignedIn("teacher", "teacher123");
        app.Do("item 4 NavigationMenu");
        var students = app.Do("item 0 list");
        Assert.Contains("menu: add_lesson_note \"New lesson note\"", students);

        app.Do("menu add_lesson_note");
        app.Do("item 0");
        // Students 0 and 1 (ids 21 and 22) are chosen, and the second shows "(x)".
        Assert.Contains("1: Holm Fiona | (x)", app.Do("item 1"));
        var lessonsShown = app.Do("menu done");
        // Picks the added 13:00 lesson by its row text.
        app.Do($"item {Row(lessonsShown, "MA7.1 [T100] | 13.00 - 13.45")}");
        var editor = app.Do("menu done");
        Assert.StartsWith("=== ObservationEditActivity \"New lesson note\"", editor);
        app.Do("pick lessonnote_task_view_spinner_categories 3");
        app.Do("type lessonnote_editor_message Book left at home");
        Assert.StartsWith("=== StudentListActivity", app.Do("menu lessonnotes_detail_done"));

        var added = Web.Store.Observations.Where(o => o.LessonId == lesson.Id).OrderBy(o => o.StudentId).ToList();
        Assert.Equal([21, 22], added.Select(o => o.StudentId));
        // Both new notes must carry category 3, the typed text, teacher 11 and today's date as
        // yyyy-MM-dd.
        Assert.All(added, o => Assert.Equal((3, "Book left at home", 11, DateTime.Today.ToString("yyyy-MM-dd")), (o.TypeId, o.Info, o.TeacherId, o.Date)));
    }

    [Fact]
    public void TeacherEditsOwnNote()
    {
        var own = Note(21, "today-1");
        using var app = TeacherOnEmil();
        app.Do($"item {Row(app.Screen, "Absence | Lind Anna")} upload_recyclerview");
        var editor = app.Do("menu ObservationEdit");
        Assert.Contains("[lessonnote_task_view_spinner_categories] <Absence>", editor);
        Assert.Contains("[lessonnote_editor_message] <Note 0>", editor);

        // Category option 2 and evaluation option 2 become TypeId 2 and OtherTypeId 2, and the
        // list then shows "Late | Equipment missing".
        app.Do("pick lessonnote_task_view_spinner_categories 2");
        app.Do("pick lessonnote_task_view_spinner_evaluations 2");
        app.Do("type lessonnote_editor_message Came late");
        app.Do("type lessonnote_editor_duration 10");
        Assert.Contains("--- toast: Tallennus onnistui", app.Do("menu lessonnotes_detail_done"));
        Assert.Equal((2, 2, "Came late", 10), (own.TypeId, own.OtherTypeId, own.Info, own.Duration));
        Assert.Contains("Mathematics | 08:15 | Late | Equipment missing | Lind Anna", app.Do("back"));
    }

    [Fact]
    public void NoteNoLongerEditableLeavesTheEditorEmpty()
    {
        var own = Note(21, "today-1");
        using var app = TeacherOnEmil();
        app.Do($"item {Row(app.Screen, "Absence | Lind Anna")} upload_recyclerview");
        // The note is removed from the server after it is opened. The editor then opens with no
        // category and none of another note's text.
        Web.Store.Observations.Remove(own);

        var editor = app.Do("menu ObservationEdit");
        Assert.StartsWith("=== ObservationEditActivity", editor);
        Assert.Contains("[lessonnote_task_view_spinner_categories] <>", editor);
        Assert.DoesNotContain("Good work", editor);
    }

    [Fact]
    public void SaveTheServerRefusesKeepsTheEditorOpen()
    {
        var own = Note(21, "today-1");
        using var app = TeacherOnEmil();
        app.Do($"item {Row(app.Screen, "Absence | Lind Anna")} upload_recyclerview");
        app.Do("menu ObservationEdit");
        // The server refuses 500 minutes, so the editor stays open and the stored Duration keeps
        // 45.
        app.Do("type lessonnote_editor_duration 500");

        var editor = app.Do("menu lessonnotes_detail_done");
        Assert.StartsWith("=== ObservationEditActivity", editor);
        Assert.Contains("--- toast: The duration 500 min is longer than the lesson", editor);
        Assert.Equal(45, own.Duration);
    }

    [Fact]
    public void DirectoryListsClassesStudentsAndAStudentsNotes()
    {
        // The teacher's run is disposed before the pupil's starts, because AppRun sets the storage
        // variable and synchronization context for the whole process.
        using (var teacher = AppRun.SignedIn("teacher", "teacher123"))
        {
            var classes = teacher.Do("item 4 NavigationMenu");
            Assert.Contains("=== MainActivity \"Classes\"", classes);
            Assert.Contains("0: 7A", classes);
            var students = teacher.Do("item 0 list");
            Assert.StartsWith("=== StudentListActivity \"7A\"", students);
            Assert.Contains("0: Berg Emil", students);
            Assert.Contains("1: Holm Fiona", students);
            var notes = teacher.Do("item 1");
            Assert.StartsWith("=== StudentActivity \"Holm Fiona\"", notes);
            Assert.Contains("Mathematics | 10:00 | Good work | Lind Anna", notes);
        }

        using var pupil = AppRun.SignedIn("pupil", "pupil123");
        // Navigation item 8 is the pupil's school list. The pupil's class list offers no
        // add_lesson_note menu.
        var schools = pupil.Do("item 8 NavigationMenu");
        Assert.Contains("1: Example day care", schools);
        Assert.Contains("0: 7A", pupil.Do("item 0 list"));
        var classmates = pupil.Do("item 0");
        Assert.StartsWith("=== StudentListActivity \"7A\"", classmates);
        Assert.DoesNotContain("add_lesson_note", classmates);
    }
}
