/*
 * Concrete envelope that adds nothing to the base login, form-key and error fields.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class EmptyResponseJson : BaseJsonEnvelope
{
}
