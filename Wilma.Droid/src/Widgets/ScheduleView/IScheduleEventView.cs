/*
 * Empty marker interface for schedule event views; it declares no members.
 */
namespace Wilma.Droid.Widgets.ScheduleView;

public interface IScheduleEventView
{
}
