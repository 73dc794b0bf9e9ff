/*
 * Describes one past absence entry: the student, reason and group ids, the date as an unparsed
 * string, and whether it may be edited.
 */
using System.Text.Json.Serialization;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class AbsenceHistoryJson : BaseJsonItem
    {
        public PersonModel Student { get; set; }
        public int ReasonId { get; set; }
        public int GroupId { get; set; }
        public string Date { get; set; }
        public bool Editable { get; set; }
    }

}
