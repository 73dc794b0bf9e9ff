/*
 * Appointment as shown to a user: stored dates, counts and an AppointmentStatus, with computed
 * properties for display. Status drives the flags for visibility, enrollment, cancelling and
 * modifying, and it picks a localized explanation text. The time text uses the first private row
 * alone when start and end share a date; otherwise both rows are joined. Enrollment and cancel
 * times are formatted as dd.MM.yyyy HH:mm, and IsDismissed combines a stored flag with
 * CanDismissEvent.
 */
using System;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Lib.V2.Models.Messaging.V1
{
    public class AppointmentModel
    {
        public string StartDayName { get; internal set; }
        public string EndDayName { get; internal set; }

        public string Subject { get; internal set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public DateTime CancelDate { get; set; }
        public DateTime EnrollStart { get; set; }
        public DateTime EnrollEnd { get; set; }
        public bool CanDismissEvent { get; set; }

        /// <summary>
        /// Compares date parts only, so 09:00 to 17:00 on one day gives true, but 23:00 to 01:00
        /// the next day gives false.
        /// </summary>
        public bool SameDay => StartDate.Date.Equals(EndDate.Date);

        public int MessageID { get; set; }

        public string Info { get; set; }

        public int ParticipantCount { get; set; }

        public int ApptID { get; set; }

        public int MaxPersons { get; set; }

        public AppointmentStatus Status { get; set; }

        /// <summary>
        /// Shown when Available or in any of the three selected states, so an Unavailable
        /// appointment is hidden.
        /// </summary>
        public bool IsVisible => Status == AppointmentStatus.Available || IsParticipating || Status == AppointmentStatus.SelectedOther;

        public string TimeSingleRow => SameDay ? TitleRow1 : TitleRow1 + TitleRow2;

        /// <summary>
        /// An unset CancelDate keeps the default DateTime.MinValue, which yields null instead of a
        /// formatted date.
        /// </summary>
        public string EnrollmentCancelText => CancelDate > DateTime.MinValue ?
            CancelDate.ToString("dd.MM.yyyy HH:mm") : null;

        public string EnrollmentStartText => EnrollStart.ToString("dd.MM.yyyy HH:mm");

        public string EnrollmentEndText => EnrollEnd.ToString("dd.MM.yyyy HH:mm");

        public string EnrollmentSingleRow => EnrollmentStartText + " - " + EnrollmentEndText;

        public string StateExplanationText
        {

            get
            {
                // Only Selected and SelectedOther produce text; every other status reaches the
                // final return null.
                switch (Status)
                {
                    case AppointmentStatus.Available:
                        break;

                    case AppointmentStatus.Selected:
                        return LocalizationHelper.GetLocalizedText("AppointmentCannotCancel");

                    case AppointmentStatus.SelectedCancellable:
                        break;

                    case AppointmentStatus.SelectedOther:
                        return LocalizationHelper.GetLocalizedText("AppointmentMadeByAnotherGuardian");

                    default:
                        break;
                }

                return null;
            }

        }

        public bool IsAppliableEvent => Status != AppointmentStatus.Unavailable;

        public bool IsEnrollable => Status == AppointmentStatus.Available;

        public bool IsCancellable => Status == AppointmentStatus.SelectedCancellable;

        /// <summary>
        /// Example: Selected with MaxPersons 3 and ParticipantCount 2 is modifiable, but MaxPersons
        /// 1 never is, whatever the status.
        /// </summary>
        public bool IsModifiable =>
    (Status == AppointmentStatus.Selected || Status == AppointmentStatus.SelectedCancellable) &&
    (MaxPersons >= ParticipantCount && MaxPersons > 1);

        private string TitleRow1
        {

            get
            {
                if (SameDay)
                {
                    return StartDayName + " " + StartDate.ToString("dd.MM.yyyy HH:mm") + " - " +
                           EndDate.ToString("HH:mm");
                }

                // When the appointment spans days, this row ends in " - " so that TitleRow2 can
                // supply the end day and time.
                return StartDayName + " " + StartDate.ToString("dd.MM.yyyy HH:mm") + " - ";
            }
        }

        private string TitleRow2
        {
            get
            {
                if (SameDay)
                {
                    return null;
                }

                return EndDayName + " " + EndDate.ToString("dd.MM.yyyy HH:mm");
            }
        }

        public bool IsParticipating => Status == AppointmentStatus.Selected ||
                                       Status == AppointmentStatus.SelectedCancellable ||
                                       Status == AppointmentStatus.SelectedOther;

        private bool _isDismissed;
        public bool IsDismissed
        {
            get
            {
                // Setting true has no visible effect while CanDismissEvent is false; the stored
                // value shows again once CanDismissEvent turns true.
                return _isDismissed && IsDismissable;
            }
            set { _isDismissed = value; }

        }

        public bool IsDismissable => CanDismissEvent;

    }
}
