/*
 * One flattened message in a thread with a single content type and content string, unlike
 * MessageView, which holds a list of contents.
 */
using Wilma.Lib.V2.DataSources.Json.Messaging;

namespace Wilma.Lib.V2.Models.Messaging.V2;

public class MessageThreadEntryModel
{
    public long Id { get; set; }
    public string AuthorId { get; set; }
    public string Author { get; set; }
    public bool CanReplyToThisMessage { get; set; }
    public DateTime SentAt { get; set; }
    public int MessageOpenedCount { get; set; }
    public ContentType ContentType { get; set; }
    public string Content { get; set; }
}
