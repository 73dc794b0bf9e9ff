/*
 * A visit event for one group id, bounded by start and end times.
 */
using System;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class EarlyEduVisitEventModel
    {
        public int GroupID { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }
}
