/*
 * Holds a parsed absence with its id, child, reason and group ids, a DateTime date and an editable
 * flag. It also records the modifier's id and their user level as a UserLevel value.
 */
using System;
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class DaycareAbsenceModel
    {
        public int Id { get; set; }
        public PersonModel Child { get; set; }

        public int ReasonId { get; set; }

        public int GroupId { get; set; }
        
        public DateTime Date { get; set; }

        public bool Editable { get; set; }

        public int ModifierId { get; set; }
        public UserLevel ModifierUserType { get; set; }

    }
}
