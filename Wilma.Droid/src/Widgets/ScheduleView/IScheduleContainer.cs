/*
 * Schedule container contract: attach a ScrollView, build from ScheduleModel items for one date,
 * and create event views, a today line and headers.
 */
using Android.Content.Res;
using Orientation = Android.Content.Res.Orientation;
using Android.Views;
using Android.Widget;
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Widgets.ScheduleView;

public interface IScheduleContainer
{
    /// <summary>
    /// Typed as Android.Content.Res.Orientation through the alias, not Android.Widget.Orientation.
    /// </summary>
    Orientation Orientation { get; set; }
    void Attach(ScrollView mContainer);
    IScheduleEventView CreateView(ScheduleModel scheduleEvent, ScheduleLayoutParams layoutParams);
    void Build(IEnumerable<ScheduleModel> schedule, DateTime date);
    void CreateTodayLine(int lineTop, int lineLeft, int lineWidth);
    View CreateDayHeader(DateTime mScheduleDate, ScheduleLayoutParams lp);
    void CreateTimeHeader(TimeOnly time, ScheduleLayoutParams lp);
}
