/*
 * One child's row in a group history: name and id, entry times as a single text, extra info and
 * presence state.
 */
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Lib.V2.Models.EarlyEdu
{
    public class EntryHistoryModel
    {
        public string ChildName { get; set; }
        public int ChildId { get; set; }
        public string EntryTimes { get; set; }

        public string ExtraInfo { get; set; }
        public PresenceState PresenceState { get; set; }
    }
}
