/*
 * Read-receipt response for one message: two optional recipient lists, split by whether each
 * recipient has opened it, plus page counters. Each recipient extends BasicUserDto with a class
 * caption and extra info.
 */
namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public record MessageReadStatusResponse
{
    public List<MessageReadStatusRecipient>? RecipientsWhoHaveOpened { get; init; }
    public List<MessageReadStatusRecipient>? RecipientsWhoHaveNotOpened { get; init; }
    public PaginationData PaginationData { get; init; }
}

public record MessageReadStatusRecipient : BasicUserDto
{
    public string ClassCaption { get; init; }
    public string ExtraInfo { get; init; }
}

/// <summary>
/// Same four counters as PagedMessageOpenedStateItemModelResult, which also implements
/// IPaginationData.
/// </summary>
public class PaginationData : IPaginationData
{
    public int TotalCount { get; set; }
    public int PageSize { get; set; }
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
}
