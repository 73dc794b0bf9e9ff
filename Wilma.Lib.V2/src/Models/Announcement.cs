/*
 * One announcement with its text fields and send time.
 */
namespace Wilma.Lib.V2.Models;

public class Announcement
{
    public int ItemID { get; set; }
    public string Title { get; set; }
    public string Subtitle { get; set; }
    public string Creator { get; set; }
    public string Content { get; set; }
    public DateTime SentTime { get; set; }
    /// <summary>
    /// Two-digit day, two-digit month and four-digit year, joined by dots; the time of day is
    /// dropped.
    /// </summary>
    public string SentDateText => SentTime.ToString("dd.MM.yyyy");
}
