/*
 * Message header: subject, unread state, timestamp and sender details, including the sender
 * guardian and student names, ids and user level. It also holds the recipient text, whether a
 * collated reply is allowed, and the folder as a MessageTypes value.
 */
using System;
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Lib.V2.Models.Messaging.V1
{
    public class MessageModel : BaseEntity
    {
        public string Subject { get; set; }
        public bool Unread { get; set; }
        public DateTime TimeStamp { get; set; }
        public string Sender { get; set; }

        public string SenderGuardianName { get; set; }

        public string SenderStudentName { get; set; }

        public string Recipient { get; set; }

        public int SenderId { get; set; }

        public int SenderPasswdID { get; set; }

        public UserLevel SenderType { get; set; }

        public bool AllowCollatedReply { get; set; }

        public MessageTypes Folder { get; set; }
    }
}
