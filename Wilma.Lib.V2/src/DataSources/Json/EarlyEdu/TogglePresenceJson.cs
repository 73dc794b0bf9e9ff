/*
 * Wraps the presence toggle result in the v2 envelope.
 */
using System.Text.Json.Serialization;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class TogglePresenceJson : BaseApiV2JsonEnvelope<PresenceTogglePayload>
    {
    }
}
