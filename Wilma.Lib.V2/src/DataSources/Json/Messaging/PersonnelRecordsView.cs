/*
 * Holds personnel records; the list starts empty rather than null.
 */
using Wilma.Lib.V2.DataSources.Json.Messaging;

namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public class PersonnelRecordsView
{
    public List<RecordView> PersonnelRecords { get; set; } = [];
}
