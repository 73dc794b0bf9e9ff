/*
 * Reply to a reservation deletion, using the envelope that carries no content.
 */
namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu;

public class DeleteReservationResponse : BaseApiEmptyEnvelope
{
}
