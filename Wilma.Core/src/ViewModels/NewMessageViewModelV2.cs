using System.ComponentModel;
using System.Runtime.CompilerServices;
using Wilma.Core.Services;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts.Messaging.V2;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Messaging.V2;
using Wilma.Lib.V2.Services.Contracts.Messaging;

namespace Wilma.Core.ViewModels;

/// <summary>
/// Holds the state of the new message form and sends it, whether it is a fresh message or a saved
/// draft. Every service call goes through ApiCallTryReloginIfRequiredAsync, which logs in again if
/// the session has expired.
/// </summary>
public class NewMessageViewModelV2(IMessageServiceV2 messageService, ISessionService sessionService) : INewMessageViewModelV2
{
    #region private fields

    private readonly IMessageServiceV2 _messageService = messageService;
    private readonly ISessionService _sessionService = sessionService;

    private string _message = string.Empty;
    private string _title = string.Empty;

    private List<string> _recipientGUIDs = new();
    private List<string> _recipientNames = [];

    private bool _isDirty;
    private bool _seeNames;
    private bool _seeResponses;

    #endregion

    #region properties

    /// <summary>
    ///     Holds the participants of the message thread, the person who has created the message thread, should not be, (also known as the author)
    ///     Needs to be public as we use this to update the recipients when sending the message
    /// </summary>
    public List<AuthorModel> Participants { get; set; }

    /// <summary>
    ///     States whether we have changed the content of the message since we have opened it, (but not sent it) 
    ///     from the sender
    /// </summary>
    public bool IsDirty
    {
        get => _isDirty;
        set
        {
            // Raises the event only when the value really changes, so bindings are not refreshed
            // for nothing.
            if (_isDirty == value) return;
            _isDirty = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The message the person wants to send
    /// </summary>
    public string Message
    {
        get => _message;
        set
        {
            // Compares text by value; assigning the same text again neither marks the form dirty
            // nor raises a change.
            if (_message.Equals(value)) return;
            _message = value;
            IsDirty = true;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The subject of the message the person wants to send
    /// </summary>
    public string Title
    {
        get => _title;
        set
        {
            if (_title.Equals(value)) return;
            _title = value;
            IsDirty = true;
            OnPropertyChanged();
        }
    }

    /// <summary>
    ///     The recipients to receive the message
    /// </summary>
    public List<string> RecipientGUIDs
    {
        get => _recipientGUIDs;
        set
        {
            // Compares references, so a different list with the same items still counts as a
            // change and marks the form dirty.
            if (_recipientGUIDs == value) return;
            _recipientGUIDs = value;
            IsDirty = true;
            OnPropertyChanged();
        }
    }

    /// <summary>
    ///     The name of all the recipients (that will be part of the message)
    /// </summary>
    public List<string> RecipientNames
    {
        get => _recipientNames;
        set
        {
            if (_recipientNames == value) return;
            _recipientNames = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    ///     Can the other recipients in this message see the names of who the recipients are in this thread, when there is
    ///     more than 1 recipient
    /// </summary>
    public bool SeeNames
    {
        get => _seeNames;
        set
        {
            if (_seeNames == value) return;
            _seeNames = value;
            IsDirty = true;
            OnPropertyChanged();
        }
    }

    /// <summary>
    ///     When selected, the whole group of recipients can see the responses by one other person
    ///     (false) is when the person does not want the whole group of recipients to see other peoples
    ///     responses.
    /// </summary>
    public bool SeeResponses
    {
        get => _seeResponses;
        set
        {
            if (_seeResponses == value) return;
            _seeResponses = value;
            IsDirty = true;
            OnPropertyChanged();
        }
    }

    /// <summary>
    ///     Get the current user that has sent this message (the current user that is selected by the user)
    /// </summary>
    public UserModel GetCurrentUser => _sessionService.SelectedUserRole;

    /// <summary>
    /// Holds the id of the message that is a draft
    /// </summary>
    public long DraftId { get; set; }

    #endregion

    #region public methods

    /// <summary>
    ///     Send a message that is the draft message (it has already been saved)
    /// </summary>
    /// <param name="draftId">The draft Id of the message to send</param>
    public async Task SendDraftMessageAsync(long draftId)
    {
        var user = GetCurrentUser;
        var newMessageThread = new CreateMessageThreadModel()
        {
            Message = Message,
            Title = Title,
            RecipientGUIDs = RecipientGUIDs,
            SeeNames = SeeNames,
            SeeResponses = SeeResponses
        };

        //Send off the draft message, so we can then take it as a normal message
        await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.UpdateDraftDiscussionThread(user, draftId, newMessageThread));

        // Runs after the update, so the draft sent holds the text, title, recipients and flags now
        // on the form.
        await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.SendDraftDiscussionThread(user, draftId));
    }

    /// <summary>
    ///     Sends the message to the recipients
    /// </summary>
    public async Task SendMessageAsync()
    {
        var user = GetCurrentUser;
        var newMessageThread = new CreateMessageThreadModel()
        {
            Message = Message,
            Title = Title,
            RecipientGUIDs = RecipientGUIDs,
            SeeNames = SeeNames,
            SeeResponses = SeeResponses
        };
        await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.CreateDiscussionThread(user, newMessageThread));
    }

    /// <summary>
    ///     Search for a recipient given a filter (searching for a person directly), when required
    /// </summary>
    /// <param name="searchFilter">the name of the person</param>
    /// <param name="ctx">Cancellation Token for stopping this operation</param>
    public async Task<List<RecipientModel>> SearchForRecipient(string searchFilter, CancellationToken ctx)
    {
        var recipients = await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.SearchRecipient(GetCurrentUser, searchFilter, ctx));
        // A null or empty result becomes a new empty list, so callers never get null.
        if (recipients == null || !recipients.Any())
            return [];


        // Drops every result whose role is already among the chosen recipients, so nobody can be
        // picked twice. Only people who may be messaged are then returned.
        RecipientGUIDs.ForEach(x => { recipients.RemoveAll(y => y.RoleGuid == x); });

        return recipients.Where(x => x.AllowSendingMessage).ToList();
    }

    public void Clear()
    {
        SeeNames = false;
        Message = string.Empty;
        Title = string.Empty;
        // The lists are emptied in place, so the same instances stay bound.
        RecipientGUIDs.Clear();
        RecipientNames.Clear();
        SeeResponses = false;
        // Set last, because the setters above mark the form dirty when they change a value.
        IsDirty = false;
    }

    /// <summary>
    ///     When the person has tried to open the draft message, do we know the message from the Id number? (when yes this will
    ///     return true)
    /// </summary>
    /// <returns>True if we have a Draft Id</returns>
    public bool HasDraft()
    {
        return DraftId > 0;
    }

    /// <summary>
    ///     When the person has tried to open the draft message, do we know the message from the Id number? (when no, this will
    ///     return true)
    /// </summary>
    /// <returns>True if we have no Draft Id</returns>
    public bool NoDraftCreated()
    {
        return DraftId == 0;
    }

    /// <summary>
    ///     Save a message to the user, as a draft and send it later
    /// </summary>
    public async Task SaveDraft()
    {
        var user = GetCurrentUser;
        var newMessageThread = new CreateMessageThreadModel()
        {
            Message = Message,
            Title = Title,
            RecipientGUIDs = RecipientGUIDs,
            SeeNames = SeeNames,
            SeeResponses = SeeResponses
        };

        //No need to save, if there is nothing to save
        if (!IsDirty)
            return;

        // A zero id means nothing has been saved yet; any other id is updated in place.
        if (NoDraftCreated())
        {
            var response = await _sessionService.ApiCallTryReloginIfRequiredAsync(() =>
                _messageService.CreateDraftDiscussionThread(user, newMessageThread));

            // Keeping the new id means later saves update this draft instead of creating another.
            DraftId = response.Id;
        }
        else
        {
            await _sessionService.ApiCallTryReloginIfRequiredAsync(() =>
                _messageService.UpdateDraftDiscussionThread(user, DraftId, newMessageThread));
        }

        // Reached only when the service call returned. If it throws, the form stays dirty and the
        // next save tries again.
        IsDirty = false;
    }

    /// <summary>
    ///     Add a selected recipient to this message, (the recipient cannot already written by the person)
    /// </summary>
    /// <param name="recipientModel">The recipient to add to this message</param>
    public void AddRecipient(RecipientModel recipientModel)
    {
        // Ids and names are added at the same index, so the two lists stay parallel. A repeated
        // recipient is ignored.
        if (RecipientGUIDs.Contains(recipientModel.RoleGuid))
            return;

        RecipientGUIDs.Add(recipientModel.RoleGuid);
        RecipientNames.Add(recipientModel.Label);
        IsDirty = true;
    }

    /// <summary>
    ///     Delete the draft message associated with this message that is currently already loaded
    /// </summary>
    public async Task TrashDraftAsync()
    {
        // Without a saved draft there is nothing on the server to delete.
        if (NoDraftCreated())
            return;

        await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.TrashDiscussionThread(GetCurrentUser, DraftId));
    }

    /// <summary>
    /// Trash a draft given a draft id (can then update the view, when required)
    /// </summary>
    /// <param name="draftId">The draft id of the message to trash</param>
    public async Task TrashDraftAsync(long draftId)
    {
        // A zero id means no draft, so no service call is made.
        if (draftId == 0)
            return;

        await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.TrashDiscussionThread(GetCurrentUser, draftId));
    }

    /// <summary>
    ///     Load a draft message given the messages draft id, (well load the existing draft message)
    ///     The draft ID must already be known!
    /// </summary>
    public async Task LoadDraft(CancellationToken ctx)
    {
        // Needs a draft id set beforehand; with zero the form is left as it is.
        if (NoDraftCreated())
            return;

        var draft = await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.GetDraftDiscussionThreadById(GetCurrentUser, DraftId, false));

        if (draft == null)
            return;

        // The author comes back as one of the participants. Removing them stops the sender being
        // listed as their own recipient. Only the first matching entry is removed.
        if (draft.Participants.Exists(x => x.Id == draft.Author.Id))
        {
            var author = draft.Participants.First(x => x.Id == draft.Author.Id);
            draft.Participants.Remove(author);
        }

        // An empty id list gives 0 here, so the entry fetch is skipped for a draft with no
        // message.
        var firstMessage = draft.MessageIdList.FirstOrDefault();
        if (firstMessage > 0)
        {
            var messInfo = await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.GetDraftMessageThreadEntryById(GetCurrentUser, DraftId, firstMessage, ctx));
            Message = messInfo.Content;
        }

        // New lists are assigned, so the reference check in the setter always passes and raises a
        // change.
        RecipientGUIDs = draft.Participants.Select(x => x.Id).ToList();
        RecipientNames = draft.Participants.Select(x => x.Label).ToList();

        // When the draft has no value, the flag keeps whatever it held before loading.
        if (draft.SeeNames != null)
            SeeNames = draft.SeeNames.Value;

        if (draft.SeeResponses != null)
            SeeResponses = draft.SeeResponses.Value;

        Title = draft.Subject;
        Participants = draft.Participants;
        // Must run after the setters above, because setting the recipients, flags, text and title
        // marks the form dirty. A freshly loaded draft then counts as unchanged.
        IsDirty = false;
    }

    /// <summary>
    /// Load a draft given a draft Id (so we can navigate to a new messaging form without any issues
    /// </summary>
    /// <param name="messageDraftId">The draft Id of the message</param>
    /// <param name="ctx">Cancellation Token for stopping the operation</param>
    public async Task LoadDraft(long messageDraftId, CancellationToken ctx)
    {
        var draft = await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.GetDraftDiscussionThreadById(GetCurrentUser, messageDraftId, false));

        if (draft == null)
            return;

        if (draft.Participants.Exists(x => x.Id == draft.Author.Id))
        {
            var author = draft.Participants.First(x => x.Id == draft.Author.Id);
            draft.Participants.Remove(author);
        }

        var firstMessage = draft.MessageIdList.FirstOrDefault();
        if (firstMessage > 0)
        {
            var messInfo = await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.GetDraftMessageThreadEntryById(GetCurrentUser, messageDraftId, firstMessage, ctx));
            Message = messInfo.Content;
        }

        RecipientGUIDs = draft.Participants.Select(x => x.Id).ToList();
        RecipientNames = draft.Participants.Select(x => x.Label).ToList();

        // A missing value becomes false here, unlike the overload that keeps the previous value.
        SeeNames = draft.SeeNames.GetValueOrDefault();
        SeeResponses = draft.SeeResponses.GetValueOrDefault();

        Title = draft.Subject;
        Participants = draft.Participants;
        IsDirty = false;
        // Stored last, so the draft id changes only once the draft was found and loaded.
        DraftId = messageDraftId;
    }

    #endregion

    #region Implementation of INotifyPropertyChanged

    public event PropertyChangedEventHandler? PropertyChanged;

    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        // With no subscribers the event is null and nothing is raised.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion
}
