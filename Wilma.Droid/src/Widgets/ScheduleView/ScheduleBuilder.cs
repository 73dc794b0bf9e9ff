/*
 * Works out pixel positions for schedule elements and passes each one with its layout parameters
 * to the IScheduleContainer create methods. Portrait shows only the given date. Landscape shows
 * its week from Monday, over 7 columns when the view model finds weekend events and 5 otherwise.
 * The view model sets the hour range, which defaults to 9 to 13 when there are no events.
 * ContainerWidth, ContainerLeft and Orientation must be set before build.
 */
using Wilma.Core.ViewModels;
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Widgets.ScheduleView;

/// <summary>
/// Lays a day (portrait) or a week (landscape) out in a schedule container: day headers on top, an
/// hour label per row at the left, lessons by their times, colliding lessons side by side.
/// </summary>
public class ScheduleBuilder
{
    private const int HeaderHeight = 60;
    private const int HourHeight = 120;

    public int ContainerWidth { get; set; }
    public int ContainerLeft { get; set; }
    public Android.Content.Res.Orientation Orientation { get; set; }

    /// <summary>
    /// Steps back to Monday: Sunday (0) moves back (0+6)%7 = 6 days, and Wednesday (3) moves back
    /// 2.
    /// </summary>
    public static DateTime GetFirstDayOfWeek(DateTime date) => date.Date.AddDays(-(((int)date.DayOfWeek + 6) % 7));

    public void build(IScheduleContainer container, IEnumerable<ScheduleModel> schedule, DateTime date)
    {
        var week = Orientation == Android.Content.Res.Orientation.Landscape;
        var first = week ? GetFirstDayOfWeek(date) : date.Date;
        var events = schedule.ToList();
        var days = !week ? 1 : ScheduleViewModel.NeedWeekend(events) ? 7 : 5;
        // Integer division: a width of 1000, a left of 100 and 7 days give 128 px, and the last 4
        // px stay unused.
        var columnWidth = (ContainerWidth - ContainerLeft) / days;
        var startHour = events.Count > 0 ? ScheduleViewModel.StartHour(events) : 9;
        var endHour = events.Count > 0 ? ScheduleViewModel.EndHour(events) : 13;

        for (var day = 0; day < days; day++)
            container.CreateDayHeader(first.AddDays(day), Params(columnWidth, HeaderHeight, 0, ContainerLeft + day * columnWidth));

        for (var hour = startHour; hour < endHour; hour++)
            container.CreateTimeHeader(new TimeOnly(hour, 0), Params(ContainerLeft, HourHeight, HeaderHeight + (hour - startHour) * HourHeight, 0));

        foreach (var model in events)
        {
            var colliding = events.Where(x => ScheduleViewModel.Collision(model, x)).ToList();
            // Width splits the column by one more than the colliding count. Slot counts colliding
            // lessons earlier in the list, so earlier lessons sit further left.
            var width = columnWidth / (colliding.Count + 1);
            var slot = colliding.Count(x => events.IndexOf(x) < events.IndexOf(model));
            var left = ContainerLeft + (model.EventStart.Date - first).Days * columnWidth + slot * width;
            // Duration is scaled like minutes: 45 gives 45 * 120 / 60 = 90 px.
            container.CreateView(model, Params(width, ScheduleViewModel.Duration(model) * HourHeight / 60, Top(model.EventStart, startHour), left));
        }

        var now = DateTime.Now;
        var today = (now.Date - first).Days;
        // The current-time line is drawn only when now falls in a shown day and within the shown
        // hours.
        if (today >= 0 && today < days && now.Hour >= startHour && now.Hour < endHour)
            container.CreateTodayLine(Top(now, startHour), ContainerLeft + today * columnWidth, columnWidth);
    }

    /// <summary>
    /// From the header down: 10:30 with startHour 9 gives 60 + 90 * 120 / 60 = 240 px.
    /// </summary>
    private static int Top(DateTime time, int startHour) =>
        HeaderHeight + (int)((time.TimeOfDay.TotalMinutes - startHour * 60) * HourHeight / 60);

    private static ScheduleLayoutParams Params(int width, int height, int top, int left) =>
        new(width, height) { TopMargin = top, LeftMargin = left };
}
