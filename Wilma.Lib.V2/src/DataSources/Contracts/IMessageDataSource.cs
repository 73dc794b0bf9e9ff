using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Net;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// Server must support token authentication use this DataSource.
/// Message datasource uses Wilma Rest API V2.
/// This supports create reply and create new message.
/// </summary>
public interface IMessageDataSource
{
    /// <summary>
    /// Get userModel's folder's messages.
    /// Available folders reveived, sent, trash and draft.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="folder">Enumerators.MessageTypes folder</param>
    /// <param name="messageTimeFilter">MessageDateFilter Minimun date can be used to filter messages in list</param>
    /// <returns>MessageListJson</returns>
    Task<MessageListJson> GetMessages(IWilmaRestClient client, UserModel userModel, MessageTypes folder, MessageDateFilter messageTimeFilter = null);

    /// <summary>
    /// Get single message with all messages in a thread.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="messageId">int message.id</param>
    /// <returns>MessageContentListJson</returns>
    Task<MessageContentListJson> GetMessage(IWilmaRestClient client, UserModel userModel, int messageId);

    /// <summary>
    /// Delete message with the messageId.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="messageId">int message.id</param>
    /// <returns>Task</returns>
    Task Delete(IWilmaRestClient client, UserModel userModel, int messageId);

    /// <summary>
    /// Archive message with the messageId.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="messageId">int message.id</param>
    /// <returns>Task</returns>
    Task Archive(IWilmaRestClient client, UserModel userModel, int messageId);

    /// <summary>
    /// Create reply with the string to the messageId thread.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="messageId">int topmost thread message.id</param>
    /// <param name="text">string with reply text</param>
    /// <returns>MessageListJson</returns>
    Task<MessageListJson> CollatedReply(IWilmaRestClient client, UserModel userModel, int messageId, string text);

    /// <summary>
    /// Create new message to the existing or new recipient.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="message">Message</param>
    /// <returns>Task</returns>
    Task SendMessage(IWilmaRestClient client, UserModel userModel, SendMessageModel message);

    /// <summary>
    /// Save appointment to the wilma thread.
    /// </summary>
    /// <param name="client">IWilmaRestClient</param>
    /// <param name="userModel">UserModel</param>
    /// <param name="messageId">int message.id</param>
    /// <param name="appointmentId">int appointment.id</param>
    /// <param name="appointmentAction">SAVE or DELETE</param>
    /// <param name="newPersonCount">1..3</param>
    /// <returns>AppointmentEntityJson</returns>
    Task<AppointmentEntityJson> SaveAppointment(IWilmaRestClient client, UserModel userModel, int messageId, int appointmentId, Constants.WilmaApi.AppointmentAction appointmentAction, int newPersonCount);
}
