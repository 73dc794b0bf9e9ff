/*
 * Same presence history shape as PresenceHistoryItemJson but with StartTime and EndTime typed as
 * DateTime, so the JSON values must be readable as dates.
 */
using System;
using System.Text.Json.Serialization;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class PresenceHistoryJson : BaseJsonItem
    {
        public PersonModel Student { get; set; }
        public int GroupId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public bool Editable { get; set; }
    }
}
