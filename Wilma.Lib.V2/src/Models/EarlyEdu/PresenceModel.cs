/*
 * Presence flag for one student, identified by StudentID.
 */
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class PresenceModel : BaseJsonItem
    {
        public int StudentID { get; set; }
        public bool Present { get; set; }
    }
}
