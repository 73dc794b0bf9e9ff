/*
 * Reservation time totals as integers, available, used, reserved and agreement, and
 * ReservationTimesResponse, which wraps one such record in the v2 envelope.
 */
using System.Text.Json.Serialization;
using Wilma.Lib.V2.Constants;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class ReservationTimesJson : BaseJsonItem
    {
        public int Available { get; set; }
        public int Used { get; set; }
        public int Reserved { get; set; }
        public int Agreement { get; set; }
    }

    public class ReservationTimesResponse : BaseApiV2JsonEnvelope<ReservationTimesJson>
    {
    }
}
