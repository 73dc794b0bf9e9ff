/*
 * Request body carrying only the new presence flag, with no timestamp.
 */
using System.Text.Json.Serialization;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class PresenceRealtimeTogglePayload : BaseSerializableJson
    {
        public bool Present { get; set; }
    }
}
