/*
 * Keeps announcements whose SentTime is less than MaxTimeSpan (default 30 days) before the current
 * UTC time, and returns an empty list for null input. Future-dated items give a negative span and
 * are kept.
 */
using Wilma.Lib.V2.Models;

namespace Wilma.Core.ViewModels.Filters;

public class LatestAnnouncementFilter : IAnnouncementFilter
{
    public TimeSpan MaxTimeSpan { get; set; } = TimeSpan.FromDays(30);
    public List<Announcement> Filter(List<Announcement> announcements)
    {
        if (announcements == null)
            return new List<Announcement>();
        return announcements.Where(x => DateTime.UtcNow - x.SentTime < MaxTimeSpan).ToList();
    }
}
