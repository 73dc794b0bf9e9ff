/*
 * Envelope that carries a sequence of ScheduleEntity items under Schedule.
 */
using Wilma.Lib.V2.Models.Entities;

namespace Wilma.Lib.V2.DataSources.Json;

public class ScheduleJson : BaseJsonEnvelope
{
    public IEnumerable<ScheduleEntity> Schedule { get; set; }
}
