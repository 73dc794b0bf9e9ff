/*
 * Keeps the first MaxAmount announcements (default 10) in their existing order, and returns an
 * empty list for null input.
 */
using Wilma.Lib.V2.Models;

namespace Wilma.Core.ViewModels.Filters;


public class AmountAnnouncementFilter : IAnnouncementFilter
{
    public int MaxAmount { get; set; } = 10;
    public List<Announcement> Filter(List<Announcement> announcements)
    {
        if (announcements == null)
            return new List<Announcement>();
        return announcements.Take(MaxAmount).ToList();
    }
}
