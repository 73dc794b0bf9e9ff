/*
 * Recipient record views grouped by kind: teachers, guardians, workplace instructors and index
 * groupings, plus search results split into five role lists. RecordView nests guardian records of
 * its own type, so the records form a tree one or more levels deep. The two positional records at
 * the end each pair a school id string with a Node.
 */
using Wilma.Lib.V2.Models.Messaging.V2;

namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public class RecordView
{
    public string Label { get; set; }
    public string RoleGuid { get; set; }
    public RoleType RoleType { get; set; }
    public string ExtraInfo { get; set; }
    public string NameAbbreviation { get; set; }
    public bool AllowSendingMessage { get; set; }
    /// <summary>
    /// Each guardian is itself a RecordView and can hold its own GuardianRecords. The list starts
    /// empty, so it can be iterated without a null check.
    /// </summary>
    public List<RecordView> GuardianRecords { get; set; } = [];
}

/// <summary>
/// Same fields as RecordView, without the guardian list.
/// </summary>
public class WorkplaceInstructorRecord
{
    public string Label { get; set; }
    public string RoleGuid { get; set; }
    public RoleType RoleType { get; set; }
    public string ExtraInfo { get; set; }
    public string NameAbbreviation { get; set; }
    public bool AllowSendingMessage { get; set; }
}

public class IndexRecordView
{
    public int Id { get; set; }
    public string Caption { get; set; }
    public List<Record> ClassRecords { get; set; } = [];
}

public class TeacherCollection
{
    public List<RecordView> TeacherRecords { get; set; } = [];
}

public class PrimusSearchCollection
{
    /// <summary>
    /// All five lists start empty, so a role with no matches is an empty list, not null, unless it
    /// is set to null.
    /// </summary>
    public List<PrimusSearchRecord> StudentRecords { get; set; } = [];
    public List<PrimusSearchRecord> TeacherRecords { get; set; } = [];
    public List<PrimusSearchRecord> PersonnelRecords { get; set; } = [];
    public List<PrimusSearchRecord> TrainingCoordinatorRecords { get; set; } = [];
    public List<PrimusSearchRecord> WorkplaceInstructorRecords { get; set; } = [];
}

public record PrimusCollection(string SchoolId, Node PrimusGroupNode);

public record SchoolCollection(string SchoolId, Node ClassGroupNode);
