/*
 * Monthly reservation summary made of display captions plus an OverLimit flag.
 */
namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class ReservationSummaryMonth
    {
        public string MonthCaption { get; set; }

        public string UsageCaption { get; set; }

        public bool OverLimit { get; set; }
    }
}
