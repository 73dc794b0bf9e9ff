/*
 * Id and caption of one absence type, as deserialized JSON.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class AbsenceTypeJson
{
    public int Id { get; set; }
    public string Caption { get; set; }
}
