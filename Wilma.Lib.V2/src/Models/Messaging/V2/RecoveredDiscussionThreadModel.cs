/*
 * A discussion thread paired with the folders it was returned to, given as one string.
 */
namespace Wilma.Lib.V2.Models.Messaging.V2
{
    public class RecoveredDiscussionThreadModel
    {
        public MessageThreadDiscussionModel DiscussionThread { get; set; }
        public string ReturnedToFolders {  get; set; }
    }
}
