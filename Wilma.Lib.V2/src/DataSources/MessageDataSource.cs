/*
 * Builds Wilma message requests and sends them through the supplied REST client: folder listing,
 * single message reads, collated replies, composing, archiving, deleting and appointment answers.
 * Every endpoint is the user's slug followed by a messages route. Each POST also carries the
 * user's form key. The class holds no fields, so the client and user model must be passed on every
 * call.
 */
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Contracts;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Lib.V2.Net;
using MessageTypes = Wilma.Lib.V2.Constants.Enumerators.MessageTypes;

namespace Wilma.Lib.V2.DataSources;

public class MessageDataSource : IMessageDataSource
{
	public async Task Archive(IWilmaRestClient client, UserModel userModel, Int32 messageId)
	{
		// The message id travels in the request body here, while CollatedReply and GetMessage put
		// it in the URL path.
		var request = new MessagePostRequest(userModel.Slug + "/messages/archivetool")
		{
			MessageId = messageId,
			FormKey = userModel.FormKey
		};

		try
		{
			// The parsed response is discarded. Any exception other than InvalidResponseException
			// still reaches the caller.
			await client
				.PostAsync<MessageArchiveResponseJson, MessagePostRequest>(request);
		}
		catch (InvalidResponseException)
		{
			// Seems that the Wilma server doesn't always return a web content type response
			// with a valid JSON body, causing an InvalidResponseException
			// to be thrown.
		}
	}

	public async Task<MessageListJson> CollatedReply(IWilmaRestClient client, UserModel userModel, Int32 messageID, String text)
	{
		var request = new ReplyMessagePostRequest($"{userModel.Slug}/messages/collatedreply/{messageID}")
		{
			MessageBody = text,
			FormKey = userModel.FormKey
		};

		var messageList = await client
			.PostAsync<MessageListJson, ReplyMessagePostRequest>(request)
			.ConfigureAwait(false);

		return messageList;
	}

	public async Task Delete(IWilmaRestClient client, UserModel userModel, Int32 messageID)
	{
		var request = new MessagePostRequest(userModel.Slug + "/messages/delete")
		{
			MessageId = messageID,
			FormKey = userModel.FormKey
		};

		try
		{
			// As in Archive, the response is ignored and only InvalidResponseException is
			// swallowed, so a delete that failed this way looks like success.
			await client
				.PostAsync<MessageDeleteResponseJson, MessagePostRequest>(request);
		}
		catch (InvalidResponseException)
		{
			// Seems that the Wilma server doesn't always return a web content type response
			// with a valid JSON body, causing an InvalidResponseException
			// to be thrown.
		}
	}

	public async Task<MessageListJson> GetMessages(
		IWilmaRestClient client,
		UserModel userModel,
		MessageTypes folder,
		MessageDateFilter? messageDateFilter = null)
	{
		var request = CreateRequest(userModel, folder);

		if (messageDateFilter != null)
		{
			// Only FromDate is sent, formatted as a zero-padded year-month-day string; without a
			// filter the server's default range applies.
			request.AddParam(
				"startdate",
				messageDateFilter.FromDate.ToString("yyyy-MM-dd"));
		}

		var messageList = await client
			.GetAsync<MessageListJson, BaseGetRequest>(request)
			.ConfigureAwait(false);

		return messageList;
	}

	public async Task<MessageContentListJson> GetMessage(IWilmaRestClient client, UserModel userModel, Int32 messageId)
	{
		var request = new BaseGetRequest($"{userModel.Slug}/messages/index_json/{messageId}");

		return await client
			.GetAsync<MessageContentListJson, BaseGetRequest>(request)
			.ConfigureAwait(false);
	}

	public async Task SendMessage(IWilmaRestClient client, UserModel userModel, SendMessageModel message)
	{
		var request = new SendMessagePostRequest(userModel.Slug + "/messages/compose")
		{
			Message = message.Message,
			Subject = message.Subject,
			FormKey = userModel.FormKey,
			Recipients = message.Recipients,
			SeeOtherNames = message.SeeOtherNames,
			AllowReplies = message.AllowReplies
		};

		// The response value is dropped, so a failed send shows up to the caller only as an
		// exception thrown by the client.
		await client
			.PostAsync<MessageSendResponseUriValidatingHtmlResponse, SendMessagePostRequest>(request)
			.ConfigureAwait(false);
	}

	public async Task<AppointmentEntityJson> SaveAppointment(
		IWilmaRestClient client,
		UserModel userModel,
		Int32 messageId,
		Int32 appointmentId,
		WilmaApi.AppointmentAction appointmentAction,
		Int32 newPersonCount)
	{
		var request = new SaveAppointmentPostRequest(userModel.Slug + "/messages/apply")
		{
			MessageId = messageId,
			FormKey = userModel.FormKey,
			NewPersonCount = newPersonCount,
			AppointmentAction = appointmentAction,
			AppointmentId = appointmentId
		};

		// Returns the server's view of the appointment after the action, so callers can refresh
		// counts from it instead of reusing newPersonCount.
		var appointment = await client
			.PostAsync<AppointmentEntityJson, SaveAppointmentPostRequest>(request)
			.ConfigureAwait(false);
			
		return appointment;
	}

	private static BaseGetRequest CreateRequest(UserModel userModel, MessageTypes folder)
	{
		// These routes begin with a slash, unlike the relative paths the other methods build. For
		// example, slug "s" with Outbox yields "s/messages/index_json/outbox". Inbox and All share
		// one route, and any other folder throws a plain Exception.
		String endpoint = folder switch
		{
			MessageTypes.Inbox or MessageTypes.All => "/messages/index_json",
			MessageTypes.Outbox => "/messages/index_json/outbox",
			MessageTypes.Archive => "/messages/index_json/archive",
			MessageTypes.Drafts => "/messages/index_json/drafts",
			MessageTypes.AppointmentInvites => "/messages/index_json/appointments",
			_ => throw new Exception("No endpoint defined for message folder")
		};

		return new BaseGetRequest(userModel.Slug + endpoint);
	}

}

/// <summary>
/// Input for SendMessage, which copies each property into the compose request; Recipients defaults
/// to an empty sequence rather than null.
/// </summary>
public class SendMessageModel
{
	public IEnumerable<IContact> Recipients { get; set; } = Enumerable.Empty<IContact>();
	public String? Subject { get; set; }
	public String? Message { get; set; }
	public Boolean SeeOtherNames { get; set; }
	public Boolean AllowReplies { get; set; }
}
