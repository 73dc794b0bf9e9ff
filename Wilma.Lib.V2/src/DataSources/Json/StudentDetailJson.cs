/*
 * Envelope type that fixes its payload to a single StudentModel.
 */
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.DataSources.Json;

public class StudentDetailJson : BaseApiV2JsonEnvelope<StudentModel>
{
}
