/*
 * Group history whose constructor stores the given entry list and personnel count. Both have only
 * getters afterwards, and PersonnelCount carries the Obsolete attribute.
 */
using System.Collections.Generic;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class GroupHistoryModel
    {
        public GroupHistoryModel(List<EntryHistoryModel> entries, double personnelCount)
        {
            Entries = entries;
            PersonnelCount = personnelCount;
        }

        public List<EntryHistoryModel> Entries { get; }

        [System.Obsolete]
        public double PersonnelCount { get; }
    }
}
