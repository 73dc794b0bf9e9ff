/*
 * Wraps the single reservation returned after creation in the v2 envelope.
 */
namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class CreateReservationResponse : BaseApiV2JsonEnvelope<ReservationJson>
    {
    }
}
