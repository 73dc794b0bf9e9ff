/*
 * Envelope whose payload is a single visit history item.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class CreateVisit : BaseApiV2JsonEnvelope<VisitHistoryItemJson>{}
