/*
 * Envelope type that fixes its payload to a sequence of JsonPresenceHistoryJson entries and adds
 * no members.
 */
using Wilma.Lib.V2.Models.EarlyEdu;

namespace Wilma.Lib.V2.DataSources.Json;

public class PresenceListJson : BaseApiV2JsonEnvelope<IEnumerable<JsonPresenceHistoryJson>>
{
}
