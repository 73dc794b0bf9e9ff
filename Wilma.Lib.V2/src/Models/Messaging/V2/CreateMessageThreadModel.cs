/*
 * Input for a new thread. Its fields match DiscussionThreadPayload, and the recipient list starts
 * empty.
 */
namespace Wilma.Lib.V2.Models.Messaging.V2;

public class CreateMessageThreadModel
{
    public string Title { get; set; }
    public string Message { get; set; }
    public bool SeeNames { get; set; }
    public bool SeeResponses { get; set; }
    public List<string> RecipientGUIDs { get; set; } = [];
}
