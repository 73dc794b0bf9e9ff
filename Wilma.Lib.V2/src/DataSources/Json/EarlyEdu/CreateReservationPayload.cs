/*
 * Request body for one reservation; property names are lowercase, and type, start and end are
 * unparsed strings.
 */
using System.Text.Json.Serialization;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class CreateReservationPayload : BaseSerializableJson
    {
        public int studentId { get; set; }

        public string type { get; set; }

        public string start { get; set; }

        public string end { get; set; }
    }
}
