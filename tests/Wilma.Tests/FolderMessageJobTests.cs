/*
 * Drives the folder mailbox screens through AppRun after the guardian signs in with MFA.
 * Assertions read the same Web.Store objects the server updates. The mailbox helper opens the
 * screen, and the Stored helper fetches a message by id. AddToInbox plants a message addressed to
 * the guardian before sign-in. A message's folder and a slot's booking are kept per recipient key
 * in dictionaries, so a test keeps a reference to the stored object and reads its Folders,
 * Replies, Booked or Dismissed after acting in the app.
 */
using System.Net;
using System.Text.RegularExpressions;
using Wilma.Core;
using Wilma.Droid.Activities.Message.V1;
using SchoolServer;
using IMessageViewModel = Wilma.Core.ViewModels.Contracts.Messaging.V1.IMessageViewModel;

namespace Wilma.Tests;

/// <summary>
/// The folder mailbox and appointment enrolment, from the console host, signed in as the
/// guardian (whose roles use the folder mailbox); what is sent is checked in the replacement's store.
/// </summary>
public class FolderMessageJobTests
{
    /// <summary>
    /// The guardian's recipient key, as it appears in To, reply senders, Folders, Booked and
    /// Dismissed.
    /// </summary>
    private const string Me = "guardian:31";

    /// <summary>
    /// Navigation item 1 is the mailbox. The screen returned is the first tab.
    /// </summary>
    private static AppRun Mailbox(out string screen)
    {
        var app = AppRun.SignedIn("guardian", "guardian123", "123456");
        screen = app.Do("item 1 NavigationMenu");
        return app;
    }

    /// <summary>
    /// Single() throws if the id is missing or appears twice.
    /// </summary>
    private static MessageV1 Stored(int id) => Web.Store.Messages.Single(m => m.Id == id);

    /// <summary>
    /// NextId keeps the id unique in the shared store. The sender is teacher:11, and the message is
    /// addressed only to Me.
    /// </summary>
    private static MessageV1 AddToInbox(string subject)
    {
        var message = new MessageV1
        {
            Id = Web.Store.NextId(), Subject = subject, Body = "<p>Test body</p>", From = "teacher:11", To = [Me],
            TimeStamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm")
        };
        Web.Store.Messages.Add(message);
        return message;
    }

    /// <summary>
    /// Tab 0 lists "Lunch menu" while tab 1 does not. Tabs 2 to 5 each show a different seeded
    /// message.
    /// </summary>
    [Fact]
    public void FoldersShowTheServersMessagesAndSearchFilters()
    {
        using var app = Mailbox(out var unread);
        Assert.Contains("Lunch menu | Ness Carla", unread);
        var inbox = app.Do("tab 1");
        Assert.Contains("School photos | Moss Brian", inbox);
        Assert.DoesNotContain("Lunch menu", inbox);
        Assert.Contains("Homework help", app.Do("tab 2"));
        Assert.Contains("Thank you | Berg Greta", app.Do("tab 3"));
        Assert.Contains("Trip permission", app.Do("tab 4"));
        Assert.Contains("Discussion times | Lind Anna", app.Do("tab 5"));

        // Returning to tab 0 first makes the search filter the list the test checked. "lunch"
        // leaves exactly one row.
        app.Do("tab 0");
        var found = app.Do("type search lunch");
        Assert.Contains("[message_folder_listview] list of 1:", found);
        Assert.Contains("0: Lunch menu", found);
    }

    [Fact]
    public void ReadingAMessageRepliesAndShowsItsRecipients()
    {
        using var app = Mailbox(out _);
        // The search narrows the list so that item 0 is the parents' evening message (id 201 in
        // Stored).
        app.Do("type search parents");
        var page = app.Do("item 0 message_folder_listview");
        Assert.Contains("=== MessageActivity \"Parents' evening\"", page);
        Assert.Contains("Recipients | Berg Greta + 1 others | Lind Anna", page);
        Assert.Contains("Welcome to the parents' evening", page);
        Assert.Contains("[quickReplyWarning] The reply goes to all recipients", page);

        // The recipients link runs the page's script, which hands the hidden list to the bridge.
        var web = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity.FindViewById<Android.Webkit.WebView>(Wilma.Droid.Resource.Id.messageWebView);
        // The regex takes the value attribute of the hidden recipient_str input from the page
        // HTML. HtmlDecode undoes entity encoding before the value goes to the object registered
        // under "app".
        var hidden = Regex.Match(web.Data, "id='recipient_str' value=\"([^\"]*)\"").Groups[1].Value;
        ((MessageRecipientOpener)web.JavascriptInterface("app")).OpenRecipients(WebUtility.HtmlDecode(hidden));
        // Showing.Last() is the newest dialog, the one OpenRecipients opened.
        var popup = Android.App.Dialog.Showing.Last().Window.DecorView.FindViewById<Android.Widget.TextView>(Wilma.Droid.Resource.Id.message_box);
        Assert.Equal("Berg Greta, Holm Henry", popup.Text);
        app.Do("dialog Close");

        app.Do("type messageQuickEdit We will come.");
        var conversation = app.Do("tap sendMessageButton");
        // The conversation lists the message, its sender, then the new reply. The store must hold
        // the reply from Me.
        Assert.Matches("Welcome to the parents' evening next Thursday at 18:00. \\| Berg Greta \\| .* \\| We will come.", conversation);
        Assert.Contains(Stored(201).Replies, r => r.From == Me && r.Body == "We will come.");
    }

    [Fact]
    public void AnEmptyReplyIsNotSent()
    {
        using var app = Mailbox(out _);
        app.Do("tab 2");
        app.Do("type search homework");
        app.Do("item 0 message_folder_listview");
        // Replies are counted before sending. Typing nothing leaves the field empty, so no reply
        // may be stored, and the message stays on screen.
        var replies = Stored(206).Replies.Count;

        app.Do("type messageQuickEdit");
        var page = app.Do("tap sendMessageButton");

        Assert.Equal(replies, Stored(206).Replies.Count);
        Assert.Contains("Could Emil get extra exercises? | Lind Anna", page);
    }

    [Fact]
    public void DeleteAndArchiveMoveAMessage()
    {
        // Both messages are planted before sign-in so the first mailbox load includes them.
        var doomed = AddToInbox("Old notice");
        var kept = AddToInbox("Keep this");
        using var app = Mailbox(out var unread);
        Assert.Contains("Old notice", unread);

        app.Do("type search old notice");
        app.Do("item 0 message_folder_listview");
        app.Do("menu menuMessageRemove");
        var list = app.Do("dialog Yes");
        Assert.Contains("--- toast: Message removed", list);
        // Deleting changes only the folder recorded for Me. The message object stays in the store.
        Assert.Equal("deleted", doomed.Folders[Me]);

        // No screen archives; the message view model does it for the role shown.
        var viewModel = IoC.Resolve<IMessageViewModel>();
        // SelectedMessageId must be set before Archive. Task.Run starts Archive on the thread
        // pool, outside the synchronization context AppRun installed, before the test blocks on
        // Wait.
        viewModel.SelectedMessageId = kept.Id;
        Task.Run(viewModel.Archive).Wait();
        Assert.Equal("archive", kept.Folders[Me]);
        // "type search" with no text clears the filter so the archive tab lists everything.
        app.Do("type search");
        var archive = app.Do("tab 3");
        Assert.Contains("Keep this", archive);
        // The deleted message must be absent from both the archive and the first tab.
        Assert.DoesNotContain("Old notice", archive + app.Do("tab 0"));
    }

    [Fact]
    public void ANewMessageAndAReplyReachTheServer()
    {
        using var app = Mailbox(out _);
        app.Do("tap createMessageButton");
        app.Do("tap newMessageRecipients");
        // In the recipient picker, rows 2 and 3 (Moss Brian and Lind Anna) are checked. Order()
        // makes the check of their keys independent of send order.
        var groups = app.Do("item 1");
        Assert.Contains("Guardians of the class", groups);
        Assert.Contains("1: Teachers (Example school)", groups);
        Assert.Contains("3: Moss Brian", groups);
        app.Do("check recipientBtn 2");
        app.Do("check recipientBtn 3");
        Assert.Contains("[newMessageRecipients] Moss Brian, Lind Anna", app.Do("dialog OK"));
        app.Do("type newMessageSubject Sports day");
        app.Do("type newMessageBody Emil brings his own bike.");
        Assert.Contains("--- toast: Message sent", app.Do("tap newMessageSendButton"));
        var sent = Web.Store.Messages.Last(m => m.From == Me && m.Subject == "Sports day");
        Assert.Equal(new[] { "teacher:11", "teacher:12" }, sent.To.Order());
        Assert.Equal("Emil brings his own bike.", sent.Body);
        Assert.Contains("Sports day", app.Do("tab 2"));

        app.Do("tab 1");
        app.Do("type search photos");
        app.Do("item 0 message_folder_listview");
        // A reply prefills the original sender and a "Re: " subject. It must go to teacher:12
        // alone.
        var reply = app.Do("menu menuMessageReply");
        Assert.Contains("[newMessageRecipients] Moss Brian", reply);
        Assert.Contains("[newMessageSubject] <Re: School photos>", reply);
        app.Do("type newMessageBody We will order two.");
        app.Do("tap newMessageSendButton");
        Assert.Contains(Web.Store.Messages, m => m.From == Me && m.Subject == "Re: School photos" && m.To.SequenceEqual(["teacher:12"]));
    }

    [Fact]
    public void ASendTheServerRefusesStaysOnTheScreen()
    {
        using var app = Mailbox(out _);
        app.Do("tap createMessageButton");
        app.Do("type newMessageSubject Nobody to send to");
        // No recipient is chosen. The count is taken so the refused send can be shown to store
        // nothing while the editor stays open.
        var count = Web.Store.Messages.Count;

        var screen = app.Do("tap newMessageSendButton");

        Assert.StartsWith("=== NewMessageActivity", screen);
        Assert.Contains("The message could not be sent", screen);
        Assert.Equal(count, Web.Store.Messages.Count);
    }

    [Fact]
    public void AppointmentSlotsApplyChangeCancelAndDismiss()
    {
        // The slot reference is taken before the app acts, so its Booked dictionary shows the
        // server's later changes.
        var slot = Stored(202).Slots!.Single(s => s.Id == 301);
        using var app = Mailbox(out _);
        app.Do("tab 5");
        app.Do("item 0 message_folder_listview");
        var slots = app.Do("tap appointmentButton");
        Assert.Contains("[appoinmentsList] list of 2:", slots);
        Assert.Contains("16:00 - 16:30", slots);

        // Choose opens a slot, picks a participant-count option and returns to the list. As traced
        // below, option 2 books 1 place, option 3 books 2, option 0 cancels the booking, and
        // option 1 adds Me to Dismissed.
        string Choose(int slotItem, int option)
        {
            app.Do($"item {slotItem} appoinmentsList");
            var screen = app.Do($"pick appointment_participant_count {option}");
            app.Do("back");
            return screen;
        }

        Assert.Contains("--- toast: Saved", Choose(0, 2));
        Assert.Equal(1, slot.Booked[Me]);
        Choose(0, 3);
        Assert.Equal(2, slot.Booked[Me]);
        Choose(0, 0);
        Assert.False(slot.Booked.ContainsKey(Me));
        Choose(0, 1);
        Assert.Contains(Me, Stored(202).Dismissed);

        // Another family holds one of the two places of the second time.
        Assert.Contains("--- toast: The time is full", Choose(1, 3));
        // The refused booking leaves no entry for Me on slot 302.
        Assert.False(Stored(202).Slots!.Single(s => s.Id == 302).Booked.ContainsKey(Me));
    }
}
