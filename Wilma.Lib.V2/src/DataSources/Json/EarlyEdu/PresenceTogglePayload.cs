/*
 * Presence flag plus when it was set, kept as a string.
 */
using System.Text.Json.Serialization;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class PresenceTogglePayload : BaseSerializableJson
    {
        public bool Present { get; set; }
        public string CreatedAt { get; set; }
    }
}
