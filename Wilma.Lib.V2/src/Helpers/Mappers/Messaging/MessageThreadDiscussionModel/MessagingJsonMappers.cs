/*
 * Converts messaging JSON views into the app's thread and message models. One overload turns each
 * message view into a thread entry. Three others build a MessageThreadDiscussionModel from a
 * thread view, from a detailed thread view, or from a details object that wraps a thread and its
 * status. A missing author still produces an AuthorModel, with null fields and RoleType.Other.
 */
using Wilma.Lib.V2.DataSources.Json.Messaging;

namespace Wilma.Lib.V2.Helpers.Mappers.Messaging.MessageThreadDiscussionModel;

using Wilma.Lib.V2.Models.Messaging.V2;

public static class MessagingJsonMappers
{
    /// <summary>
    /// Maps every message in order; Author and Contents are read without null checks, so a message
    /// that lacks either one throws.
    /// </summary>
    internal static List<MessageThreadEntryModel> Map(this List<MessageView> input)
    {
        try
        {
            // A null SentAt becomes DateTime.MinValue and a null MessageOpenedCount becomes 0.
            // ContentType comes from the first content item and defaults to Text when there are
            // none. Content is the first item whose type is Text or SchoolMessage, or an empty
            // string if there is none. A message whose first item has some other type therefore
            // reports that type but takes its text from a later item.
            return input
                .Select(x => new MessageThreadEntryModel
                {
                    Id = x.Id,
                    AuthorId = x.Author.RoleGuid,
                    Author = x.Author.Label,
                    CanReplyToThisMessage = x.CanReplyToThisMessage,
                    SentAt = x.SentAt ?? DateTime.MinValue,
                    MessageOpenedCount = x.MessageOpenedCount ?? 0,
                    ContentType = x.Contents.FirstOrDefault()?.ContentType ?? ContentType.Text,
                    Content = x.Contents.FirstOrDefault(c =>
                            c.ContentType is ContentType.Text or ContentType.SchoolMessage)
                        ?.ContentString ??
                        string.Empty
                })
                .ToList();
        }
        catch (Exception e)
        {
            // The exception is written to the console, then rethrown with throw; so callers still
            // get the original exception and stack trace.
            Console.WriteLine(e);
            throw;
        }
    }


    /// <summary>
    /// Extension form for the detailed view. It fills the full model: Sender is the author's label,
    /// SentAt is the thread creation time, and Participants is built from every recipient with role
    /// id, extra info and time added. Author fields are read null-safely, but Recipients and
    /// Messages must be non-null.
    /// </summary>
    internal static MessageThreadDiscussionModel Map(this DiscussionThreadDetailsView input)
    {
        return new MessageThreadDiscussionModel
        {
            Id = input.Id,
            Subject = input.Name,
            Sender = input.Author?.Label,
            Author = new AuthorModel
            {
                Id = input.Author?.RoleGuid,
                FirstName = input.Author?.Firstname,
                LastName = input.Author?.Lastname,
                NameAbbreviation = input.Author?.NameAbbreviation,
                ExtraInfo = input.Author?.ExtraInfo,
                RoleType = input.Author?.RoleType ?? RoleType.Other
            },
            SentAt = input.ThreadCreationTime,
            Participants = input.Recipients
                .Select(x => new AuthorModel
                {
                    Id = x.RoleGuid,
                    LastName = x.Lastname,
                    FirstName = x.Firstname,
                    NameAbbreviation = x.NameAbbreviation,
                    ExtraInfo = x.ExtraInfo,
                    AddedAt = x.AddedAt,
                    RoleType = x.RoleType
                })
                .ToList(),
            MessageIdList = input.Messages.Select(x => x.Id).ToList(),
            HiddenRecipientsCount = input.HiddenRecipientsCount,
            CanReplyToAll = input.CanReplyToAll,
            CanUserAddNewRecipients = input.CanUserAddNewRecipients,
            CanCancelThread = input.CanCancelThread,
            LastActivity = input.LastActivity,
            LastReadMessageId = input.LastReadMessageId,
            LatestMessageId = input.LatestMessageId,
            SeeNames = input.SeeNames,
            SeeResponses = input.SeeResponses
        };
    }

    /// <summary>
    /// Lighter mapping for a thread view that fills only id, subject, author, message ids and
    /// recipients. A null ListRecipients gives an empty list, but Messages must be present. It is
    /// called as a plain static method, not as an extension.
    /// </summary>
    internal static MessageThreadDiscussionModel Map(DiscussionThreadView input)
    {
        return new MessageThreadDiscussionModel
        {
            Id = input.Id,
            Subject = input.Name,
            Author = new AuthorModel
            {
                Id = input.Author?.RoleGuid,
                FirstName = input.Author?.Firstname,
                LastName = input.Author?.Lastname,
                NameAbbreviation = input.Author?.NameAbbreviation,
                ExtraInfo = input.Author?.ExtraInfo,
                RoleType = input.Author?.RoleType ?? RoleType.Other
            },
            MessageIdList = input.Messages.Select(x => x.Id).ToList(),
            Recipients = input.ListRecipients?.Select(x => new MinimalRecipientModel
            {
                FirstName = x.Firstname,
                LastName = x.Lastname,
                NameAbbreviation = x.NameAbbreviation,
                RoleType = x.RoleType
            }).ToList() ?? new List<MinimalRecipientModel>(),
        };
    }

    /// <summary>
    /// Reads every thread field from the wrapped DiscussionThread and adds ThreadStatus from the
    /// wrapper itself. The same recipient list feeds two outputs: Recipients as minimal
    /// name-and-role records, and Participants as full AuthorModel records with id, extra info and
    /// added time. Each one falls back to an empty list when Recipients is null.
    /// </summary>
    internal static MessageThreadDiscussionModel Map(DiscussionThreadDetailsObject input)
    {
        return new MessageThreadDiscussionModel
        {
            ThreadStatus = input.ThreadStatus,
            Id = input.DiscussionThread.Id,
            Subject = input.DiscussionThread.Name,
            SentAt = input.DiscussionThread.ThreadCreationTime,
            Author = new AuthorModel
            {
                Id = input.DiscussionThread.Author?.RoleGuid,
                FirstName = input.DiscussionThread.Author?.Firstname,
                LastName = input.DiscussionThread.Author?.Lastname,
                NameAbbreviation = input.DiscussionThread.Author?.NameAbbreviation,
                ExtraInfo = input.DiscussionThread.Author?.ExtraInfo,
                RoleType = input.DiscussionThread.Author?.RoleType ?? RoleType.Other
            },
            MessageIdList = input.DiscussionThread.Messages.Select(x => x.Id).ToList(),
            Recipients = input.DiscussionThread.Recipients?.Select(x => new MinimalRecipientModel
            {
                FirstName = x.Firstname,
                LastName = x.Lastname,
                NameAbbreviation = x.NameAbbreviation,
                RoleType = x.RoleType
            }).ToList() ?? new List<MinimalRecipientModel>(),
            HiddenRecipientsCount = input.DiscussionThread.HiddenRecipientsCount,
            CanReplyToAll = input.DiscussionThread.CanReplyToAll,
            CanUserAddNewRecipients =
                input.DiscussionThread.CanUserAddNewRecipients,
            CanCancelThread = input.DiscussionThread.CanCancelThread,
            LastActivity = input.DiscussionThread.LastActivity,
            LatestMessageId = input.DiscussionThread.LatestMessageId,
            SeeNames = input.DiscussionThread.SeeNames,
            SeeResponses = input.DiscussionThread.SeeResponses,
            LastReadMessageId = input.DiscussionThread.LastReadMessageId,
            Participants = input.DiscussionThread?.Recipients?.Select(x => new AuthorModel
            {
                Id = x.RoleGuid,
                LastName = x.Lastname,
                FirstName = x.Firstname,
                NameAbbreviation = x.NameAbbreviation,
                ExtraInfo = x.ExtraInfo,
                AddedAt = x.AddedAt,
                RoleType = x.RoleType
            })?.ToList() ?? new List<AuthorModel>()
        };
    }
}
