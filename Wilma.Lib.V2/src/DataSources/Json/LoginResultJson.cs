/*
 * Login response: Wilma id and API version, plus the envelope fields.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class LoginResultJson : BaseJsonEnvelope
{
    public int WilmaId { get; set; }
    public int ApiVersion { get; set; }
}
