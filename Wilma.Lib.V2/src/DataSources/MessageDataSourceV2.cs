/*
 * Wraps the messaging service's REST endpoints for discussion threads: unread and draft counts,
 * reading and marking threads, replies, drafts, trash and cursor-paged folder listings. Each
 * method follows the same path. It builds a MessagingServiceGetRequest or
 * MessageServicePostRequest from a MessagingApiRoutes route and the caller's UserModel, adds query
 * parameters or a payload, and hands it to the supplied IWilmaRestClient with the matching HTTP
 * verb. It then returns the deserialized result. No state is kept between calls, so the client and
 * user come in on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources.Contracts.Messaging;
using Wilma.Lib.V2.DataSources.Json.Messaging;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources;

/// <summary>
/// Holds no fields, so one instance can serve requests for different users and clients.
/// </summary>
public class MessageDataSourceV2: IMessageDataSourceV2
{
    public async Task<int> GetDiscussionThreadsUnreadAsync(IWilmaRestClient client, UserModel userModel)
    {
        var request = new MessagingServiceGetRequest(MessagingApiRoutes.GetAllThreadsUnread, userModel);
        var result = await client.GetAsync<UnreadCountView, MessagingServiceGetRequest>(request).ConfigureAwait(false);
        // A null response maps to 0, so callers always get a number rather than a null result.
        return result?.UnreadCount ?? 0;
    }

    public async Task<DiscussionThreadDetailsObject> GetDiscussionThreadById(IWilmaRestClient client, UserModel userModel, long threadId)
    {
        var request = new MessagingServiceGetRequest(MessagingApiRoutes.GetThreadById(threadId), userModel);
        var result = await client.GetAsync<DiscussionThreadDetailsObject, MessagingServiceGetRequest>(request).ConfigureAwait(false);
        return result;
    }

    public async Task PostMarkDiscussionThreadAsRead(IWilmaRestClient client, UserModel userModel, long threadId, long? messageId)
    {
        // Starts empty so the request always carries a non-null payload, even when no message id
        // is given.
        Dictionary<string, string> payload = [];

        // With a message id such as 42, the body holds one messageId entry with the string "42",
        // because the payload maps strings to strings.
        if (messageId != null)
        {
            payload = new Dictionary<string, string>
            {
                { "messageId", messageId.ToString() }
            };
        }

        var request = new MessageServicePostRequest<Dictionary<string, string>>(MessagingApiRoutes.MarkThreadAsRead(threadId), userModel, payload);
        // Nothing from the response is handed back to the caller.
        await client.PostAsync<MessageServicePostRequest>(request).ConfigureAwait(false);
    }

    public async Task<UserInfoDto> GetUserInfo(IWilmaRestClient client, UserModel userModel)
    {
        var request = new MessagingServiceGetRequest(MessagingApiRoutes.GetUserInfo(), userModel);
        var result = await client.GetAsync<UserInfoDto, MessagingServiceGetRequest>(request).ConfigureAwait(false);;
        return result;
    }

    public async Task<DiscussionThreadDetailsView> PostReplyToDiscussionThread(IWilmaRestClient client, UserModel userModel, long threadId, string message)
    {
        // The reply text is sent under the "reply" key without any check, so null or empty text
        // reaches the server as given.
        var payload = new Dictionary<string, string>()
        {
            { "reply", message }
        };

        var request = new MessageServicePostRequest<Dictionary<string, string>>(MessagingApiRoutes.PostReplyToDiscussionThread(threadId), userModel, payload);
        var result = await client.PostAsync<DiscussionThreadDetailsView, MessageServicePostRequest>(request).ConfigureAwait(false);
        return result;
    }

    public async Task<RecipientCollection> GetRecipientsSearch(IWilmaRestClient client, UserModel userModel, string searchValue, CancellationToken ctx)
    {
        var request = new MessagingServiceGetRequest(MessagingApiRoutes.SearchRecipients(), userModel);
        // The search term travels as a query parameter. ctx is passed to the client so a pending
        // search can be cancelled; only this method and the two fetch methods accept a token.
        request.AddParam("searchValue", searchValue);

        var result = await client.GetAsync<RecipientCollection, MessagingServiceGetRequest>(request, ctx).ConfigureAwait(false);
        return result;
    }


    public async Task<DiscussionThreadDetailsView> PatchDiscussionThread(IWilmaRestClient client, UserModel userModel, long threadId, DiscussionThreadPatchPayload payload)
    {
        // The post request type carries the body for PATCH too, as it does for PUT further down.
        var request = new MessageServicePostRequest<DiscussionThreadPatchPayload>(MessagingApiRoutes.PatchThread(threadId), userModel, payload);
        var result = await client.PatchAsync<DiscussionThreadDetailsView, MessageServicePostRequest<DiscussionThreadPatchPayload>>(request).ConfigureAwait(false);
        return result;
    }

    public async Task<int> GetDraftDiscussionThreadsCountAsync(IWilmaRestClient client, UserModel userModel)
    {
        var request = new MessagingServiceGetRequest(MessagingApiRoutes.GetDraftThreadsCount, userModel);
        var result = await client.GetAsync<DraftCountView, MessagingServiceGetRequest>(request).ConfigureAwait(false);
        // As with the unread count, a null response becomes 0.
        return result?.Count ?? 0;
    }

    public async Task<DraftView> PostCreateDraftDiscussionThread(IWilmaRestClient client, UserModel userModel, DiscussionThreadDraftPayload payload)
    {
        // A new draft is posted to a route without a thread id, while later updates, sends and
        // deletes address the draft by threadId.
        var request = new MessageServicePostRequest<DiscussionThreadDraftPayload>(MessagingApiRoutes.SaveNewDraftThread, userModel, payload);
        var result = await client.PostAsync<DraftView, MessageServicePostRequest<DiscussionThreadDraftPayload>>(request).ConfigureAwait(false);
        return result;
    }

    public async Task<DraftView> UpdateDraftDiscussionThread(IWilmaRestClient client, UserModel userModel, long threadId, DiscussionThreadDraftPayload payload)
    {
        var request = new MessageServicePostRequest<DiscussionThreadDraftPayload>(MessagingApiRoutes.UpdateDraftThread(threadId), userModel, payload);
        // Updating a draft uses PUT with the full draft payload rather than PATCH.
        var result = await client.PutAsync<DraftView, MessageServicePostRequest<DiscussionThreadDraftPayload>>(request).ConfigureAwait(false);
        return result;
    }

    public async Task<DiscussionThreadDetailsView> SendDraftDiscussionThread(IWilmaRestClient client, UserModel userModel, long threadId, DiscussionThreadDraftPatchPayload payload)
    {
        // Sending a draft is a PATCH to the send route and yields a thread view, not a DraftView.
        var request = new MessageServicePostRequest<DiscussionThreadDraftPatchPayload>(MessagingApiRoutes.SendDraftThread(threadId), userModel, payload);
        var result = await client.PatchAsync<DiscussionThreadDetailsView, MessageServicePostRequest<DiscussionThreadDraftPatchPayload>>(request).ConfigureAwait(false);
        return result;
    }

    public async Task DeleteDraftDiscussionThread(IWilmaRestClient client, UserModel userModel, long threadId)
    {
        // DELETE carries no body, so the GET request type is reused to hold only the route and
        // user.
        var request = new MessagingServiceGetRequest(MessagingApiRoutes.DeleteDraftThread(threadId), userModel);
        await client.DeleteAsync(request).ConfigureAwait(false);
    }

    public async Task<DiscussionThreadMessage> FetchDraftThreadMessages(IWilmaRestClient client, UserModel userModel, long threadId, IEnumerable<long> messageIds, CancellationToken token)
    {
        // messageIds is enumerated once into an array; an empty sequence still posts a request,
        // just with no ids.
        var payload = new FetchThreadMessagesPostPayload(messageIds.ToArray());
        var request = new MessageServicePostRequest<FetchThreadMessagesPostPayload>(MessagingApiRoutes.FetchDraftThreadMessageContent(threadId), userModel, payload);
        var result =  await client.PostAsync<DiscussionThreadMessage, MessageServicePostRequest<FetchThreadMessagesPostPayload>>(request, token).ConfigureAwait(false);
        return result;
    }


    public async Task<DiscussionThreadDetailsView> PostCreateDiscussionThread(IWilmaRestClient client, UserModel userModel, DiscussionThreadPayload payload)
    {
        // This is the one method whose route is a literal path rather than a MessagingApiRoutes
        // member.
        var request = new MessageServicePostRequest<DiscussionThreadPayload>("/ms/messaging/api/v1/DiscussionThread", userModel, payload);
        var result = await client.PostAsync<DiscussionThreadDetailsView, MessageServicePostRequest<DiscussionThreadPayload>>(request).ConfigureAwait(false);
        return result;
    }

    public async Task<DiscussionThreadDetailsView> PostReplyDiscussionThreadAsNewMessage(IWilmaRestClient client, UserModel userModel, DiscussionThreadReplyPayload payload)
    {
        var request = new MessageServicePostRequest<DiscussionThreadReplyPayload>(MessagingApiRoutes.PostReplyToSender(), userModel, payload);
        var result = await client.PostAsync<DiscussionThreadDetailsView, MessageServicePostRequest<DiscussionThreadReplyPayload>>(request).ConfigureAwait(false);
        return result;
    }

    public async Task<DiscussionThreadMessage> FetchThreadMessages(IWilmaRestClient client, UserModel userModel, long threadId, IEnumerable<long> messageIds, CancellationToken token)
    {
        // Same flow as FetchDraftThreadMessages; only the route differs, using the non-draft
        // thread content route.
        var payload = new FetchThreadMessagesPostPayload(messageIds.ToArray());
        var request = new MessageServicePostRequest<FetchThreadMessagesPostPayload>(MessagingApiRoutes.FetchThreadMessageContent(threadId), userModel, payload);
        var result =  await client.PostAsync<DiscussionThreadMessage, MessageServicePostRequest<FetchThreadMessagesPostPayload>>(request, token).ConfigureAwait(false);
        return result;
    }

    public async Task<MessageReadStatusResponse> GetMessageReadStatus(IWilmaRestClient client, UserModel userModel, long threadId, long messageId, int pageNumber = 0, int pageSize = 0)
    {
        var request = new MessagingServiceGetRequest(MessagingApiRoutes.GetMessageReadStatus(threadId,messageId), userModel);
        // Paging is added only when pageSize is positive. With the defaults (0, 0) neither
        // parameter is sent, and a pageNumber of 3 with pageSize 0 is ignored as well.
        if (pageSize > 0)
        {
            request.AddParam("PageNumber",pageNumber.ToString());
            request.AddParam("PageSize",pageSize.ToString());
        }
        var result = await client.GetAsync<MessageReadStatusResponse, MessagingServiceGetRequest>(request).ConfigureAwait(false);
        return result;
    }

    public async Task DeleteTrashedThread(IWilmaRestClient client, UserModel userModel, long threadId)
    {
        // Uses the trash delete route, which is separate from the draft delete route above.
        var request = new MessagingServiceGetRequest(MessagingApiRoutes.DeleteTrashById(threadId), userModel);
        await client.DeleteAsync(request);
    }

    public async Task TrashDiscussionThread(IWilmaRestClient client, UserModel userModel, long threadId)
    {
        // The request has no body beyond route and user, and the response is not passed back.
        var request = new MessageServicePostRequest(MessagingApiRoutes.MoveThreadToTrash(threadId), userModel);
        await client.PostAsync(request);
    }

    public async Task<RecoveredDiscussionThreadResult> RecoverTrashedDiscussionThread(IWilmaRestClient client, UserModel userModel, long threadId)
    {
        var request = new MessageServicePostRequest(MessagingApiRoutes.RecoverThreadFromTrash(threadId), userModel);
        // Same body-less request as trashing, but here the response is deserialized into
        // RecoveredDiscussionThreadResult.
        var result = await client.PostAsync<RecoveredDiscussionThreadResult, MessageServicePostRequest>(request);
        return result; 
    }

    public async Task<CursorPagedDiscussionThreadViewResult> GetDiscussionThreadsFromFolderCursorAsync(IWilmaRestClient client, UserModel userModel, string folder, int limit, string cursor = null, string searchText = null, long? fromTimeStamp = null)
    {
        // A null or empty folder falls back to "received", so the folder parameter is always sent.
        if (string.IsNullOrEmpty(folder))
        {
            folder = "received";
        }

        var request = new MessagingServiceGetRequest(MessagingApiRoutes.GetThreadsFromFolderCursor(), userModel);
        request.AddParam("folder", folder);
        // limit is always sent as given; no range check is done here.
        request.AddParam("limit", limit.ToString());

        // Optional filters are added only when set, so an empty string is treated the same as null
        // and the parameter is left out.
        if (!string.IsNullOrEmpty(searchText))
        {
            request.AddParam("searchText",searchText);
        }
        
        if (!string.IsNullOrEmpty(cursor))
        {
            request.AddParam("cursor", cursor);
        }

        if (fromTimeStamp.HasValue)
        {
            // The timestamp is sent as its plain integer text, e.g. 12345 becomes "12345".
            request.AddParam("fromTimeStamp", fromTimeStamp.Value.ToString());
        }

        var result = await client.GetAsync<CursorPagedDiscussionThreadViewResult, MessagingServiceGetRequest>(request).ConfigureAwait(false);
        return result;
    }
}
