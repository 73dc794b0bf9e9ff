/*
 * Request body for creating presence; both ids default to zero and the start time is a string.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class CreatePresencePayloadJson : BaseSerializableJson
{
    public int studentId { get; set; } = 0;
    public int groupId { get; set; } = 0;
    public string startTime {  get; set; }
}
