/*
 * Drives the message threads through AppRun screens against the in-process school server, then
 * reads Web.Store.Threads to check what the app sent. Screens load without being awaited, so Until
 * repeats a harmless command until the expected text renders, and Eventually polls store
 * conditions. Row finds a row number by its text, and Open taps that row and waits for the
 * thread's sender label. The store's threads persist between tests, so checks compare counts
 * before and after or look up threads by unique names.
 */
using System.Text.RegularExpressions;
using Autofac;
using SchoolServer;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Core.ViewModels.Contracts.Messaging.V2;

namespace Wilma.Tests;

/// <summary>
/// The message-thread jobs (folders, threads, drafts, search, trash, recipients, read receipts) of
/// the pupil and the teacher, mostly from their screens through the console host, against the
/// school-server replacement; what the app sends is read back from the replacement's store.
/// </summary>
public class ThreadMessageJobTests
{
    /// <summary>
    /// Ids compared against the store's Author, Recipients, LastRead keys, Trashed and Deleted
    /// values.
    /// </summary>
    private const string Pupil = "00000000-0000-4000-8000-000000000021";
    private const string Anna = "00000000-0000-4000-8000-000000000011";
    private const string Brian = "00000000-0000-4000-8000-000000000012";
    private const string Greta = "00000000-0000-4000-8000-000000000031";

    /// <summary>
    /// Single throws when no thread or more than one thread has the name, so each test's subjects
    /// must be unique in the store.
    /// </summary>
    private static MsgThread Thread(string name) => Web.Store.Threads.Single(t => t.Name == name);

    /// <summary>The number of the list row that shows the text.</summary>
    private static int Row(string screen, string text) =>
        int.Parse(Regex.Match(screen, $@"^\s*(\d+): [^\n]*{Regex.Escape(text)}", RegexOptions.Multiline).Groups[1].Value);

    /// <summary>Runs the command, then gives the loads the app starts without awaiting them time to show.</summary>
    private static string Until(AppRun app, string command, string expected, string harmless)
    {
        app.Do(command);
        // At most 30 rounds of 100 ms, about 3 seconds. Each round reruns the harmless command so
        // the screen is rendered again. The last screen is returned even without the expected
        // text, and the caller's asserts then fail.
        for (var i = 0; i < 30 && !app.Screen.Contains(expected); i++)
        {
            System.Threading.Thread.Sleep(100);
            app.Do(harmless);
        }
        return app.Screen;
    }

    /// <summary>Waits for what the app sends without waiting for the answer.</summary>
    private static void Eventually(Func<bool> condition)
    {
        // Polls about 3 seconds, then checks once more, so a condition that turns true at the last
        // moment still passes.
        for (var i = 0; i < 30 && !condition(); i++)
            System.Threading.Thread.Sleep(100);
        Assert.True(condition());
    }

    /// <summary>
    /// Drawer item 1 is messages; "tab 0" re-renders the inbox while waiting.
    /// </summary>
    private static string Messages(AppRun app, string expected) => Until(app, "item 1 NavigationMenu", expected, "tab 0");

    private static string Folder(AppRun app, int tab, string expected) => Until(app, $"tab {tab}", expected, $"tab {tab}");

    /// <summary>
    /// Waits for [sender_tv], the thread view's label, by tapping that label as the harmless
    /// command.
    /// </summary>
    private static string Open(AppRun app, string folder, string subject) =>
        Until(app, $"item {Row(folder, subject)} recyclerView", "[sender_tv]", "tap sender_tv");

    [Fact]
    public void FoldersListTheThreadsAndSearchNarrowsThem()
    {
        using var app = AppRun.SignedIn("pupil", "pupil123");
        // Tabs 0 to 3 are Inbox, Sent, Drafts and Trash; the folder helpers use these indices.
        var inbox = Messages(app, "Excursion photos");
        Assert.Contains("[tabs] tabs: 0: Inbox | 1: Sent | 2: Drafts | 3: Trash", inbox);
        Assert.Matches(@"\d: Museum excursion \| .* \| Lind Anna", inbox);
        Assert.Matches(@"\d: Excursion photos \| .* \| Moss Brian", inbox);
        Assert.Matches(@"\d: Lost calculator \| .* \| Lind Anna,Moss Brian,Ness Carla", app.Do("tab 1"));

        app.Do("tab 0");
        // Typing into the search box narrows the shown folder to matching threads.
        var found = app.Do("type SearchMessages photos");
        Assert.Contains("Excursion photos", found);
        Assert.DoesNotContain("Museum excursion", found);
        Assert.Contains("[empty_list_indicator] No messages", app.Do("type SearchMessages no such words"));
    }

    [Fact]
    public async Task SearchPagesPastTheFirstPageWithTheServersCursor()
    {
        // A fresh storage directory keeps this container's saved state apart from the other
        // tests'. The finally block restores the old value even when an assert fails.
        var storage = Environment.GetEnvironmentVariable("ESSENTIALS_STORAGE_DIR");
        Environment.SetEnvironmentVariable("ESSENTIALS_STORAGE_DIR", Directory.CreateTempSubdirectory("wilma-threads").FullName);
        try
        {
            using var container = TestHost.BuildContainer();
            var account = container.Resolve<IAddAccountViewModel>();
            await account.Login(TestHost.Url, "pupil", "pupil123");
            await account.SessionService.TrySetInitialRoleAsync();
            var list = container.Resolve<IMessageListViewModelV2>();

            // With limit 1 the two matching threads need two pages. The first page's NextCursor
            // fetches the second, whose cursor is null. The subjects are sorted because the page
            // order is not checked.
            var first = await list.SearchForDiscussionThreads("excursion", "received", limit: 1);
            var second = await list.SearchForDiscussionThreads("excursion", "received", 1, first.NextCursor);

            Assert.NotNull(first.NextCursor);
            Assert.Null(second.NextCursor);
            Assert.Equal(["Excursion photos", "Museum excursion"], first.Items.Concat(second.Items).Select(t => t.Subject).Order());
        }
        finally
        {
            Environment.SetEnvironmentVariable("ESSENTIALS_STORAGE_DIR", storage);
        }
    }

    [Fact]
    public void ReadAThreadReplyToAllAndToTheSender()
    {
        using var app = AppRun.SignedIn("pupil", "pupil123");
        var thread = Open(app, Messages(app, "Excursion photos"), "Excursion photos");
        Assert.Contains("The photos of the last excursion are on the notice board. | ", thread);
        Assert.Contains("[sender_tv] Moss Brian", thread);
        var photos = Thread("Excursion photos");
        // The read mark is sent without being awaited, so the store is polled until LastRead for
        // the pupil reaches the highest message id.
        Eventually(() => photos.LastRead[Pupil] == photos.Messages.Max(m => m.Id));

        // An empty reply is not sent.
        var count = photos.Messages.Count;
        app.Do("tap send_button");
        Assert.Equal(count, photos.Messages.Count);

        app.Do("type edit_text Thank you!");
        Assert.Matches(@"\d: Thank you! \| .* \| Berg Emil", app.Do("tap send_button"));
        // [^1] is the last message, the one the reply appended.
        Assert.Equal((Pupil, "Thank you!"), (photos.Messages[^1].Author, photos.Messages[^1].Text));

        // Selecting the first message enables the reply-to-participant action, which starts a new
        // thread to that message's sender only.
        app.Do("item 0 chat_recyclerview");
        app.Do("menu action_reply_to_participant");
        app.Do("type edit_text Could I have a copy?");
        var fresh = app.Do("tap send_button");
        Assert.StartsWith("=== MessageActivityV2 \"Re: Excursion photos\"", fresh);
        Assert.Contains("--- toast: New conversation started", fresh);
        var copy = Thread("Re: Excursion photos");
        // The new thread's only recipient is the sender, the id the Brian constant holds.
        Assert.Equal([Brian], copy.Recipients);
        Assert.Equal("Could I have a copy?", copy.Messages.Single().Text);

        // The details and back again keep the new thread.
        app.Do("menu action_details");
        Assert.StartsWith("=== MessageActivityV2 \"Re: Excursion photos\"", app.Do("back"));
    }

    [Fact]
    public void MarkUnreadTrashRestoreAndDeleteForGood()
    {
        using var app = AppRun.SignedIn("pupil", "pupil123");
        var inbox = Messages(app, "Museum excursion");
        Open(app, inbox, "Museum excursion");
        var museum = Thread("Museum excursion");
        // GetValueOrDefault covers a pupil without a LastRead entry yet, which gives 0.
        Eventually(() => museum.LastRead.GetValueOrDefault(Pupil) == museum.Messages.Max(m => m.Id));
        // Marking unread returns to the message list and moves LastRead below the latest message
        // id.
        Assert.StartsWith("=== MainActivity \"Messages\"", app.Do("menu action_mark_as_unread"));
        Assert.True(museum.LastRead[Pupil] < museum.Messages.Max(m => m.Id));

        // A thread in the trash offers restore and delete, not unread or trash.
        var trashed = Open(app, Folder(app, 3, "Old timetable"), "Old timetable");
        Assert.Contains("The timetable for the autumn term.", trashed);
        Assert.Contains("menu: action_details \"Details\", action_restore_thread \"Restore\", action_delete \"Delete\"", trashed);
        var old = Thread("Old timetable");
        Assert.Contains("--- toast: Conversation restored", app.Do("menu action_restore_thread"));
        Assert.DoesNotContain(Pupil, old.Trashed);

        // After the restore the thread is back in the inbox. Delete there moves it to the trash
        // after the dialog.
        Open(app, Folder(app, 0, "Old timetable"), "Old timetable");
        app.Do("menu action_delete");
        Assert.Contains("--- toast: Conversation moved to the trash", app.Do("dialog Move to trash"));
        Assert.Contains(Pupil, old.Trashed);

        Open(app, Folder(app, 3, "Old timetable"), "Old timetable");
        // Delete on a thread already in the trash warns that it deletes for good. The confirming
        // button keeps the same text, and the pupil is added to Deleted.
        Assert.Contains("The conversation will be deleted for good.", app.Do("menu action_delete"));
        var gone = app.Do("dialog Move to trash");
        Assert.Contains("--- toast: Conversation deleted", gone);
        Assert.DoesNotContain("Old timetable", gone);
        Assert.Contains(Pupil, old.Deleted);
    }

    [Fact]
    public void CancelledThreadTakesNoMoreReplies()
    {
        // The using block ends the pupil's run before the teacher signs in.
        using (var pupil = AppRun.SignedIn("pupil", "pupil123"))
        {
            Messages(pupil, "Excursion photos");
            Open(pupil, Folder(pupil, 1, "Lost calculator"), "Lost calculator");
            Assert.Contains("Cancel conversation?", pupil.Do("menu action_trash_or_cancel"));
            Assert.Contains("--- toast: Conversation cancelled", pupil.Do("dialog Confirm"));
        }
        var lost = Thread("Lost calculator");
        Assert.Equal("Cancelled", lost.Status);

        using var teacher = AppRun.SignedIn("teacher", "teacher123");
        Open(teacher, Messages(teacher, "Lost calculator"), "Lost calculator");
        teacher.Do("type edit_text I have it");
        // Replying to the cancelled thread fails with a toast, and the thread keeps its single
        // message.
        Assert.Contains("--- toast: Sending the message failed", teacher.Do("tap send_button"));
        Assert.Single(lost.Messages);
    }

    [Fact]
    public void DetailsListTheParticipantsAndTheAuthorAddsOne()
    {
        using (var teacher = AppRun.SignedIn("teacher", "teacher123"))
        {
            Messages(teacher, "Museum excursion");
            Open(teacher, Folder(teacher, 1, "Museum excursion"), "Museum excursion");
            var details = teacher.Do("menu action_details");
            Assert.Contains("[txtSender] Lind Anna", details);
            Assert.Contains("0: Berg Emil, EB | Student, 7A", details);
            Assert.Contains("1: Holm Fiona, FH | Student, 7A", details);

            // Pupils already in the thread are not offered.
            var offered = Until(teacher, "type atxAvailableRecipients Berg", "0: Berg Greta", "tap txtSender");
            // The regex requires the suggestion list to hold only row 0, directly followed by the
            // recipients label, so pupils already in the thread are not offered.
            Assert.Matches(@"\[atxAvailableRecipients\] <Berg>[^\n]*\n\s+0: Berg Greta\n\s+\[txtRecipientsLabel\]", offered);
            var added = teacher.Do("item 0 atxAvailableRecipients");
            Assert.Contains("2: Berg Greta, GB | Guardian, Berg Emil", added);
            Assert.Contains("[txtRecipientsLabel] Recipients (3)", added);
            Assert.Contains(Greta, Thread("Museum excursion").Recipients);
            // Back from the details returns to the same thread's view fragment.
            Assert.StartsWith("=== MessageActivityV2 \"Museum excursion\"\nfragments: MessageThreadViewFragment", teacher.Do("back"));
        }

        // A recipient may not add anyone, and sees only the count of the names hidden from them.
        using var pupil = AppRun.SignedIn("pupil", "pupil123");
        Open(pupil, Messages(pupil, "Excursion photos"), "Excursion photos");
        var seen = pupil.Do("menu action_details");
        // A recipient sees a count of the hidden names and no field for adding recipients.
        Assert.Contains("[txtHiddenRecipientInfo] + 1 other recipients hidden", seen);
        Assert.DoesNotContain("atxAvailableRecipients", seen);
    }

    [Fact]
    public void ComposeFromTheRecipientTreeAndTheSelectedSheet()
    {
        using var app = AppRun.SignedIn("pupil", "pupil123");
        Messages(app, "Excursion photos");
        app.Do("tap messageAddNewMessageButton");
        var tree = app.Do("tap recipientsButton");
        Assert.Contains("Own teachers", tree);
        // Row numbers come from the tree as first rendered and are reused after clearing. The tap
        // order is the order the thread's Recipients get, as the check below shows.
        app.Do($"item {Row(tree, "Berg Greta (GB) | Guardian, Berg Emil")} recyclerView");
        app.Do($"item {Row(tree, "Lind Anna (LIA) | Teacher")} recyclerView");
        Assert.Contains("[showSelectedItemsButton] <2 selected>", app.Screen);

        // Clearing the sheet drops the selection.
        app.Do("tap showSelectedItemsButton");
        // Clearing from the selected-items sheet resets the selection count to nothing.
        Assert.Contains("[showSelectedItemsButton] <Nothing selected>", app.Do("tap clearItems"));
        app.Do($"item {Row(tree, "Berg Greta (GB)")} recyclerView");
        app.Do($"item {Row(tree, "Lind Anna (LIA)")} recyclerView");
        Assert.Contains("[itemCountTextView] Selected: 2", app.Do("tap showSelectedItemsButton"));
        Assert.Contains("[recipientsText] Berg Greta (GB), Lind Anna (LIA)", app.Do("tap confirmButton"));

        app.Do("type subjectEditText Field trip form");
        app.Do("type messageEditText The signed form is in my bag.");
        Assert.Contains("--- toast: Message sent", app.Do("tap sendButton"));
        var sent = Thread("Field trip form");
        Assert.Equal([Greta, Anna], sent.Recipients);
        Assert.Equal((Pupil, "The signed form is in my bag."), (sent.Author, sent.Messages.Single().Text));
    }

    [Fact]
    public void DraftIsSavedOnLeavingAndSentFromTheDrafts()
    {
        using var app = AppRun.SignedIn("pupil", "pupil123");
        Messages(app, "Excursion photos");
        app.Do("tap messageAddNewMessageButton");
        app.Do("type subjectEditText Sick note");
        app.Do("type messageEditText I was ill on Monday.");
        // Back with a subject and text asks whether to keep a draft, and Yes stores a thread with
        // status Draft.
        Assert.Contains("Save the message as a draft?", app.Do("back"));
        Assert.Contains("--- toast: Draft saved", app.Do("dialog Yes"));
        var draft = Thread("Sick note");
        Assert.Equal("Draft", draft.Status);

        var drafts = Folder(app, 2, "Sick note");
        var form = app.Do($"item {Row(drafts, "Sick note")} recyclerView");
        Assert.Contains("[messageEditText] <I was ill on Monday.>", form);
        // The draft has no recipients, so sending is refused with a toast and the stored status
        // stays Draft.
        Assert.Contains("--- toast: Add recipients, a subject and a message", app.Do("tap sendButton"));
        Assert.Equal("Draft", draft.Status);

        // Searching for a recipient and taking suggestion 0 fills the recipients field. The send
        // then turns the draft Active with that one recipient.
        app.Do("type recipientSearch Moss");
        Assert.Contains("[recipientsText] Moss Brian", app.Do("item 0 recipientSearch"));
        Assert.Contains("--- toast: Message sent", app.Do("tap sendButton"));
        Assert.Equal(("Active", Brian), (draft.Status, draft.Recipients.Single()));
    }

    [Fact]
    public void ReadReceiptsListWhoHasAndHasNotOpened()
    {
        using var app = AppRun.SignedIn("pupil", "pupil123");
        var inbox = Messages(app, "Museum excursion");

        // Offered only for one's own messages.
        Open(app, inbox, "Museum excursion");
        // The inbox thread's first message is someone else's, so its menu has no read-receipt
        // action. Two backs then return to the folder list.
        Assert.DoesNotContain("action_opened_status", app.Do("item 0 chat_recyclerview"));
        app.Do("back");
        app.Do("back");

        // In the sent thread the pupil's own message offers read receipts. Tab 0 lists who opened
        // it and tab 1 who has not.
        Open(app, Folder(app, 1, "Lost calculator"), "Lost calculator");
        app.Do("item 0 chat_recyclerview");
        var opened = app.Do("menu action_opened_status");
        Assert.StartsWith("=== MessageOpenedStateActivity \"Read receipts\"", opened);
        Assert.Contains("0: Anna Lind, LIA | Teacher", opened);
        Assert.Contains("1: Carla Ness, NEC | Personnel", opened);
        var notOpened = app.Do("tab 1");
        Assert.Contains("0: Brian Moss, MOB | Teacher", notOpened);
        Assert.DoesNotContain("Anna Lind", notOpened);
    }

    [Fact]
    public void TeachersTreeListsTheSchoolAndAGroupsPupilsWithGuardians()
    {
        using var app = AppRun.SignedIn("teacher", "teacher123");
        Messages(app, "Museum excursion");
        app.Do("tap messageAddNewMessageButton");
        var tree = app.Do("tap recipientsButton");
        Assert.Contains("Example school", tree);
        // A group row in the teacher's tree opens its own tree screen, which lists the group's
        // pupils and their guardians.
        var group = app.Do($"item {Row(tree, "MA7.1 Mathematics 7A")} recyclerView");
        Assert.StartsWith("=== RecipientTreeViewActivity \"MA7.1 Mathematics 7A\"", group);
        Assert.Contains("Berg Emil (EB) | Student, 7A", group);
        Assert.Contains("Holm Henry (HH) | Guardian, Holm Fiona", group);
    }
}
