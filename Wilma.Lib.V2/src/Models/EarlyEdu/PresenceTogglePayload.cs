/*
 * Request bodies for setting presence: one carries the flag and a createdAt text timestamp, the
 * realtime one only the flag. JsonTogglePresence wraps the former in the v2 envelope.
 */
using System.Text.Json.Serialization;
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Models.EarlyEdu;

public class PresenceTogglePayload : BaseSerializableJson
{
    public bool present { get; set; }
    public string createdAt { get; set; }
}

public class PresenceRealtimeTogglePayload : BaseSerializableJson
{
    public bool present { get; set; }
}

public class JsonTogglePresence : BaseApiV2JsonEnvelope<PresenceTogglePayload>
{
}
