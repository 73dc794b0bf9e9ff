/*
 * Request body for editing presence: it has the same fields as CreatePresencePayloadJson plus an
 * end time string.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class EditPresencePayloadJson : BaseSerializableJson
{
    public int studentId { get; set; } = 0;
    public int groupId { get; set; } = 0;
    public string startTime {  get; set; }
    public string endTime {  get; set; }
}
