/*
 * Schedule slot with reservation and schedule ids, a day number, start and end as strings, class
 * and color text, and the events of its groups as ScheduleEventModel items.
 */
using System.Collections.Generic;

namespace Wilma.Lib.V2.Models.Entities
{
    public class ScheduleEntity
    {
        public int ReservationID { get; set; }
        public int ScheduleID { get; set; }
        public int Day { get; set; }
        public string Start { get; set; }
        public string End { get; set; }
        public string Class { get; set; }
        public string Color { get; set; }
        public IEnumerable<ScheduleEventModel> Groups { get; set; }
    }
}
