/*
 * Pairs a thread status with the details view of one discussion thread.
 */
namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public record DiscussionThreadDetailsObject
{
    public ThreadStatus ThreadStatus { get; init; }
    public DiscussionThreadDetailsView DiscussionThread { get; init; }
}
