/*
 * Request bodies for creating, drafting, patching and replying to discussion threads, plus a body
 * that lists message ids to fetch. The create and draft payloads carry the same five fields and
 * start with an empty recipient list. The patch payloads let a caller send only the parts that
 * change.
 */
namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public class DiscussionThreadPayload
{
    public string Title { get; set; }
    public string Message { get; set; }
    public bool SeeNames { get; set; }
    public bool SeeResponses { get; set; }
    public List<string> RecipientGUIDs { get; set; } = [];
}

public class DiscussionThreadDraftPayload
{
    public string Title { get; set; }
    public string Message { get; set; }
    public bool SeeNames { get; set; }
    public bool SeeResponses { get; set; }
    /// <summary>
    /// Spelled RecipientGuids here but RecipientGUIDs on DiscussionThreadPayload, so a serializer
    /// that keeps property names writes different keys for the two.
    /// </summary>
    public List<string> RecipientGuids { get; set; } = [];
}

public class DiscussionThreadPatchPayload
{
    /// <summary>
    /// Both fields are nullable, so a patch can carry only the recipients or only the status; a
    /// field left unset stays null.
    /// </summary>
    public List<string>? RecipientGUIDs { get; set; }
    public ThreadStatus? ThreadStatus { get; set; }
}

public class DiscussionThreadDraftPatchPayload
{
    /// <summary>
    /// Not nullable, so an unset patch still carries the enum's default value.
    /// </summary>
    public ThreadStatus ThreadStatus { get; set; }
}

public class DiscussionThreadReplyPayload
{
    public long OriginalThreadId { get; set; }
    public long MessageIdToReplyTo { get; set; }
    public string ReplyMessage { get; set; }
}

public record FetchThreadMessagesPostPayload(long[] MessageIds);
