/*
 * Envelope that carries the course groups in its Groups property.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class CourseGroupListJson : BaseJsonEnvelope
{
    public IEnumerable<CourseGroupJson> Groups { get; set; }
}
