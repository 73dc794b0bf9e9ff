/*
 * Keeps .NET date and time format patterns in one place: day.month.year forms for display,
 * year-month-day forms for API text, and time-only variants.
 */
namespace Wilma.Lib.V2.Constants
{
    public static class DateFormats
    {
        public const string DATE_FIN = "dd.MM.yyyy";
        public const string DATE_FIN_SHORT = "(dd.MM.)";
        public const string API_DATE = "yyyy-MM-dd";
        public const string TIME = "HH:mm";
        public const string DATE_AND_TIME = "(dd.MM.) HH:mm";
        public const string DATE_AND_TIME_SHORT = "dd.MM HH:mm";
        public static string API_DATE_TIME = "yyyy-MM-dd HH:mm";
        public static string DATE_AND_TIME_LONG = "dd.MM.yyyy HH:mm";
    }
}
