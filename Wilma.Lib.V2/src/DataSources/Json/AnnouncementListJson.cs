/*
 * Envelope that carries a list of announcements in its News property.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class AnnouncementListJson : BaseJsonEnvelope
{
    public List<AnnouncementJson> News { get; set; }
}
