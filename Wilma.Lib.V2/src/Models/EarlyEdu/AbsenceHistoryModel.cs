/*
 * Holds one past absence record: the student, reason and group ids, the date kept as a string, and
 * whether it can be edited.
 */
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class AbsenceHistoryModel : BaseJsonItem
    {
        public PersonModel Student { get; set; }

        public int ReasonID { get; set; }
        
        public int GroupID { get; set; }
        
        public string Date { get; set; }
        
        public bool Editable { get; set; }


    }
}
