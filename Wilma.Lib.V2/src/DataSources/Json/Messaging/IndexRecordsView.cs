/*
 * Index view of records: one student, index entries and other guardians; both lists start empty,
 * not null.
 */
using Wilma.Lib.V2.DataSources.Json.Messaging;

namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public class IndexRecordsView
{
    public RecordView MyStudent { get; set; }
    public List<IndexRecordView> IndexRecords { get; set; } = [];
    public List<RecordView> OtherGuardians { get; set; } = [];
}
