/*
 * Describes a discussion thread in summary form, with recipients as basic user entries and
 * messages as bare ids.
 */
namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public record DiscussionThreadView
{
    public long Id { get; init; }
    public string Name { get; init; }
    public UserDtoView? Author { get; init; }
    public List<BasicUserDto> ListRecipients { get; init; }
    public List<MessageObject> Messages { get; init; }
    public DateTimeOffset LastActivity { get; set; }
    public long LastReadMessageId { get; init; }
    public long LatestMessageId { get; init; }
    public DateTime ThreadCreationTime { get; set; }
}

/// <summary>
/// Carries only a message's id, enough to compare with the read and latest ids.
/// </summary>
public record MessageObject
{
    public long Id { get; set; }
}
