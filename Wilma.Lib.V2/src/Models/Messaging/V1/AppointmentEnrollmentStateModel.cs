/*
 * Display state for an appointment enrollment banner: its visibility, colour, button and two text
 * lines.
 */
namespace Wilma.Lib.V2.Models.Messaging.V1
{
    public class AppointmentEnrollmentStateModel
    {
        public bool AppointmentBannerVisible { get; set; }

        public string Color { get; set; }

        public bool ButtonVisible { get; set; }

        public string ButtonText { get; set; }

        public string MainText { get; set; }

        public string SecondaryText { get; set; }

        /// <summary>
        /// Hex RGB colour strings offered as preset values for Color; being static readonly, they
        /// are shared by every instance.
        /// </summary>
        public static readonly string ColorRed = "#C72828";
        public static readonly string ColorGreen = "#68A611";
        public static readonly string ColorBlue = "#0089D9";
    }
}
