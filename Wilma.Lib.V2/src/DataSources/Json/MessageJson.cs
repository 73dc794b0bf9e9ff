/*
 * Message list and content shapes, plus the send-response check. Content extends the list entry
 * with recipients, replies, HTML body and optional event data. The check treats a request that
 * ended on the send-failure path as a refusal.
 */
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources.Json.Contracts;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Models.Messaging.V1;

namespace Wilma.Lib.V2.DataSources.Json;

public class MessageJson
{
    public int Id { get; set; }
    public string Subject { get; set; }
    public int Status { get; set; }
    public string Sender { get; set; }
    public int SenderID { get; set; }
    public int SenderPasswdID { get; set; }
    public string SenderGuardianName { get; set; }
    public string SenderStudentName { get; set; }
    public int SenderType { get; set; }
    public string Recipient { get; set; }
    public bool AllowCollatedReply { get; set; }
    public string Folder { get; set; }
    public string TimeStamp { get; set; }
}

public class MessageContentJson : MessageJson
{
    /// <summary>
    /// Starts empty, so a content response without recipients still yields a list.
    /// </summary>
    public List<string> Recipients { get; set; } = [];
    public IEnumerable<MessageReplyEntity>? ReplyList { get; set; }
    public string ContentHTML { get; set; }
    public bool IsEvent { get; set; }
    public AppointmentEntityJson EventData { get; set; }
}

public class MessageListJson : BaseJsonEnvelope
{
    public IEnumerable<MessageJson>? Messages { get; set; }
}

public class MessageContentListJson : BaseJsonEnvelope
{
    public List<MessageContentJson> Messages { get; set; }
}

public class MessageArchiveResponseJson : BaseJsonEnvelope
{
}

public class MessageDeleteResponseJson : BaseJsonEnvelope
{
}

/// <summary>
/// A message the server takes is answered by a redirect away from the compose page; ending on that
/// page again means the server refused it.
/// </summary>
public class MessageSendResponseUriValidatingHtmlResponse : SuccessCheckResponse, ISuccessCheckHttpResponse
{
    /// <summary>
    /// Because the class lists ISuccessCheckHttpResponse again, calls through that interface reach
    /// this `new` method, while calls through a SuccessCheckResponse reference run the base one.
    /// With no request message or URI, the comparison is false and the base check runs.
    /// </summary>
    public new bool ValidateHttpResponseMessage(HttpResponseMessage response) =>
        response.RequestMessage?.RequestUri?.AbsolutePath.EndsWith(WilmaApi.MessageSendFailRedirectUrl) == true
            ? throw new MessageWebRequestValidatorException()
            : base.ValidateHttpResponseMessage(response);
}

public class ResultMessageJson
{
    public string Message { get; set; }
    public string Problem { get; set; }
}

public class ParticipantsJson
{
}
