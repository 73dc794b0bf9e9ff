/*
 * Optional paging and filter settings for a thread search; any value left unset stays null.
 */
namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public class SearchOptions
{
    public int? PageNumber { get; set; }
    public int? PageSize { get; set; }
    public string? SearchText { get; set; }
    public string? FolderSelection { get; set; }
}
