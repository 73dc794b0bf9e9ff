/*
 * Holds one absence entry keyed by student and group id, with a reason id, a text date and an
 * editable flag.
 */
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class AbsenceModel : BaseJsonItem
    {
        public int StudentID { get; set; }
        
        public int GroupID { get; set; }
        
        public string Date { get; set; }
        
        public int ReasonID { get; set; }
        
        public bool Editable { get; set; }
    }
}
