/*
 * Full message that extends MessageModel with a body, recipient names, related messages of the
 * same type, an IsEvent flag and appointment data.
 */
using System.Collections.Generic;

namespace Wilma.Lib.V2.Models.Messaging.V1
{
    public class MessageContentModel : MessageModel
    {
        public string Body { get; set; }
        public List<string> Recipients { get; set; }

        public List<MessageContentModel> RelatedMessages { get; set; }

        public bool IsEvent { get; set; }

        public AppointmentDataModel EventData { get; set; }
    }
}
