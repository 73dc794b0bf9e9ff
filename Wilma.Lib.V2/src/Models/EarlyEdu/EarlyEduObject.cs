/*
 * Gathers one early education snapshot: presence, absence and visit lists, the personnel count as
 * a double, per-student rights, and the last approved date kept as a string.
 */
using System.Collections.Generic;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class EarlyEduObject
    {
        public List<PresenceModel> Presences { get; set; }
        
        public List<AbsenceModel> Absences { get; set; }
        
        public List<VisitModel> VisitEvents { get; set; }
        
        public double PersonnelCount { get; set; }
        
        public List<EarlyEduRight> Rights { get; set; }
        
        public string LastApprovedDate { get; set; }
    }
}
