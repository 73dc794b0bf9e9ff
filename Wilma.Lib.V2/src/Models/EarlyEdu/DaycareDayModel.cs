/*
 * Describes one calendar day by caption, date as text and as DateTime, an editable flag, and its
 * reservations as strings.
 */
using System;
using System.Collections.Generic;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class DaycareDayModel
    {
        public string Caption { get; set; }
        public string DateText { get; set; }

        public DateTime Date { get; set; }

        public bool Editable { get; set; }
        public List<string> Reservations { get; set; }
    }
}
