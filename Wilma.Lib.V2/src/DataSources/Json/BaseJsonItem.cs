/*
 * Base for serializable items that carry an integer Id.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public abstract class BaseJsonItem : BaseSerializableJson
{
    public int Id { get; set; }
}
