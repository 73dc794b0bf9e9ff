/*
 * Finds the Monday that starts a week and converts dates to and from whole days counted from
 * 1899-12-30.
 */
namespace Wilma.Lib.V2.Extensions;

public static class DateTimeExtensions
{
    private static readonly DateTime delphiStartDate = new(1899, 12, 30);

    public static DateTime ToBeginOfWeek(this DateTime date)
    {
        // Sunday (0) gives (7+0-1)%7 = 6, Wednesday gives 2 and Monday gives 0, so the result is
        // always that week's Monday with the time of day removed.
        var days = (7 + (int)date.DayOfWeek - 1) % 7;
        return date.AddDays(-days).Date;
    }

    /// <summary>
    ///     converts given time to delphistarttime
    /// </summary>
    /// <param name="date"></param>
    /// <returns></returns>
    public static int ToDelphiDateInteger(this DateTime date)
    {
        var difference = date - delphiStartDate;
        // The cast drops partial days toward zero, so 1900-01-01 18:00 gives 2.
        return (int)difference.TotalDays;
    }

    public static DateTime DelphiToDateTime(this int delphiDate)
    {
        // Zero and negative values return default(DateTime) instead of the base date.
        if (delphiDate <= 0)
            return default;
        return delphiStartDate.AddDays(delphiDate);
    }
}
