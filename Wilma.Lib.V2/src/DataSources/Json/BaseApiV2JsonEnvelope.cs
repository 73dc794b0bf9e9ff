/*
 * Generic envelope whose typed payload sits beside StatusCode; the subclasses shown here only fix
 * T.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public abstract class BaseApiV2JsonEnvelope<T> : BaseApiEmptyEnvelope
{
    public T? payload { get; set; }
}
