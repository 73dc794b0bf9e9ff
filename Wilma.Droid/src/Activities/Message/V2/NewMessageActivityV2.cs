/*
 * Composes a new conversation. The view model holds the subject, body, two visibility options and
 * the recipient ids and names, and the form mirrors them. FillForm loads a draft if the intent
 * names one, copies the view model into the fields, and only then hooks the handlers that write
 * edits back. Recipients come from the picker activity, which returns a full selection, or from a
 * delayed name search that adds them one at a time. Send and back both work from the view model.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using Google.Android.Material.Dialog;
using Wilma.Core.Helpers;
using Wilma.Core.ViewModels.Contracts.Messaging.V2;
using Wilma.Droid.Adapters.Message.V2;
using Wilma.Droid.Fragments.Message.V2;
using Wilma.Lib.V2.Helpers;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Activities.Message.V2;

/// <summary>
/// Composes a new conversation, or continues the draft named by the "draftid" extra. Recipients
/// come from the recipient picker or from a search by name; leaving with changes offers to save
/// them as a draft.
/// </summary>
[Activity(Label = "@string/msg2_new_message")]
public class NewMessageActivityV2 : WilmaActivity<INewMessageViewModelV2>
{
    public const string DraftIdExtra = "draftid";
    /// <summary>
    /// Matched in OnActivityResult to recognise the picker's answer.
    /// </summary>
    private const int RecipientPickerRequestCode = 1;

    private TextView _recipientsText;
    private AutoCompleteTextView _recipientSearch;
    private EditText _subject;
    private EditText _message;
    private CheckBox _seeNames;
    private CheckBox _seeResponses;
    private Button _recipientsButton;
    private Button _sendButton;
    private ProgressBar _progressBar;
    private CustomAutoCompleteAdapter _searchAdapter;
    /// <summary>
    /// Belongs to the newest search; each keystroke cancels it and a non-empty online query
    /// replaces it.
    /// </summary>
    private CancellationTokenSource? _searchCts;
    /// <summary>
    /// Stops a second tap from sending again, and lets back leave without the draft question while
    /// a send runs.
    /// </summary>
    private bool _isSending;

    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_new_message_v2);
        InitToolbar(Resource.Id.toolbar, true, true);
        ToolbarTextResource = "msg2_new_message";
        LogScreen(nameof(NewMessageActivityV2));

        _recipientsButton = FindViewById<Button>(Resource.Id.recipientsButton);
        _recipientsText = FindViewById<TextView>(Resource.Id.recipientsText);
        _recipientSearch = FindViewById<AutoCompleteTextView>(Resource.Id.recipientSearch);
        _subject = FindViewById<EditText>(Resource.Id.subjectEditText);
        _message = FindViewById<EditText>(Resource.Id.messageEditText);
        _seeNames = FindViewById<CheckBox>(Resource.Id.seeNamesCheckBox);
        _seeResponses = FindViewById<CheckBox>(Resource.Id.seeResponsesCheckBox);
        _sendButton = FindViewById<Button>(Resource.Id.sendButton);
        _progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);

        // Starts with an empty list; search results are pushed in through UpdateItems.
        _searchAdapter = new CustomAutoCompleteAdapter(this, Android.Resource.Layout.SimpleDropDownItem1Line, new());
        _recipientSearch.Adapter = _searchAdapter;

        // Back, by button or gesture, goes through LeaveScreen instead of closing at once.
        OnBackPressedDispatcher.AddCallback(this, new OnBackPressedCallback(true) { HandleOnBackPressedAction = LeaveScreen });
        // Not awaited: OnCreate returns while a draft loads, and no edit handlers exist until
        // FillForm ends.
        _ = FillForm();
    }

    private async Task FillForm()
    {
        // A missing extra or intent gives 0, so only a positive id loads a draft.
        var draftId = Intent?.GetLongExtra(DraftIdExtra, 0) ?? 0;
        if (draftId > 0)
        {
            _progressBar.Visibility = ViewStates.Visible;
            try
            {
                await FetchDataWithErrorHandling(() => ViewModel.LoadDraft(draftId, CancellationToken.None));
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                Toast.MakeText(this, Resource.String.something_went_wrong_try_again_later, ToastLength.Short)?.Show();
            }
            // Hidden whether the load worked or failed; the form is then filled from whatever the
            // view model holds.
            _progressBar.Visibility = ViewStates.Gone;
        }

        _subject.Text = ViewModel.Title;
        _message.Text = ViewModel.Message;
        _seeNames.Checked = ViewModel.SeeNames;
        _seeResponses.Checked = ViewModel.SeeResponses;
        UpdateRecipientsText();
        // Attached after the fields are filled, so filling them doesn't count as an edit.
        RegisterEvents();
    }

    private void RegisterEvents()
    {
        _subject.TextChanged += (_, _) => ViewModel.Title = _subject.Text;
        _message.TextChanged += (_, _) => ViewModel.Message = _message.Text;
        _seeNames.CheckedChange += (_, e) => ViewModel.SeeNames = e.IsChecked;
        _seeResponses.CheckedChange += (_, e) => ViewModel.SeeResponses = e.IsChecked;
        _recipientsButton.Click += (_, _) => OpenRecipientPicker();
        _recipientSearch.TextChanged += (_, _) => SearchRecipients(_recipientSearch.Text);
        _recipientSearch.ItemClick += RecipientSearchOnItemClick;
        _sendButton.Click += async (_, _) => await Send();
    }

    private void UpdateRecipientsText()
    {
        _recipientsText.Text = string.Join(", ", ViewModel.RecipientNames);
        // The count is of ids; for example, three picked recipients show the label followed by
        // "(3)".
        _recipientsButton.Text = $"{LocalizationHelper.GetLocalizedText("recipients_label")} ({ViewModel.RecipientGUIDs.Count})";
    }

    private void OpenRecipientPicker()
    {
        var intent = NavigatorHelper.NewIntent(this, UserID, typeof(RecipientTreeViewActivity));
        // The current ids and names are passed so the picker opens with them already chosen.
        intent.PutStringArrayListExtra(RecipientTreeViewFragment.SelectedRecipientIdIntentName, ViewModel.RecipientGUIDs.ToList());
        intent.PutStringArrayListExtra(RecipientTreeViewFragment.SelectedRecipientNamesIntentName, ViewModel.RecipientNames.ToList());
        StartActivityForResult(intent, RecipientPickerRequestCode);
    }

    protected override void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent? data)
    {
        base.OnActivityResult(requestCode, resultCode, data);
        // Another request code, a cancelled picker or missing data leaves the recipients as they
        // were.
        if (requestCode != RecipientPickerRequestCode || resultCode != Result.Ok || data == null)
            return;

        // The picker returns the whole selection, so it replaces the recipients chosen before.
        ViewModel.RecipientGUIDs = data.GetStringArrayListExtra(RecipientTreeViewFragment.SelectedRecipientIdIntentName)?.ToList() ?? [];
        // A missing list becomes empty, so neither list is set to null.
        ViewModel.RecipientNames = data.GetStringArrayListExtra(RecipientTreeViewFragment.SelectedRecipientNamesIntentName)?.ToList() ?? [];
        UpdateRecipientsText();
    }

    /// <summary>
    /// Searches once typing has paused; each keystroke cancels the search before it.
    /// </summary>
    private async void SearchRecipients(string text)
    {
        // Cancelled first, so even an empty or offline query stops an older pending search from
        // filling the dropdown.
        _searchCts?.Cancel();
        if (string.IsNullOrWhiteSpace(text) || !ConnectivityHelper.Instance.IsConnected)
            return;
        _searchCts = new CancellationTokenSource();
        var token = _searchCts.Token;
        try
        {
            // The half-second delay is where a quick next keystroke cancels this search; the catch
            // below ends it quietly.
            await Task.Delay(500, token);
            var found = await FetchDataWithErrorHandling(() => ViewModel.SearchForRecipient(text.Trim(), token), [], token);
            // A result that arrives after a newer keystroke is dropped.
            if (token.IsCancellationRequested || found == null)
                return;
            _searchAdapter.UpdateItems(found);
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception e)
        {
            Crashes.TrackError(e);
        }
    }

    private void RecipientSearchOnItemClick(object? sender, AdapterView.ItemClickEventArgs e)
    {
        var recipient = _searchAdapter.GetModel(e.Position);
        if (recipient == null)
            return;
        ViewModel.AddRecipient(recipient);
        // Clearing the box raises TextChanged, which cancels any pending search and starts none
        // for empty text.
        _recipientSearch.Text = string.Empty;
        _recipientSearch.DismissDropDown();
        UpdateRecipientsText();
    }

    private async Task Send()
    {
        if (_isSending)
            return;
        if (!ConnectivityHelper.Instance.IsConnected)
        {
            Toast.MakeText(this, Resource.String.NetworkConnectionLost, ToastLength.Short)?.Show();
            return;
        }
        // Checked on the view model, which the handlers keep in step with the form; a subject or
        // body of only spaces counts as empty.
        if (!ViewModel.RecipientGUIDs.Any() || string.IsNullOrWhiteSpace(ViewModel.Title) || string.IsNullOrWhiteSpace(ViewModel.Message))
        {
            Toast.MakeText(this, LocalizationHelper.GetLocalizedText("msg2_fill_in_fields"), ToastLength.Short)?.Show();
            return;
        }

        _isSending = true;
        _progressBar.Visibility = ViewStates.Visible;
        try
        {
            // A saved draft is updated with the form and sent as itself, so it leaves the drafts.
            var sent = await FetchDataWithErrorHandling(async () =>
            {
                if (ViewModel.HasDraft())
                    await ViewModel.SendDraftMessageAsync(ViewModel.DraftId);
                else
                    await ViewModel.SendMessageAsync();
                return true;
            }, false);
            // On false the screen stays open with the form as it was.
            if (!sent)
                return;

            Toast.MakeText(this, LocalizationHelper.GetLocalizedText("msg2_message_sent"), ToastLength.Short)?.Show();
            SetResult(Result.Ok);
            Finish();
        }
        catch (Exception e)
        {
            Crashes.TrackError(e);
            Toast.MakeText(this, LocalizationHelper.GetLocalizedText("SendMessageFailed"), ToastLength.Long)?.Show();
        }
        finally
        {
            // Reset in finally, so a failed send can be tried again.
            _isSending = false;
            _progressBar.Visibility = ViewStates.Gone;
        }
    }

    /// <summary>
    /// Unsaved changes can be kept as a draft, which needs a connection.
    /// </summary>
    private void LeaveScreen()
    {
        // An unchanged form, a send in progress or no connection means leaving without asking.
        if (!ViewModel.IsDirty || _isSending || !ConnectivityHelper.Instance.IsConnected)
        {
            Finish();
            return;
        }

        var builder = (AlertDialog.Builder)new MaterialAlertDialogBuilder(this);
        builder.SetTitle(LocalizationHelper.GetLocalizedText("msg2_save_draft_question"));
        builder.SetPositiveButton(Resource.String.Yes, async (_, _) => await SaveDraftAndLeave());
        builder.SetNegativeButton(Resource.String.No, (_, _) => Finish());
        builder.Create()?.Show();
    }

    private async Task SaveDraftAndLeave()
    {
        _progressBar.Visibility = ViewStates.Visible;
        try
        {
            var saved = await FetchDataWithErrorHandling(async () =>
            {
                await ViewModel.SaveDraft();
                return true;
            }, false);
            // When saving fails, the dialog is already closed and the screen stays open with the
            // form.
            if (!saved)
                return;
            Toast.MakeText(this, LocalizationHelper.GetLocalizedText("msg2_draft_saved"), ToastLength.Short)?.Show();
            Finish();
        }
        catch (Exception e)
        {
            Crashes.TrackError(e);
            Toast.MakeText(this, Resource.String.error_while_saving, ToastLength.Short)?.Show();
        }
        finally
        {
            _progressBar.Visibility = ViewStates.Gone;
        }
    }
}
