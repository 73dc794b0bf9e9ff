/*
 * Envelope whose payload is the created presence history record.
 */
using Wilma.Lib.V2.Models.EarlyEdu;

namespace Wilma.Lib.V2.DataSources.Json;

public class CreatePresenceJson : BaseApiV2JsonEnvelope<JsonPresenceHistoryJson>{}
