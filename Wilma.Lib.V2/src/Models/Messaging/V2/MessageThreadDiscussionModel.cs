/*
 * Full view of a discussion thread: subject, author, participants, recipients, message ids,
 * permission flags, activity and read markers, and status.
 */
using Wilma.Lib.V2.DataSources.Json.Messaging;

namespace Wilma.Lib.V2.Models.Messaging.V2;

public class MessageThreadDiscussionModel
{
    public long Id { get; set; }
    public string Subject { get; set; }
    public string Sender { get; set; }
    public AuthorModel Author { get; set; }
    public DateTime SentAt { get; set; }
    public List<AuthorModel> Participants { get; set; } = [];
    public List<MinimalRecipientModel> Recipients { get; set; } = [];
    public List<long> MessageIdList { get; set; } = [];
    public int HiddenRecipientsCount { get; set; }
    public bool CanReplyToAll { get; set; }
    public bool CanUserAddNewRecipients { get; set; }
    public bool CanCancelThread { get; set; }
    public DateTimeOffset LastActivity { get; set; }
    /// <summary>
    /// Same read markers as MessageThreadModel, whose IsRead compares them; this class has no such
    /// computed property.
    /// </summary>
    public long LastReadMessageId { get; set; }
    public long LatestMessageId { get; set; }
    /// <summary>
    /// Nullable here, though the create payloads use plain bool, so a thread may report no value
    /// for these two settings.
    /// </summary>
    public bool? SeeNames { get; set; }
    public bool? SeeResponses { get; set; }
    public ThreadStatus ThreadStatus { get; set; }
}
