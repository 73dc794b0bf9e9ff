/*
 * A generic cursor-paged page of items with navigation links, folder and limit. LinksModel holds
 * first, last, next and self link strings.
 */
namespace Wilma.Lib.V2.Models.Messaging.V2;

public class CursorPagedResult<T>
{
    /// <summary>
    /// Starts empty, so an empty page can be enumerated without a null check.
    /// </summary>
    public List<T> Items { get; set; } = [];
    public string NextCursor { get; set; }
    public LinksModel Links { get; set; }
    public string Folder { get; set; }
    public int Limit { get; set; }
    public string FoundInFolder { get; set; }
}

public class LinksModel
{
    public string First { get; set; }
    public string Last { get; set; }
    public string Next { get; set; }
    public string Self { get; set; }
}
