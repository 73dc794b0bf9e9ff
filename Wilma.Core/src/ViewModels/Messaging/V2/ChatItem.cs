/*
 * Defines the entries of a chat timeline. An abstract base holds an id and a timestamp. One
 * subclass records that a participant was added, and the other carries a message with its author,
 * reply permission and content type.
 */
using Wilma.Lib.V2.DataSources.Json.Messaging;

namespace Wilma.Core.ViewModels.Messaging.V2;

public abstract class ChatItem
{
    public long Id { get; set; }
    public DateTime Timestamp { get; set; }

    protected ChatItem(DateTime timestamp)
    {
        Timestamp = timestamp;
    }
}

public class ParticipantAddedItem : ChatItem
{
    public string Participant { get; set; }

    /// <summary>
    /// Id is never set here, so it stays at its default of 0.
    /// </summary>
    public ParticipantAddedItem(string participant, DateTime timestamp) : base(timestamp)
    {
        Participant = participant;
    }
}

public class MessageItem : ChatItem
{
    public string Message { get; set; }
    public string Author { get; set; }
    public string AuthorId { get; set; }
    public bool CanReplyToThisMessage { get; }
    public ContentType ContentType { get; }
    public string PlainTextMessage { get; set; }


    /// <summary>
    /// The Id parameter is assigned through this.Id because its name matches the property.
    /// PlainTextMessage is not set here and stays null until assigned.
    /// </summary>
    public MessageItem(long Id, string message, string author, string authorId, DateTime timestamp, bool canReplyToThisMessage, ContentType contentType) : base(timestamp)
    {
        this.Id = Id;
        Message = message;
        Author = author;
        AuthorId = authorId;
        CanReplyToThisMessage = canReplyToThisMessage;
        ContentType = contentType;
    }
}
