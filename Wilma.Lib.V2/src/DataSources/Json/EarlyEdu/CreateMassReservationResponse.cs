/*
 * Wraps the bulk reservation result, created resources plus per-item errors, in the v2 envelope.
 */
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources.Json.EarlyEdu;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu;

public class CreateMassReservationResponse : BaseApiV2JsonEnvelope<CreateMassReservationResponseContent>
{
}
