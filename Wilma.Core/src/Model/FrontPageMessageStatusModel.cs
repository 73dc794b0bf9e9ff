/*
 * Unread message count plus message threads; the list starts empty, not null.
 */
using Wilma.Lib.V2.Models.Messaging.V1;

namespace Wilma.Core.Model
{
    public class FrontPageMessageStatusModel
    {
        public int UnreadCount { get; set; }

        public List<MessageThreadModelV2> Messages { get; set; } = new();
    }
}
