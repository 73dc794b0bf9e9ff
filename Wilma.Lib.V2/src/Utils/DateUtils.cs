/*
 * Gives midnight of the Monday on or before a date.
 */
namespace Wilma.Lib.V2.Utils;

public static class DateUtils
{
    public static DateTime DateToMonday(DateTime date) => date.Date.AddDays(-(((int)date.DayOfWeek + 6) % 7));
}
