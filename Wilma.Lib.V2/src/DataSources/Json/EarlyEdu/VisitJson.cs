/*
 * A student's visit state: the original group and a list of current groups, each with its own
 * presence flag.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Wilma.Lib.V2.Constants;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu
{
    public class VisitJson : BaseJsonItem
    {
        public int StudentId { get; set; }
        public GroupVisitJson OriginalGroup { get; set; }
        public List<GroupVisitJson> CurrentGroups { get; set; }
    }
}
