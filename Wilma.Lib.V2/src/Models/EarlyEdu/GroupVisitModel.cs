/*
 * A group caption with a Present flag, used by VisitModel for the original group and the current
 * groups.
 */
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class GroupVisitModel : BaseJsonItem
    {
        public string Caption { get; set; }
        
        public bool Present { get; set; }
    }
}
