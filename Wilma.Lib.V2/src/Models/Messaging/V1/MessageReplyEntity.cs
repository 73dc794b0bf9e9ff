/*
 * Reply record with a string id, HTML content, sender name, numeric sender id and type, and a
 * timestamp kept as text.
 */
namespace Wilma.Lib.V2.Models.Messaging.V1
{
    public class MessageReplyEntity
    {
        public string Id { get; set; }
        public string ContentHtml { get; set; }
        public string Sender { get; set; }
        public int SenderID { get; set; }
        public int SenderType { get; set; }
        public string TimeStamp { get; set; }
    }
}
