/*
 * Maps a list of Announcement items to another list. LoadAnnouncements on the front page accepts
 * one as an optional filter.
 */
namespace Wilma.Core.ViewModels.Filters
{
    public interface IAnnouncementFilter
    {
        List<Announcement> Filter(List<Announcement> announcements);
    }
}
