/*
 * Current presence state of one student, identified by id.
 */
using System.Text.Json.Serialization;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class PresenceJson : BaseJsonItem
    {
        public int StudentId { get; set; }
        public bool Present { get; set; }
    }
}
