/*
 * Wraps a thread's list of message views in one object.
 */
namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public record DiscussionThreadMessage
{
    public List<MessageView> Messages { get; init; }
}
