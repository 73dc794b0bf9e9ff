/*
 * Shapes for lesson notes (observations), excuse and absence reporting, and the edit form data.
 * Timestamps and clearance dates stay raw strings, except the absence report date, which is a
 * DateTime. The save and response envelopes carry nothing beyond the shared envelope fields, apart
 * from a list of error strings.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class LessonNoteListJson : BaseJsonEnvelope
{
    public List<LessonNoteJson> Observations { get; set; }
    /// <summary>
    /// Nullable, so a missing field stays distinct from an explicit false.
    /// </summary>
    public bool? AllowSaveExcuse { get; set; }
}

public class LessonNoteJson
{
    public int Id { get; set; }
    public string Lesson { get; set; }
    public string TimeStamp { get; set; }
    public int Duration { get; set; }
    public int TeacherId { get; set; }
    public string TeacherName { get; set; }
    public string TeacherCode { get; set; }
    public int CourseId { get; set; }
    public string Course { get; set; }
    public int TypeId { get; set; }
    public string TypeCode { get; set; }
    public string TypeShort { get; set; }
    public string TypeName { get; set; }
    public string ForegroundColor { get; set; }
    public string BackgroundColor { get; set; }
    public bool RequiresClearance { get; set; }
    public string DiscName { get; set; }
    public int DiscId { get; set; }
    public string ObservationInfo { get; set; }
    public bool ObservationInfoVisible { get; set; }
    public int PersonnelId { get; set; }
    public string PersonnelCode { get; set; }
    public string PersonnelName { get; set; }
    public string ClearanceType { get; set; }
    public string ClearanceInfo { get; set; }
    public string ClearanceDate { get; set; }
    public string ClearanceHandledDate { get; set; }
}

public class LessonNoteSaveResultJson : BaseJsonEnvelope
{
    /// <summary>
    /// Starts as an empty list, so a response that leaves out Errors still gives a list to read.
    /// </summary>
    public List<string> Errors { get; set; } = [];
}

/// <summary>
/// No fields of its own; only the shared envelope content is read.
/// </summary>
public class LessonNoteSaveResponse : BaseJsonEnvelope
{
}

public class ExcuseJson
{
    public int Id { get; set; }
    public string Caption { get; set; }
    public string RequireText { get; set; }
    public bool ExplanationAllowed { get; set; }
    public bool Selected { get; set; }
}

public class ReportingAbsenceExcusesJson : BaseJsonEnvelope
{
    public List<ExcuseJson> Excuses { get; set; }
}

public class ReportingAbsenceJson : BaseJsonEnvelope
{
    /// <summary>
    /// Unlike the other dates in these shapes, this one must parse as a DateTime when deserialized.
    /// </summary>
    public DateTime ReportDate { get; set; }
    public string CurrentReportText { get; set; }
    public string DateMessage { get; set; }
    public string ReportHeading { get; set; }
    public List<ExcuseJson> Excuses { get; set; }
}

public class ObservationEditJson : BaseJsonEnvelope
{
    public List<AttendanceTypeJson> AttendanceTypes { get; set; }
    public List<OtherTypeJson> OtherTypes { get; set; }
    public List<StudentJson> Students { get; set; }
    public List<SchoolDataJson> SchoolData { get; set; }
}

public class OtherTypeJson
{
    public int Id { get; set; }
    public string Caption { get; set; }
}

public class SchoolDataJson
{
    public int Id { get; set; }
    /// <summary>
    /// Nullable, so a school without this setting is distinct from one set to false.
    /// </summary>
    public bool? DefaultNoteVisibility { get; set; }
    public List<int> AttendanceTypes { get; set; }
    public List<int> OtherTypes { get; set; }
}
