/*
 * Request body naming the group id and student id for a visit.
 */
using System.Text.Json.Serialization;
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Models.EarlyEdu;

public class CreateVisitPayload : BaseSerializableJson
{
    public int groupId { get; set; }
    public int studentId { get; set; }
}
