/*
 * Envelope with appointment events, a MustApply flag and an optional result message; Events and
 * ResultMessage may be null.
 */
using Wilma.Lib.V2.Models.Messaging.V1;

namespace Wilma.Lib.V2.DataSources.Json;

public class AppointmentEntityJson : BaseJsonEnvelope
{
    public IEnumerable<AppointmentEventEntity>? Events { get; set; }
    public bool MustApply { get; set; }
    public ResultMessageJson? ResultMessage { get; set; }
}
