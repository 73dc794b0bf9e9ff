/*
 * Composes a plain message. Recipients are chosen in dialogs and kept in the process-wide
 * RecipientSelectionHelper, while the subject and body stay in the text fields, and Send passes
 * all three to the view model. A reply loads the original message to fill in the subject and, when
 * someone else sent it, to make the sender the recipient. Tapping the recipients line lists
 * grouped contacts. A class or student in a dialog opens a further dialog, and OK in any dialog
 * saves its list into the helper and refreshes the line.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Dialog;
using Wilma.Core;
using Wilma.Core.Helpers;
using Wilma.Core.Model;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Adapters;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.Contact;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Activities.Message.V1;

/// <summary>
/// Writes a new message, or a reply to the message in the "itemid" extra. Picked recipients live
/// in RecipientSelectionHelper, so every selection dialog starts from the current choice.
/// </summary>
[Activity(Label = "@string/newmessage_title")]
public class NewMessageActivity : WilmaActivity<INewMessageViewModel>
{
    /// <summary>
    /// Resolved from the container in OnCreate, separately from ViewModel.
    /// </summary>
    private IRecipientSelectionViewModel _recipientViewModel = null!;
    private TextView _recipientsText = null!;
    private EditText _subjectEdit = null!;
    private EditText _bodyEdit = null!;
    private Button _sendButton = null!;
    private int _messageId;

    /// <summary>
    /// Shorthand for the shared instance; every read and write of the selection goes through it.
    /// </summary>
    private static RecipientSelectionHelper Selection => RecipientSelectionHelper.Instance;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_new_message);
        InitToolbar(Resource.Id.toolbar, true, true);

        _recipientViewModel = IoC.Resolve<IRecipientSelectionViewModel>();
        _recipientsText = FindViewById<TextView>(Resource.Id.newMessageRecipients)!;
        _subjectEdit = FindViewById<EditText>(Resource.Id.newMessageSubject)!;
        _bodyEdit = FindViewById<EditText>(Resource.Id.newMessageBody)!;
        _sendButton = FindViewById<Button>(Resource.Id.newMessageSendButton)!;
        _recipientsText.Click += RecipientsText_Click;
        _sendButton.Click += SendButton_Click;

        // 0 means there is nothing to reply to; a missing extra and missing extras both give 0.
        _messageId = Intent?.Extras?.GetInt("itemid") ?? 0;
        ToolbarTextResource = _messageId != 0 ? "ReplyWithNewMessage" : "newmessage_title";

        // The helper is process-wide: a fresh screen starts an empty selection, a re-created one
        // keeps the recipients already picked (the text fields restore themselves).
        if (savedInstanceState == null)
        {
            Selection.Initialize();
            if (_messageId != 0)
            {
                // Not awaited: the form is shown while the original message loads.
                LoadReply();
            }
        }

        UpdateRecipientsText();
        LogScreen(nameof(NewMessageActivity));
    }

    private async void LoadReply()
    {
        try
        {
            var message = await FetchDataWithErrorHandling(() => ViewModel.GetMessageContent(_messageId), null);
            if (message == null)
            {
                return;
            }

            // A subject already typed, or restored, is kept.
            if (string.IsNullOrEmpty(_subjectEdit.Text))
            {
                // Example: "Exam" becomes "Re: Exam", "Re: Exam" stays as is, and a null subject
                // gives "Re: ".
                _subjectEdit.Text = message.Subject?.StartsWith("Re:") == true ? message.Subject : $"Re: {message.Subject}";
            }

            // A reply to one's own message fills in only the subject, with no recipient.
            if (ViewModel.SentByMe(message))
            {
                return;
            }

            var sender = await FetchDataWithErrorHandling(() => ViewModel.GetRecipientFromSender(message), null);
            if (sender != null)
            {
                // The original sender is saved as the selection, and the line is refreshed to show
                // it.
                Selection.SaveSelectedRecipients(new List<ContactItemModel> { sender });
                UpdateRecipientsText();
            }
        }
        catch (Exception exception)
        {
            // Without a known sender the reply still works; recipients are then picked by hand.
            exception.TrackError();
        }
    }

    private async void RecipientsText_Click(object? sender, EventArgs e)
    {
        try
        {
            var contacts = await FetchDataWithErrorHandling(() => _recipientViewModel.GetGroupedContacts(), null);
            if (contacts == null)
            {
                return;
            }

            // ReSetSelectedRecipientData applies the current selection to the fetched contacts
            // before they are listed.
            var adapter = new RecipientSelectionExpandableAdapter(this, Selection.ReSetSelectedRecipientData(contacts));
            // Nested dialogs use this same handler, so a click at any depth opens the next level.
            adapter.RecipientClicked += Recipient_Clicked;
            var list = new ExpandableListView(this);
            list.SetAdapter(adapter);
            ShowSelection(LocalizationHelper.GetLocalizedText("recipients_label"), list, adapter.DataSource);
        }
        catch (Exception exception)
        {
            exception.TrackError();
            Toast.MakeText(this, LocalizationHelper.GetLocalizedText("something_went_wrong"), ToastLength.Long)?.Show();
        }
    }

    /// <summary>
    /// A class name opens its students, a student name opens that student's guardians.
    /// </summary>
    private async void Recipient_Clicked(object sender, RecipientClickedArgs e)
    {
        try
        {
            string? title;
            List<ContactItemModel> items;
            if (e.IContact is ContactStudent student)
            {
                title = student.Caption;
                items = Selection.CreateContactItemFromGuardianData(student.GuardianRecords);
            }
            else
            {
                var group = await FetchDataWithErrorHandling(() => _recipientViewModel.GetClassContacts(e.IContact.ClassId), null);
                title = group?.Title;
                // A failed class fetch gives an empty list, which ends in the no-options toast
                // below.
                items = group == null ? new List<ContactItemModel>() : Selection.CreateContactItemFromContactGroup(group);
            }

            if (!items.Any())
            {
                Toast.MakeText(this, LocalizationHelper.GetLocalizedText("message_no_selection_options"), ToastLength.Short)?.Show();
                return;
            }

            var adapter = new RecipientSelectionAdapter(this, items, title);
            adapter.RecipientClicked += Recipient_Clicked;
            ShowSelection(title, new ListView(this) { Adapter = adapter }, adapter.DataSource);
        }
        catch (Exception exception)
        {
            exception.TrackError();
            Toast.MakeText(this, LocalizationHelper.GetLocalizedText("something_went_wrong"), ToastLength.Long)?.Show();
        }
    }

    /// <summary>
    /// The toggles change the listed contacts at once; only OK stores them as the selection.
    /// </summary>
    private void ShowSelection(string? title, View list, List<List<ContactItemModel>> dataSource)
    {
        // An await may finish after the screen closed, and no dialog is shown on a finishing or
        // destroyed activity.
        if (IsFinishing || IsDestroyed)
        {
            return;
        }

        new MaterialAlertDialogBuilder(this)
            .SetTitle(title ?? string.Empty)
            .SetView(list)
            .SetPositiveButton(LocalizationHelper.GetLocalizedText("OK"), (s, a) =>
            {
                // dataSource is the list the dialog's adapter toggles, so OK saves exactly what
                // was changed in this dialog.
                Selection.SaveSelectedRecipients(dataSource);
                UpdateRecipientsText();
            })
            .SetNegativeButton(LocalizationHelper.GetLocalizedText("cancel"), (s, a) => { })
            .Create()?.Show();
    }

    private void UpdateRecipientsText()
    {
        // Each contact's CaptionWithType is trimmed and joined with commas; an empty selection
        // gives an empty line.
        _recipientsText.Text = string.Join(", ", Selection.GetFilteredSelectedContacts().Select(x => x.CaptionWithType.Trim()));
    }

    private async void SendButton_Click(object? sender, EventArgs e)
    {
        // Values are taken before the await, so later edits don't change what is sent.
        var recipients = Selection.GetFilteredSelectedContacts();
        var subject = _subjectEdit.Text.Trim();
        var body = _bodyEdit.Text.Trim();

        // Disabled while sending so a second tap cannot send the message twice.
        _sendButton.Enabled = false;
        try
        {
            // A refused send (MessageWebRequestValidatorException) is shown by the error handler
            // and yields false; the screen then stays open with the text intact.
            var sent = await FetchDataWithErrorHandling(async () =>
            {
                await ViewModel.SendMessageAsync(recipients, subject, body, false, false);
                return true;
            }, false);

            if (sent)
            {
                Toast.MakeText(this, LocalizationHelper.GetLocalizedText("newmessage_sent"), ToastLength.Short)?.Show();
                Finish();
            }
        }
        catch (Exception exception)
        {
            exception.TrackError();
            Toast.MakeText(this, LocalizationHelper.GetLocalizedText("SendMessageFailed"), ToastLength.Long)?.Show();
        }
        finally
        {
            // Enabled again in every case; after a successful send the activity is already
            // finishing.
            _sendButton.Enabled = true;
        }
    }
}
