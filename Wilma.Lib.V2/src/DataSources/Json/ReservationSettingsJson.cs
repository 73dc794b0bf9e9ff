/*
 * Envelope type that fixes its payload to a list of ReservationSettingsPayload and adds nothing.
 */
using Wilma.Lib.V2.DataSources.Json.EarlyEdu;

namespace Wilma.Lib.V2.DataSources.Json;

public class ReservationSettingsJson : BaseApiV2JsonEnvelope<List<ReservationSettingsPayload>>
{
}
