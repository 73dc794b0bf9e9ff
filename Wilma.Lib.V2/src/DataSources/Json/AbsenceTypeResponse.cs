/*
 * Response envelope whose payload is a list of AbsenceTypeJson entries.
 */
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.DataSources.Json;

public class AbsenceTypeResponse : BaseApiV2JsonEnvelope<List<AbsenceTypeJson>>{}
