/*
 * Compares a date's calendar day, with time of day ignored, against the local current day or the
 * next day.
 */
namespace Wilma.Core.Helpers;

public static class DateTimeExtension
{
    public static bool IsTomorrow(this DateTime date)
    {
        var today = DateTime.Now;
        today = today.Date;
        return (today.AddDays(1) - date.Date).Days == 0;
    }

    public static bool IsToday(this DateTime date)
    {
        var d = date.Date;
        return d.Equals(DateTime.Now.Date);
    }
}
