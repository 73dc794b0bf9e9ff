/*
 * Summary of a thread for listing, with recipients, message ids, read markers and times.
 */
namespace Wilma.Lib.V2.Models.Messaging.V2;

public class MessageThreadModel
{
    public long Id { get; set; }
    public string Subject { get; set; }
    public string Sender { get; set; }
    public List<MinimalRecipientModel> Recipients { get; set; } = [];
    public List<long> MessageIdList { get; set; } = [];
    public long LastReadMessageId { get; set; }
    public long LatestMessageId { get; set; }
    /// <summary>
    /// True once the last read id has reached the latest id: 42 and 42 give true, and 41 and 42
    /// give false. Both left unset at 0 also give true.
    /// </summary>
    public bool IsRead => LastReadMessageId >= LatestMessageId;
    public DateTimeOffset LastActivity { get; set; }
    public DateTime SentAt { get; set; }
}
