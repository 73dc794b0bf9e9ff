/*
 * Per-student flags telling whether presence can be toggled in and whether an absence can be
 * added.
 */
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class EarlyEduRight :  BaseJsonItem
    {
        public  int StudentID { get; set; }
        public  bool CanToggleIn { get; set; }
        public  bool CanAddAbsence { get; set; }
    }
}
