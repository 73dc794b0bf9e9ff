/*
 * One class with its caption and student list; a plain record, not an envelope.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class ClassJson
{
    public int Id { get; set; }

    public string Caption { get; set; }

    public List<StudentJson> Students { get; set; }
}
