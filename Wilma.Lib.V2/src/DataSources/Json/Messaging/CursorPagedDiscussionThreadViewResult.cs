/*
 * Record for one cursor-paged page of discussion threads. The thread list and the links may be
 * null, so readers check both before use; CursorPagedResult holds the matching model-side fields.
 */
using Wilma.Lib.V2.Models.Messaging.V2;

namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public record CursorPagedDiscussionThreadViewResult
{
    public List<DiscussionThreadView>? DiscussionThreads { get; init; }
    public LinksModel? Links { get; init; }
    public string FoundInFolder { get; init; }
}
