/*
 * Group reference in visit history, carrying only a caption of its own.
 */
using System.Text.Json.Serialization;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class VisitHistoryGroupJson : BaseJsonItem
    {
        public string Caption { get; set; }
    }
}
