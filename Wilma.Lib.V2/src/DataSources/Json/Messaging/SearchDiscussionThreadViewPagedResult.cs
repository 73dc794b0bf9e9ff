/*
 * Search results for discussion threads. Each hit wraps one thread view, and the hit list starts
 * empty.
 */
namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public record SearchDiscussionThreadViewPagedResult
{
    public List<DiscussionThreadSearchItem> DiscussionThreads { get; init; } = [];
}

public record DiscussionThreadSearchItem
{
    public DiscussionThreadView DiscussionThread { get; init; }
}
