/*
 * A reservation spanning StartDate to EndDate, with a flag saying whether it can be edited.
 */
using System;
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class ReservationModel : BaseJsonItem
    {
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
        
        public bool Editable { get; set; }
    }
}
