/*
 * Turns messaging JSON thread objects into thread view models. Every thread path ends in
 * DiscussionThreadViewToMessageThreadModel, which copies ids, reduces recipients to minimal
 * models, takes the author's label as the sender, keeps only message ids and converts times to
 * local. The list, single, search-result and summary mappers differ only in how they feed that
 * method or trim its output. Search options and recovered-thread results are mapped separately.
 */
using System.Collections.Generic;
using System.Linq;
using Wilma.Lib.V2.DataSources.Json.Messaging;
using Wilma.Lib.V2.Models.Messaging.V2;

namespace Wilma.Lib.V2.Helpers.Mappers.Messaging.MessageThreadModel;

using MessageThreadModel = Wilma.Lib.V2.Models.Messaging.V2.MessageThreadModel;

public static class DiscussionThreadViewJsonMappers
{
    /// <summary>
    /// Produces one model per input thread, in input order; a null sequence or a null element
    /// throws.
    /// </summary>
    internal static List<MessageThreadModel> Map(this IEnumerable<DiscussionThreadView> input)
    {
        List<MessageThreadModel> output = new List<MessageThreadModel>();
            
            foreach (DiscussionThreadView thread in input)
            {
                MessageThreadModel item = DiscussionThreadViewToMessageThreadModel(thread);
                output.Add(item);
            }
                

        return output;
    }

    /// <summary>
    /// Builds the full model, then keeps only Id, Subject, SentAt and Sender, dropping recipients
    /// and message ids.
    /// </summary>
    internal static Models.Messaging.V2.MessageThreadDiscussionModel Map2(DiscussionThreadView input)
    {
            MessageThreadModel item = DiscussionThreadViewToMessageThreadModel(input);

        return new Models.Messaging.V2.MessageThreadDiscussionModel
        {
            Id = item.Id,
            Subject = item.Subject,
            SentAt = item.SentAt,
            Sender = item.Sender                
        };
    }

    internal static MessageThreadModel Map(DiscussionThreadView input)
    {
        return DiscussionThreadViewToMessageThreadModel(input);
    }

    internal static DataSources.Json.Messaging.SearchOptions Map(Models.Messaging.V2.SearchOptions searchOptions)
    {
        return new DataSources.Json.Messaging.SearchOptions
        {
            PageNumber = searchOptions.PageNumber,
            PageSize = searchOptions.PageSize,
            SearchText = searchOptions.SearchText,
            FolderSelection = searchOptions.FolderSelection
        };
    }

    /// <summary>
    /// Unwraps each search hit's DiscussionThread; the list mapper materialises the sequence at
    /// once into a List.
    /// </summary>
    internal static IEnumerable<MessageThreadModel> Map(SearchDiscussionThreadViewPagedResult input)
    {
        return Map(input.DiscussionThreads.Select(x => x.DiscussionThread));
    }

    /// <summary>
    /// Null recipient or message lists become empty lists, and a null author gives a null Sender.
    /// ToLocalTime treats Unspecified values as UTC and leaves Local values unchanged.
    /// </summary>
    private static MessageThreadModel DiscussionThreadViewToMessageThreadModel(DiscussionThreadView input)
    {
        MessageThreadModel item = new MessageThreadModel
        {
            Id = input.Id,
            Subject = input.Name,
            Recipients = input.ListRecipients?.Select(x => new MinimalRecipientModel
            {
                FirstName = x.Firstname,
                LastName = x.Lastname,
                NameAbbreviation = x.NameAbbreviation,
                RoleType = x.RoleType
            }).ToList() ?? new List<MinimalRecipientModel>(),

            Sender = input.Author?.Label,
            MessageIdList = input.Messages?.Select(x => x.Id).ToList() ?? new List<long>(),
            LastReadMessageId = input.LastReadMessageId,
            LatestMessageId = input.LatestMessageId,
            LastActivity = input.LastActivity.ToLocalTime(),
            SentAt = input.ThreadCreationTime.ToLocalTime()
        };

        return item;
    }

    /// <summary>
    /// Only the first returned folder is kept, with an empty string when none are listed. The
    /// thread itself is mapped by the mapper in the MessageThreadDiscussionModel namespace.
    /// </summary>
    internal static RecoveredDiscussionThreadModel Map(this RecoveredDiscussionThreadResult result)
    {
        return new RecoveredDiscussionThreadModel
        {
            ReturnedToFolders = result.ReturnedToFolders.FirstOrDefault(string.Empty),
            DiscussionThread = MessageThreadDiscussionModel.MessagingJsonMappers.Map(result.discussionThread)
        };
    }
}
