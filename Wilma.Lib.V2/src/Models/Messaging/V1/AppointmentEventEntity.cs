/*
 * Flat appointment event record in which dates and times stay strings and counts are ints. Every
 * string property starts as an empty string, so one that is never assigned reads as empty rather
 * than null.
 */
namespace Wilma.Lib.V2.Models.Messaging.V1
{
    public class AppointmentEventEntity
    {
        public int MsgID { get; set; }

        public int EventID { get; set; }

        public string Subject { get; set; } = string.Empty;

        public string Start { get; set; } = string.Empty;

        public string End { get; set; } = string.Empty;

        public string Info { get; set; } = string.Empty;

        public int PeopleCount { get; set; }

        /// <summary>
        /// SameDay is a stored flag here, whereas AppointmentModel computes its own SameDay from
        /// the start and end dates.
        /// </summary>
        public bool SameDay { get; set; }

        public int MaxPeople { get; set; }

        public string EnrollStart { get; set; } = string.Empty;

        public string EnrollEnd { get; set; } = string.Empty;

        public string CancelDate { get; set; } = string.Empty;

        public string StartDayName { get; set; } = string.Empty;

        public string EndDayName { get; set; } = string.Empty;

        public string State { get; set; } = string.Empty;

        public bool CanDismissEvent { get; set; }

        public bool IsDismissed { get; set; }
    }
}
