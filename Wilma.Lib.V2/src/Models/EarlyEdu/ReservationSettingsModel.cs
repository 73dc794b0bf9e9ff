/*
 * Reservation settings entry holding an id, a caption and a ReservationsEditableFrom moment.
 */
using System;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class ReservationSettingsModel
    {
        public int Id { get; set; }

        public string Caption { get; set; }

        public DateTime ReservationsEditableFrom { get; set; }
    }
}
