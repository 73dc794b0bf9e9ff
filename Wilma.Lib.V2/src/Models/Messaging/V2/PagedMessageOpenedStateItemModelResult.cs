/*
 * Paged read-receipt result that holds its four page counters directly instead of through a nested
 * PaginationData. It splits recipients into those who opened the message and those who did not.
 * Each recipient entry has a name, abbreviation, class caption, extra info and role type.
 */
using Wilma.Lib.V2.DataSources.Json.Messaging;

namespace Wilma.Lib.V2.Models.Messaging.V2;

public class PagedMessageOpenedStateItemModelResult : IPaginationData
{
    /// <summary>
    /// Both sequences start empty.
    /// </summary>
    public IEnumerable<MessageOpenedStateItemModel> RecipientsWhoHaveOpened { get; set; } = [];
    public IEnumerable<MessageOpenedStateItemModel> RecipientsWhoHaveNotOpened { get; set; } = [];
    public int TotalCount { get; set; }
    public int PageSize { get; set; }
    public int CurrentPage { get; set; }
    public int TotalPages { get; set; }
}

public class MessageOpenedStateItemModel
{
    public string Name { get; set; }
    public string NameAbbreviation { get; set; }
    public string ClassCaption { get; set; }
    public string ExtraInfo { get; set; }
    public RoleType RoleType { get; set; }
}
