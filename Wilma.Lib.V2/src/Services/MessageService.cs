/*
 * Fetches, caches and acts on a user's messages through a message data source, using a per-user
 * session REST client for every server call. Server reads fill three caches: message lists keyed
 * by user, folder and whether a date filter was used; single message contents keyed by user and
 * message id; and the inbox unread count, kept for one hour. GetMessageListCache and
 * GetContentFromCache only read what earlier server fetches stored, while GetUnreadMessageCount
 * starts an inbox fetch itself when its entry is missing. Static mappers turn the JSON entities
 * into message, content and appointment models.
 */
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Contracts;
using Wilma.Lib.V2.Models.Messaging.V1;
using Wilma.Lib.V2.Net;
using Wilma.Lib.V2.Services.Contracts;
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Lib.V2.Services;

public class MessageService : IMessageService
{
	public MessageService(
		IMessageDataSource messageDataSource,
		IRestClientProvider restClientProvider,
		IGenericCache<MessageModel[]> messageCache,
		IGenericCache<MessageContentModel> messageContentCache,
		IGenericCache<int> unreadMessageCountCache
		)
	{
		_messageDataSource = messageDataSource;
		_restClientProvider = restClientProvider;
		_messageContentCache = messageContentCache;
		_unreadMessageCountCache = unreadMessageCountCache;
		_messageCache = messageCache;
	}

	/// <summary>
	/// Returns the folder's messages from the server and refreshes the list cache and, for the
	/// inbox, the unread count; a default fromDate means no date filter.
	/// </summary>
	public async Task<IEnumerable<MessageModel>> GetMessageList(UserModel user, MessageTypes folder, DateTime fromDate = default)
	{
		var restClient = _restClientProvider.GetSessionRestClient(user);

		MessageDateFilter? dateFilter = null;
		if (fromDate != default)
		{
			dateFilter = new MessageDateFilter(fromDate);
		}

		var response = await _messageDataSource.GetMessages(restClient, user, folder, dateFilter).ConfigureAwait(false);

		// Map falls back to an empty sequence when the response or its list is null, so an empty
		// inbox still stores a count of 0. The sequence is lazy, so counting and caching below
		// each run the mapping again.
		IEnumerable<MessageModel>? messageList = Map(response?.Messages);

		if (messageList != null && folder == MessageTypes.Inbox)
		{
			// Counts entries whose JSON Status was 1, e.g. five messages with two at status 1 give
			// 2.
			var unreadMessageCount = messageList?.Count(x => x.Unread) ?? 0;
			await _unreadMessageCountCache.Insert(UnreadMessagesKey(user), unreadMessageCount, UnreadCacheTimeSpan);
		}

		// Runs for every folder, so GetMessageListCache with the same folder and filter state
		// returns this list.
		await UpdateCache(user, messageList, folder, dateFilter).ConfigureAwait(false);

		return messageList ?? [];
	}

	/// <summary>
	/// Reads only the cached list and never calls the server; fromDate only selects the filtered or
	/// unfiltered key, not a date.
	/// </summary>
	public async Task<IEnumerable<MessageModel>?> GetMessageListCache(UserModel userModel, MessageTypes folder, DateTime fromDate = default)
	{
		MessageDateFilter? dateFilter = null;
		if (fromDate != default)
		{
			dateFilter = new MessageDateFilter(fromDate);
		}

		var messages = await _messageCache.Get(MessagesKey(userModel, folder, dateFilter))
			.ConfigureAwait(false);

		return messages;
	}

	public async Task Delete(UserModel userModel, int messageId)
	{
		var restClient = _restClientProvider.GetSessionRestClient(userModel);

		await _messageDataSource.Delete(restClient, userModel, messageId)
			.ConfigureAwait(false);

	}

	public async Task Archive(UserModel userModel, int messageId)
	{
		var restClient = _restClientProvider.GetSessionRestClient(userModel);

		await _messageDataSource.Archive(restClient, userModel, messageId)
			.ConfigureAwait(false);
	}

	/// <summary>
	/// Loads one message, adjusts the cached unread count when the message was unread, and stores
	/// the content for GetContentFromCache.
	/// </summary>
	public async Task<MessageContentModel?> GetContentFromServer(UserModel userModel, int messageId)
	{
		var restClient = _restClientProvider.GetSessionRestClient(userModel);
		var response = await _messageDataSource.GetMessage(restClient, userModel, messageId)
			.ConfigureAwait(false);
		// Only the first message in the response is used; an empty or null list gives null
		// content.
		var messageContent = MapContent(response.Messages?.FirstOrDefault());

		// The count is lowered only when an entry already exists, so a missing count is left for
		// GetUnreadMessageCount to refetch. Example: a cached 3 becomes 2 after opening an unread
		// message, with the one-hour lifetime restarted.
		if (messageContent?.Unread == true
			&& await _unreadMessageCountCache.GetCreatedAt(UnreadMessagesKey(userModel)) is not null)
		{
			var unreadMessageCount = await _unreadMessageCountCache.Get(UnreadMessagesKey(userModel));
			await _unreadMessageCountCache.Insert(UnreadMessagesKey(userModel), unreadMessageCount - 1, UnreadCacheTimeSpan);
		}

		// A null result is stored as well, under the same user and message key.
		await _messageContentCache.Insert(MessageContentKey(userModel, messageId), messageContent)
			.ConfigureAwait(false);

		return messageContent;

	}

	public async Task<MessageContentModel?> GetContentFromCache(UserModel userModel, int messageId)
		=> await _messageContentCache.Get(MessageContentKey(userModel, messageId))
			.ConfigureAwait(false);

	public async Task Reply(UserModel userModel, int messageId, string text)
	{
		var restClient = _restClientProvider.GetSessionRestClient(userModel);
		await _messageDataSource.CollatedReply(restClient, userModel, messageId, text)
			.ConfigureAwait(false);
	}

	public async Task<AppointmentDataModel> SaveAppointment(
		UserModel user,
		int messageId,
		int appointmentId,
		int participantCount,
		WilmaApi.AppointmentAction appointmentAction)
	{

		var restClient = _restClientProvider.GetSessionRestClient(user);

		var eventAction = await _messageDataSource.SaveAppointment(restClient, user, messageId, appointmentId, appointmentAction, participantCount);

		return Map(eventAction);
	}

	/// <summary>
	/// Returns the cached inbox unread count, fetching the inbox first when no cache entry exists.
	/// </summary>
	public async Task<int> GetUnreadMessageCount(UserModel user, DateTime fromDate = default)
	{
		try
		{

			// GetCreatedAt returning null is taken as "no entry"; fromDate is passed on, but the
			// count key ignores it.
			if (await _unreadMessageCountCache.GetCreatedAt(UnreadMessagesKey(user)) is null)
			{
				await GetMessageList(user, MessageTypes.Inbox, fromDate);
			}
			return await _unreadMessageCountCache.Get(UnreadMessagesKey(user));
		}
		catch (Exception)
		{
			// Any failure, from the server or the cache, yields 0, the same value as no unread
			// messages.
			return 0;
		}
	}

	private async Task UpdateCache(UserModel userModel, IEnumerable<MessageModel> messages, MessageTypes folder, MessageDateFilter? dateFilter)
	{
		// The list is copied into an array; a null list is stored as an empty array.
		await _messageCache.Insert(MessagesKey(userModel, folder, dateFilter), messages is null ? [] : [.. messages])
					   .ConfigureAwait(false);
	}

	/// <summary>
	/// One key per user, shared by all folders and date filters.
	/// </summary>
	private string UnreadMessagesKey(UserModel userModel) => $"unreadcountkey:{userModel.Id}";

	/// <summary>
	/// Only the presence of a filter enters the key, not its date, e.g. "Messages:7:Inbox:filtered"
	/// for any fromDate; the folder appears as its enum name.
	/// </summary>
	private string MessagesKey(UserModel userModel, MessageTypes folder, MessageDateFilter? dateFilter)
		=> $"Messages:{userModel.Id}:{folder}:{(dateFilter is null ? "unfiltered" : "filtered")}";
	private static string MessageContentKey(UserModel userModel, int messageId)
		=> $"Msg:{userModel.Id}:{messageId}";


	/// <summary>
	/// Builds the shared message fields first, then adds recipients, replies, HTML body and
	/// appointment data.
	/// </summary>
	private static MessageContentModel? MapContent(MessageContentJson? entity)
	{
		if (entity is null)
		{
			return null;
		}

		var message = CreateMessageModel<MessageContentModel>(entity);

		message.Recipients = [.. entity.Recipients];
		message.RelatedMessages = MapReplies(entity.ReplyList);
		message.Body = entity.ContentHTML;
		message.IsEvent = entity.IsEvent;
		message.EventData = MapEventData(entity.EventData);

		return message;
	}

	/// <summary>
	/// Unlike Map for AppointmentEntityJson, it leaves ResultMessage unset.
	/// </summary>
	private static AppointmentDataModel? MapEventData(AppointmentEntityJson eventData)
	{
		if (eventData is null)
		{
			return null;
		}

		return new AppointmentDataModel
		{
			MustApply = eventData.MustApply,
			Events = Map(eventData.Events)
		};
	}

	/// <summary>
	/// Unknown or null state strings map to Undefined.
	/// </summary>
	private static AppointmentStatus GetAppointmentStatus(string status)
	{
		return status switch
		{
			"available" => AppointmentStatus.Available,
			"selected-cancellable" => AppointmentStatus.SelectedCancellable,
			"selected" => AppointmentStatus.Selected,
			"full" => AppointmentStatus.Full,
			"pending" => AppointmentStatus.Pending,
			"expired" => AppointmentStatus.Expired,
			"selected-other" => AppointmentStatus.SelectedOther,
			_ => AppointmentStatus.Undefined,
		};
	}

	private static IEnumerable<MessageModel> Map(IEnumerable<MessageJson>? messages)
			=> messages?.Select(CreateMessageModel<MessageModel>) ?? [];

	/// <summary>
	/// A message counts as unread only when Status is 1; timestamps are parsed with the "yyyy-MM-dd
	/// HH:mm" pattern.
	/// </summary>
	private static T? CreateMessageModel<T>(MessageJson entity) where T : MessageModel, new()
	{
		if (entity is null)
		{
			return null;
		}

		var message = new T
		{
			Id = entity.Id,
			Subject = entity.Subject,
			Unread = entity.Status == 1,
			Sender = entity.Sender,
			SenderId = entity.SenderID,
			SenderPasswdID = entity.SenderPasswdID,
			SenderGuardianName = entity.SenderGuardianName,
			SenderStudentName = entity.SenderStudentName,
			SenderType = (UserLevel)entity.SenderType,
			Recipient = entity.Recipient,
			AllowCollatedReply = entity.AllowCollatedReply,
			Folder = ParseFolder(entity.Folder),
			TimeStamp = JsonHelper.TimeFromJson(entity.TimeStamp, "yyyy-MM-dd HH:mm")
		};

		return message;
	}

	/// <summary>
	/// Any string other than the four listed, including null, is treated as an appointment invite
	/// folder.
	/// </summary>
	private static MessageTypes ParseFolder(string folder)
	{
		return folder switch
		{
			"inbox" => MessageTypes.Inbox,
			"outbox" => MessageTypes.Outbox,
			"archive" => MessageTypes.Archive,
			"drafts" => MessageTypes.Drafts,
			_ => MessageTypes.AppointmentInvites
		};
	}

	private static List<AppointmentModel> Map(IEnumerable<AppointmentEventEntity> events)
	{
		return [..
			events.Select(entity => new AppointmentModel
			{
				StartDayName = entity.StartDayName,
				EndDayName = entity.EndDayName,
				CancelDate = JsonHelper.TimeFromJson(entity.CancelDate, "yyyy-MM-dd HH:mm"),
				StartDate = JsonHelper.TimeFromJson(entity.Start, "yyyy-MM-dd HH:mm"),
				EndDate = JsonHelper.TimeFromJson(entity.End, "yyyy-MM-dd HH:mm"),
				EnrollStart = JsonHelper.TimeFromJson(entity.EnrollStart, "yyyy-MM-dd HH:mm"),
				EnrollEnd = JsonHelper.TimeFromJson(entity.EnrollEnd, "yyyy-MM-dd HH:mm"),
				ApptID = entity.EventID,
				Info = entity.Info,
				Subject = entity.Subject,
				MaxPersons = entity.MaxPeople,
				ParticipantCount = entity.PeopleCount,
				Status = GetAppointmentStatus(entity.State),
				IsDismissed = entity.IsDismissed,
				CanDismissEvent = entity.CanDismissEvent,
				MessageID = entity.MsgID
			})];
	}

	/// <summary>
	/// Used for SaveAppointment results; Problem is true only when the server's problem text equals
	/// "problem" exactly.
	/// </summary>
	private static AppointmentDataModel? Map(AppointmentEntityJson? eventData)
	{
		if (eventData is null)
		{
			return null;
		}

		return new AppointmentDataModel
		{
			MustApply = eventData.MustApply,
			ResultMessage = new ResultMessageModel
			{
				Message = eventData.ResultMessage?.Message,
				Problem = eventData.ResultMessage?.Problem?.Equals("problem") ?? false
			},
			Events = Map(eventData.Events)
		};
	}

	/// <summary>
	/// Replies keep only sender, body and timestamp; null or empty input gives an empty list.
	/// </summary>
	private static List<MessageContentModel> MapReplies(IEnumerable<MessageReplyEntity>? replies)
	{
		if (replies == null || replies.Count() == 0)
		{
			return [];
		}

		return [..
			replies.Select(entity => new MessageContentModel
			{
				Sender = entity.Sender,
				SenderId = entity.SenderID,
				SenderType = (UserLevel)entity.SenderType,
				Body = entity.ContentHtml,
				TimeStamp = JsonHelper.TimeFromJson(entity.TimeStamp, "yyyy-MM-dd HH:mm")
			})];
	}

	/// <summary>
	/// Sends a new message; otherNames and otherReplies set whether recipients see each other and
	/// may reply to all.
	/// </summary>
	public async Task CreateMessage(UserModel userModel, string message, string subject, IEnumerable<IContact> recipient, bool otherNames, bool otherReplies)
	{
		var restClient = _restClientProvider.GetSessionRestClient(userModel);
		SendMessageModel model = new()
		{
			Message = message,
			Subject = subject,
			SeeOtherNames = otherNames,
			AllowReplies = otherReplies,
			Recipients = recipient
		};
		await _messageDataSource.SendMessage(restClient, userModel, model).ConfigureAwait(false);
	}

	private readonly IMessageDataSource _messageDataSource;
	private readonly IRestClientProvider _restClientProvider;
	private readonly IGenericCache<MessageContentModel> _messageContentCache;
	private readonly IGenericCache<MessageModel[]> _messageCache;
	private readonly IGenericCache<int> _unreadMessageCountCache;

	/// <summary>
	/// Lifetime of every unread count entry, renewed on each insert.
	/// </summary>
	private static readonly TimeSpan UnreadCacheTimeSpan = TimeSpan.FromHours(1);
}
