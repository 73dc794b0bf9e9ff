/*
 * Search query settings in which page number, search text and folder default to null and page size
 * defaults to 25.
 */
namespace Wilma.Lib.V2.Models.Messaging.V2
{
    public class SearchOptions
    {
        public int? PageNumber { get; set; }
        public int? PageSize {  get; set; } = 25;
        public string? SearchText { get; set; }
        public string? FolderSelection { get; set; }
    }
}
