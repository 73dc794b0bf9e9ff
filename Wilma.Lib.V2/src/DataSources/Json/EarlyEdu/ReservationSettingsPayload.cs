/*
 * Reservation settings entry: a caption and, as a string, when reservations become editable.
 */
using System.Text.Json.Serialization;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class ReservationSettingsPayload : BaseJsonItem
    {
        public string Caption { get; set; }
        public string ReservationsEditableFrom { get; set; }
    }
}
