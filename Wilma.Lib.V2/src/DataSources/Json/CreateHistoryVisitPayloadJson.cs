/*
 * Request body for a history visit, with lowercase property names; studentId defaults to zero and
 * the dates are strings.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class CreateHistoryVisitPayloadJson : BaseSerializableJson
{
    public int studentId { get; set; } = 0;
    public string startdate { get; set; }
    public string enddate { get; set; }
    public int currentGroupId { get; set; }
}
