/*
 * Envelope that adds a numeric StatusCode to the login, form-key and error fields.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class BaseApiEmptyEnvelope : BaseJsonEnvelope
{
    public int StatusCode { get; set; }
}
