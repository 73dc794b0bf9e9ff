/*
 * Wraps a list of reservations in the v2 envelope.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class ReservationListJson : BaseApiV2JsonEnvelope<List<ReservationJson>>
    {
    }
}
