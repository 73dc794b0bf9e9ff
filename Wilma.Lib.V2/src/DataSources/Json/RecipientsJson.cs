/*
 * Recipient data in several envelope shapes: guardian and index records, separate teacher and
 * personnel collections, and period groups. An index record bundles class, teacher and personnel
 * arrays under one caption, and a student record nests its guardians. Every id here is a string,
 * and no array has a default, so missing data is null rather than empty.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class RecipientsJson : BaseJsonEnvelope
{
    public GuardianRecordJson[] GuardianRecords { get; set; }
    public IndexRecordJson[] IndexRecords { get; set; }
}

public class IndexRecordJson
{
    public string Id { get; set; }
    public string Caption { get; set; }
    public ClassRecordJson[] ClassRecords { get; set; }
    public TeacherRecordJson[] TeacherRecords { get; set; }
    public PersonnelRecordJson[] PersonnelRecords { get; set; }
}

public class TeacherRecordCollectionJson : BaseJsonEnvelope
{
    public TeacherRecordJson[] TeacherRecords { get; set; }
}

public class PersonnelRecordCollectionJson : BaseJsonEnvelope
{
    public PersonnelRecordJson[] PersonnelRecords { get; set; }
}

public class TeacherRecordJson
{
    public string Id { get; set; }
    public string Caption { get; set; }
    /// <summary>
    /// Held as a string rather than a bool, as is AllowPersonnel below, so any check has to
    /// interpret its text.
    /// </summary>
    public string AllowTeacher { get; set; }
}

public class PersonnelRecordJson
{
    public string Id { get; set; }
    public string Caption { get; set; }
    public string AllowPersonnel { get; set; }
}

public class GuardianRecordJson
{
    public string Id { get; set; }
    public string Caption { get; set; }
    public string PasswdID { get; set; }
}

public class RecipientGroupJson : BaseJsonEnvelope
{
    public PeriodGroupJson[] PeriodGroups { get; set; }
}

public class PeriodGroupJson
{
    /// <summary>
    /// Spelled ID, unlike the Id used by the other record types in this file.
    /// </summary>
    public string ID { get; set; }
    public string Caption { get; set; }
}

public class StudentRecordJson
{
    public string Id { get; set; }
    public string Caption { get; set; }
    public string StudentTitle { get; set; }
    public string ClassID { get; set; }
    /// <summary>
    /// Reuses GuardianRecordJson, the same type the RecipientsJson envelope lists at top level.
    /// </summary>
    public GuardianRecordJson[] GuardianRecords { get; set; }
}
