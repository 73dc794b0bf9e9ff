/*
 * Keeps the recipient list for a message being written and loads recipient trees through the node
 * service for the session's selected user role. Recipients changes through the add, remove, init
 * and clear methods. SetSelectedRecipients takes a snapshot of it, and CancelSelectedRecipients
 * later rolls it back against that snapshot. Every load call passes through the session service's
 * ApiCallTryReloginIfRequiredAsync wrapper. ClearCache calls the data service directly, without
 * that wrapper.
 */
using Wilma.Lib.V2.Services.Messaging;
using Wilma.Core.ViewModels.Contracts.Messaging.Recipient;
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Models.Messaging.V2;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts.Messaging;

namespace Wilma.Core.ViewModels.Messaging.Recipient
{
    public class RecipientViewModel : IRecipientViewModel
    {
        /// <summary>
        /// Returns the live list itself, so callers can change it without going through the methods
        /// below.
        /// </summary>
        public List<Node> Recipients => _recipients;

        private readonly List<Node> _recipients = new();
        /// <summary>
        /// Snapshot of Recipients, taken by SetSelectedRecipients and read by
        /// CancelSelectedRecipients.
        /// </summary>
        private readonly List<Node> _selectedRecipients = new();

        private readonly ISessionService _sessionService;
        private readonly IRecipientNodeService _recipientNodeService;
        private readonly IRecipientDataService _recipientDataService;

        /// <summary>
        /// Read again on each call, so every load uses whatever role the session holds at that
        /// moment.
        /// </summary>
        public UserModel GetCurrentUser
        {
            get
            {
                return _sessionService.SelectedUserRole;
            }
        }

        public RecipientViewModel(ISessionService sessionService, IRecipientNodeService recipientNodeService, IRecipientDataService recipientDataService)
        {
            _sessionService = sessionService;
            _recipientNodeService = recipientNodeService;
            _recipientDataService = recipientDataService;
        }

        /// <summary>
        /// Load main tree
        /// </summary>
        public async Task<MainNode?> LoadAllRecipientsAsync(bool skipCache = false)
        {
            return await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _recipientNodeService.LoadFullMainNodeAsync(GetCurrentUser));
        }

        public void AddRecipient(Node node)
        {
            // Skips null nodes, nodes Contains already finds in the list, and nodes whose
            // AllowSendingMessage is false.
            if (node != null && !_recipients.Contains(node) && node.AllowSendingMessage)
            {
                _recipients.Add(node);
            }
        }

        public void RemoveRecipient(Node node)
        {
            // Matches by RoleGuid, not by reference, and removes only the first match.
            Node? rem = _recipients.FirstOrDefault(x => x.RoleGuid == node.RoleGuid);
            if (rem != null)
            {
                _recipients.Remove(rem);
            }
        }

        public void ClearRecipients()
        {
            _recipients.Clear();
        }

        public void InitRecipients(List<AuthorModel> participants)
        {
            // A null or empty list leaves the current recipients as they are.
            if (participants is { Count: > 0 })
            {
                ClearRecipients();
                foreach (AuthorModel participant in participants)
                {
                    _recipients.Add(new Node
                    {
                        RoleGuid = participant.Id,
                        Name = participant.Label,
                        NodeType = participant.RoleType.ToRecipientNodeType()
                    });
                }
            }
        }

        public void SetSelectedRecipients()
        {
            // When Recipients is empty, the previous snapshot is kept rather than cleared.
            if (_recipients.Count > 0)
            {
                _selectedRecipients.Clear();
                foreach (Node node in _recipients)
                {
                    _selectedRecipients.Add(node);
                }
            }
        }

        public void CancelSelectedRecipients()
        {
            if (_selectedRecipients.Count > 0)
            {
                // Works on a copy so it can remove items while looping. It only drops nodes added
                // after the snapshot; removed ones are not restored. For example, a snapshot of
                // {A,B} with current {A,C} leaves {A}.
                foreach (Node node in _recipients.ToList())
                {
                    if (!_selectedRecipients.Contains(node))
                    {
                        _recipients.Remove(node);
                    }
                }
            }
            else
            {
                // An empty snapshot means nothing was confirmed, so all recipients are dropped.
                ClearRecipients();
            }
        }

        public async Task<MainNode?> LoadRecipientsAsync()
        {
            return await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _recipientNodeService.LoadMainNodeWithGeneralData(GetCurrentUser));
        }

        public async Task PopulateSchoolNodeAsync(Node node)
        {
            await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _recipientNodeService.PopulateSchoolNode(GetCurrentUser, node));
        }

        public async Task ClearCache()
        {
            await _recipientDataService.ClearRecipientCache(GetCurrentUser);
        }
    }
}
