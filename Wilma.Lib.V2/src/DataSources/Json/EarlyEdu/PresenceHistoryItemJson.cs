/*
 * One presence history entry for a student in a group; start and end times stay strings here,
 * unlike PresenceHistoryJson, which holds them as DateTime.
 */
using System.Text.Json.Serialization;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class PresenceHistoryItemJson : BaseJsonItem
    {
        public PersonModel Student { get; set; }
        public int GroupId { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public bool Editable { get; set; }
    }
}
