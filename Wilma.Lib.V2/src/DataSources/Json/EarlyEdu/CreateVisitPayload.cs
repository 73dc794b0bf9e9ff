using System.Text.Json.Serialization;
using Wilma.Lib.V2.Constants;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    /// <summary>
    /// Both ids go into the visit request; GroupId is the group the child is visiting, not the
    /// original group.
    /// </summary>
    public class CreateVisitPayload : BaseSerializableJson
    {
        /// <summary>
        /// Id of current group we are in
        /// </summary>
        public int GroupId { get; set; }

        public int StudentId { get; set; }
    }
}
