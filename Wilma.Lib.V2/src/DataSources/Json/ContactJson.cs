namespace Wilma.Lib.V2.DataSources.Json;

public class ContactJson : BaseJsonEnvelope
{
    /// <summary>
    /// Array of student records.
    /// </summary>
    public StudentRecordJson[] StudentRecords { get; set; }
}
