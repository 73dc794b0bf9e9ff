/*
 * Envelope that carries one session identifier string.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class SessionJson : BaseJsonEnvelope
{
    public string SessionID { get; set; }
}
