/*
 * Response envelope whose payload is a list of absence history records.
 */
using Wilma.Lib.V2.Models.EarlyEdu;

namespace Wilma.Lib.V2.DataSources.Json;

public class AbsenceListJson : BaseApiV2JsonEnvelope<List<AbsenceHistoryModel>>{}
