/*
 * One group in a visit: its caption and whether the student is present there.
 */
using System.Text.Json.Serialization;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class GroupVisitJson : BaseJsonItem
    {
        public string Caption { get; set; }
        public bool Present { get; set; }
    }
}
