using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts.Messaging.V2;
using Wilma.Lib.V2.Models.Messaging.V2;
using Wilma.Lib.V2.Services.Contracts.Messaging;

namespace Wilma.Core.ViewModels.Messaging.V2;

/// <summary>
/// Implementation of the message opened state view model that wraps the V2 message service 
/// to manage message opened state data and operations.
/// </summary>
public class MessageOpenedStateViewModel(
    IMessageServiceV2 messageService,
    ISessionService sessionService) : IMessageOpenedStateViewModel
{
    private readonly IMessageServiceV2 _messageServiceV2 = messageService;
    private long _threadId;
    private long _messageId;

    /// <summary>
    /// Gets the session service used for authentication operations.
    /// </summary>
    public ISessionService SessionService { get; } = sessionService;

    /// <summary>
    /// Gets the paginated message opened states data.
    /// </summary>
    public PagedMessageOpenedStateItemModelResult? OpenedStates { get; private set; }

    /// <summary>
    /// Loads message opened states from the service with pagination support.
    /// </summary>
    /// <param name="pageNumber">Page number to load (defaults to 1)</param>
    /// <param name="pageSize">Number of items per page (defaults to 10)</param>
    public async Task LoadOpenedStates(int pageNumber = 1, int pageSize = 10)
    {
        // Nothing loads until Initialize has set positive thread and message ids. Zero or negative
        // ids leave OpenedStates as it was.
        if (_threadId <= 0 || _messageId <= 0)
        {
            return;
        }

        try
        {
            var currentUser = SessionService.SelectedUserRole;
            // With no selected role there is nobody to ask for, so the current data is left
            // untouched.
            if (currentUser is null)
            {
                return;
            }

            var result = await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
                _messageServiceV2.GetMessageReadStatus(currentUser, _threadId, _messageId, pageNumber, pageSize));

            // Handle the scenario where the API returns null (no opened states found)
            if (result is null)
            {
                // A null result resets to an empty result, even when it comes for a later page, so
                // earlier pages are dropped.
                OpenedStates = new PagedMessageOpenedStateItemModelResult();
                return;
            }

            // If this is the first page, directly assign the result
            if (pageNumber == 1)
            {
                // Page 1 replaces everything, so reloading from the start never duplicates
                // recipients.
                OpenedStates = result;
                return;
            }

            // For subsequent pages, merge the data with existing data
            var combinedReadItems = OpenedStates.RecipientsWhoHaveOpened
                .Concat(result.RecipientsWhoHaveOpened);

            // Later pages are added after the earlier ones and paging counts come from the newest
            // page. Loading the same page twice appends its recipients twice.
            var combinedUnreadItems = OpenedStates.RecipientsWhoHaveNotOpened
                .Concat(result.RecipientsWhoHaveNotOpened);

            OpenedStates = new PagedMessageOpenedStateItemModelResult
            {
                RecipientsWhoHaveOpened = combinedReadItems,
                RecipientsWhoHaveNotOpened = combinedUnreadItems,
                TotalCount = result.TotalCount,
                PageSize = result.PageSize,
                CurrentPage = result.CurrentPage,
                TotalPages = result.TotalPages
            };
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Initializes the view model with the required thread and message identifiers.
    /// </summary>
    /// <param name="threadId">Thread ID</param>
    /// <param name="messageId">Message ID</param>
    public void Initialize(long threadId, long messageId)
    {
        _threadId = threadId;
        _messageId = messageId;
        // Starts each thread and message from an empty result, so recipients from a previously
        // shown message are not merged into the new one.
        OpenedStates = new PagedMessageOpenedStateItemModelResult();
    }
}
