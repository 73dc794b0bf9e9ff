/*
 * Message thread summary: subject, unread flag, time and sender, long ids for the thread and its
 * latest message, minimal recipients from the V2 models, and a Cursor string.
 */
using System;
using System.Collections.Generic;
using Wilma.Lib.V2.Models.Messaging.V2;

namespace Wilma.Lib.V2.Models.Messaging.V1
{
    public class MessageThreadModelV2
    {
        public string Subject { get; set; }
        public bool Unread { get; set; }
        public DateTime TimeStamp { get; set; }
        public string Sender { get; set; }

        public long Id { get; set; }
        public long LatestMessageId { get; set; }


        public List<MinimalRecipientModel> Recipients { get; set; }

        public string Cursor { get; set; }
    }
}
