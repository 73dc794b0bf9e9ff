/*
 * Holds one announcement, with its dates kept as raw strings, and carries the envelope's login,
 * form-key and error fields.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class AnnouncementJson : BaseJsonEnvelope
{
    public int Id { get; set; }
    public string Topic { get; set; }
    public string Description { get; set; }
    public string StartDate { get; set; }
    public string EndDate { get; set; }
    public string Creator { get; set; }
    public string ContentHtml { get; set; }
}
