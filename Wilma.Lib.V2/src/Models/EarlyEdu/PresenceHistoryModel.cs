/*
 * Presence history entry with the student, group id, start and end as DateTime values, and whether
 * it can be edited.
 */
using System;
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class PresenceHistoryModel : BaseJsonItem
    {
        public PersonModel Student { get; set; }

        public int GroupID { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public bool Editable { get; set; }
    }
}
