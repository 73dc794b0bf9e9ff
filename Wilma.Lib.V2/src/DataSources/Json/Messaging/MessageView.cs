/*
 * One message in a thread: author, reply permission, optional send time and open count, and a list
 * of typed content parts that defaults to empty.
 */
namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public record MessageView
{
    public long Id { get; init; }
    public UserDtoView Author { get; init; }
    public bool CanReplyToThisMessage { get; init; }
    /// <summary>
    /// SentAt and MessageOpenedCount are nullable here but not on MessageThreadEntryModel, so any
    /// conversion between the two must pick a value for null.
    /// </summary>
    public DateTime? SentAt { get; init; }
    public int? MessageOpenedCount { get; init; }
    public List<MessageContentView> Contents { get; init; } = [];
}

public record MessageContentView
{
    public ContentType ContentType { get; init; }
    public string ContentString { get; init; }
}
