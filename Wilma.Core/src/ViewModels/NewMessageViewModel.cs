/*
 * Backs composing a message: it loads a message's content, finds the contact a reply should go to,
 * sends new messages and tells whether the signed-in user sent a message. Each method reads the
 * current user from the session's selected role. Calls that go to the server are wrapped in
 * ApiCallTryReloginIfRequiredAsync. Message content and class rosters are read from cache first,
 * and the server is asked only when the cache gives null.
 */
using Autofac;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System;
using Wilma.Core.Services;
using Akavache;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Lib.V2.Models;
using Splat;
using System.Linq;
using Wilma.Core.Model;
using Wilma.Lib.V2.Models.Contracts;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Models.Contact;
using Wilma.Lib.V2.Models.Messaging.V1;

namespace Wilma.Core.ViewModels
{
	public class NewMessageViewModel : INewMessageViewModel
	{
		private readonly IMessageService _messageService;
		private readonly IContactService _contactService;
		private readonly IRecipientProcessor _recipientProcessor;

		public ISessionService SessionService { get; }

		public NewMessageViewModel(IMessageService messageService, ISessionService sessionService, IContactService contactService, IRecipientProcessor recipientProcessor)
		{
			SessionService = sessionService;
			_contactService = contactService;
			_recipientProcessor = recipientProcessor;
			_messageService = messageService;
		}

		public async Task<MessageContentModel> GetMessageContent(int messageId)
		{
			var message = await _messageService.GetContentFromCache(GetCurrentUser, messageId);

			if (message is null)
			{
				// The server is asked only when the cache returned null; passing a lambda lets the
				// session service run the call again after signing in.
				message = await SessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.GetContentFromServer(GetCurrentUser, messageId)).ConfigureAwait(false);
			}

			return message;
		}

		/// <summary>
		/// Returns the sender as a preselected contact, or null. Teacher and Class senders return
		/// right after their own group search. A Guardian sender not matched in the guardian
		/// groups, and every other sender type, goes on to the student search below.
		/// </summary>
		public async Task<ContactItemModel> GetRecipientFromSender(MessageContentModel message)
		{
			var currentUser = GetCurrentUser;
			var studentContactGroups = await _recipientProcessor.FetchContactGroup(currentUser);
			if (message.SenderType == UserLevel.Teacher)
			{
				var someEnum = studentContactGroups.Where(x => x.Type == ContactGroupType.Teachers);

				var contact = FindContact(message, someEnum);
				if (contact is not null)
				{
					return new ContactItemModel(contact) { IsSelected = true };
				}

				return null;
			}

			if (message.SenderType == UserLevel.Class)
			{
				var someEnum = studentContactGroups.Where(x => x.Type == ContactGroupType.Classes);

				var contact = FindContact(message, someEnum);
				if (contact is not null)
				{
					return new ContactItemModel(contact) { IsSelected = true };
				}
				return null;
			}
			
			if (message.SenderType == UserLevel.Guardian)
			{
				foreach (var group in studentContactGroups.Where(x => x.Type == ContactGroupType.Guardians))
				{
					var foundContact = group.Contacts.Where(x => x.Id == message.SenderId).ToList();
					if (foundContact.Any())
					{
						// The logic below tries to work around an API bug where guardian group messages are registered with a specific guardian PasswdId(◔‸◔)
						// First, match on the id AND the passwd id. If there is a match, select it right away
						if (message.SenderPasswdID > 0)
						{
							// If no contact with this id has the same PasswdID, the loop ends and
							// the search moves on to the student groups.
							if (foundContact.FirstOrDefault(x => ((ContactGuardian)x).PasswdID == message.SenderPasswdID) is not ContactGuardian cg)
								break;
							cg.IsSelected = true;

							return new ContactItemModel(cg);
						}
						// But if the passwd id is a negative value or null, match on the id. Then select the contact as a guardian
						else
						{
							var cst = foundContact.FirstOrDefault(x => x.Id == message.SenderId) as ContactGuardian;
							cst.IsSelected = true;

							return new ContactItemModel(cst);
						}
					}
				}
			}

			// Each student-group contact's ClassId loads one class roster, from cache or else from
			// the server. Rosters are loaded one by one until a student's id matches SenderId.
			foreach (var group in studentContactGroups.Where(x => x.Type == ContactGroupType.Students))
			{
				foreach (var contact in group.Contacts)
				{
					var students = await _contactService.GetContactsForClassCache(currentUser, contact.ClassId)
						   ?? await SessionService.ApiCallTryReloginIfRequiredAsync(() => _contactService.GetContactsForClass(currentUser, contact.ClassId));

					foreach (var student in students)
					{
						if (student.Id == message.SenderId)
						{
							// For a guardian sender, the guardian record with the matching
							// PasswdID is chosen; if there is none, the student's guardians as a
							// whole are selected instead.
							if (message.SenderType == UserLevel.Guardian)
							{
								var guardian = student.GuardianRecords.FirstOrDefault(x => x.PasswdID == message.SenderPasswdID);
								if (guardian is not null)
									return new ContactItemModel(guardian) { IsSelected = true };

								student.GuardiansSelected = true;

								return new ContactItemModel(student) { GuardiansSelected = true };
							}

							// A matching id with a sender type other than Guardian or Student
							// returns nothing here, so the search goes on.
							if (message.SenderType == UserLevel.Student)
							{
								student.StudentSelected = true;

								return new ContactItemModel(student) { StudentSelected = true };
							}
						}
					}
				}
			}

			return null;
		}

		// Brute force method.
		private IContact FindContact(MessageContentModel message, IEnumerable<ContactGroup> contactGroups)
		{
			foreach (var group in contactGroups)
			{
				var item = group.Contacts.FirstOrDefault(x => x.Id == message.SenderId);
				if (item is not null)
					return item;
			}
			return null;
		}

		public async Task SendMessageAsync(IEnumerable<ContactItemModel> recipients, string subject, string message, bool otherNames, bool otherReplies)
		{
			var user = GetCurrentUser;
			// Select is lazy, so the contacts are enumerated only when CreateMessage reads them.
			var contacts = recipients.Select(x => x.Contact);

			await SessionService.ApiCallTryReloginIfRequiredAsync(() => _messageService.CreateMessage(user, message, subject, contacts, otherNames, otherReplies));
		}

		public bool SentByMe(MessageContentModel message)
		{
			var currentUser = GetCurrentUser;
			// The id and the user type must both match, so an equal id with a different user type
			// counts as not sent by this user.
			return currentUser.PrimusID == message.SenderId && currentUser.UserType == message.SenderType;
		}

		/// <summary>
		/// Read again on each access, so a method sees whichever role is selected when it runs.
		/// </summary>
		private UserModel GetCurrentUser => SessionService.SelectedUserRole;
	}
}
