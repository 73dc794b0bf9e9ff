/*
 * Presence history record as read from JSON. Its start and end times stay strings and the modifier
 * user type is a plain int, unlike PresenceHistoryModel, which holds DateTime values.
 */
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class JsonPresenceHistoryJson : BaseJsonItem
    {
        public PersonModel Student { get; set; }
        
        public int GroupID { get; set; }
        
        public string StartTime { get; set; }
        
        public string EndTime { get; set; }
        
        public bool Editable { get; set; }
        public int ModifierId { get; set; }
        public int ModifierUserType { get; set; }


    }
}
