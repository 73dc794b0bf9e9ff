/*
 * Contract for a user's messages. It lists a folder from the server or the cache, optionally from
 * a date, and reads a message's content. It also replies, deletes, archives, composes to a set of
 * contacts, answers appointments and counts unread messages.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Messaging.V1;
using M = Wilma.Lib.V2.Models.Messaging.V1;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IMessageService
{
	/// <summary>
	/// fromDate defaults to default(DateTime), so leaving it out passes DateTime.MinValue.
	/// </summary>
	Task<IEnumerable<M.MessageModel>> GetMessageList(UserModel user, Enumerators.MessageTypes folder, DateTime fromDate = default);
	Task<IEnumerable<M.MessageModel>> GetMessageListCache(UserModel userModel, Enumerators.MessageTypes folder, DateTime fromDate = default);
	Task Delete(UserModel userModel, int messageId);
	Task Archive(UserModel userModel, int messageId);
	Task<MessageContentModel> GetContentFromCache(UserModel userModel, int messageId);
	Task<MessageContentModel> GetContentFromServer(UserModel userModel, int messageId);
	Task Reply(UserModel userModel, int messageId, string text);
	Task CreateMessage(UserModel userModel, string message, string subject, IEnumerable<Models.Contracts.IContact> recipient, bool otherNames, bool otherReplies);
	/// <summary>
	/// Takes the appointment id and participant count together with a WilmaApi.AppointmentAction,
	/// and returns the updated appointment data.
	/// </summary>
	Task<M.AppointmentDataModel> SaveAppointment(UserModel user, int messageId, int appointmentId, int participantCount, WilmaApi.AppointmentAction appointmentAction);
	Task<Int32> GetUnreadMessageCount(UserModel user, DateTime fromDate = default);
}
