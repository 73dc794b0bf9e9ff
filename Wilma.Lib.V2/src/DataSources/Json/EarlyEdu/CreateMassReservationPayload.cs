/*
 * A bulk reservation request body: simply a list of single reservation payloads.
 */
using Wilma.Lib.V2.DataSources.Json.EarlyEdu;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu;

public class CreateMassReservationPayload : List<CreateReservationPayload>
{
}
