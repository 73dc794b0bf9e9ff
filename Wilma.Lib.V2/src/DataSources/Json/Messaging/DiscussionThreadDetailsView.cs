/*
 * Holds the full state of one discussion thread as read through System.Text.Json: author, message
 * ids, recipients, read position, permission flags and two optional visibility settings.
 */
using System.Text.Json.Serialization;

namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public record DiscussionThreadDetailsView
{
    public long Id { get; init; }
    public string Name { get; init; }
    public UserDtoView? Author { get; init; }
    public List<MessageObject> Messages { get; init; }
    public DateTimeOffset LastActivity { get; set; }
    public long LastReadMessageId { get; init; }
    public bool IsTrashed { get; set; }
    public long LatestMessageId { get; init; }
    public DateTime ThreadCreationTime { get; set; }
    public bool CanReplyToAll { get; set; }
    public bool CanCancelThread { get; set; }
    public bool CanUserAddNewRecipients { get; set; }
    public int HiddenRecipientsCount { get; set; }
    public bool? SeeNames { get; set; }
    public bool? SeeResponses { get; set; }

    /// <summary>
    /// Computed, never read from or written to JSON: true as soon as either SeeNames or
    /// SeeResponses is present, even if that value is false.
    /// </summary>
    [JsonIgnore]
    public bool IsDraft => SeeNames.HasValue || SeeResponses.HasValue;
    public List<UserDtoView> Recipients { get; init; }
}
