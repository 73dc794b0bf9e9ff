/*
 * Three small records: two hold an optional count, where null means no value was given, and one
 * holds only a long identifier.
 */
namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public record UnreadCountView
{
    public int? UnreadCount { get; init; }
}

public record DraftCountView
{
    public int? Count { get; init; }
}

public record DraftView
{
    public long Id { get; init; }
}
