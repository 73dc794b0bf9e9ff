/*
 * Visit record for one student: the original group and a list of current groups, each group
 * carrying a caption and a Present flag.
 */
using System.Collections.Generic;
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class VisitModel : BaseJsonItem
    {
        public int StudentID { get; set; }
        
        public GroupVisitModel OriginalGroup { get; set; }
        
        public List<GroupVisitModel> CurrentGroups { get; set; }
    }
}
