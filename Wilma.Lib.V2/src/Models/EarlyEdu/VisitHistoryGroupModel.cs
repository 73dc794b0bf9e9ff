/*
 * Group entry in visit history, adding only a caption to what BaseJsonItem supplies.
 */
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class VisitHistoryGroupModel : BaseJsonItem
    {
        public string Caption { get; set; }
    }
}
