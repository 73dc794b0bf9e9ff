/*
 * A lesson observation record with lesson, teacher, type, colour, personnel and clearance details;
 * a list wrapper for such records; and an absence report that offers excuses. The wrapper and the
 * report both start with empty lists. AllowSaveExcuse is nullable, so an unknown answer stays
 * null.
 */
using Wilma.Lib.V2.Models.Observation;

namespace Wilma.Lib.V2.Models;

public class LessonNote
{
    public int ItemID { get; set; }
    public string Lesson { get; set; }
    public DateTime TimeStamp { get; set; }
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
    /// <summary>
    /// Both clearance dates are non-nullable. If never set they hold DateTime.MinValue, which
    /// callers may need to treat as no date.
    /// </summary>
    public DateTime ClearanceDate { get; set; }
    public DateTime ClearanceHandledDate { get; set; }
}

public class LessonNoteList
{
    public List<LessonNote> Observations { get; set; } = [];
    public bool? AllowSaveExcuse { get; set; }
}

public class AbsenceReportModel
{
    public DateTime ReportDate { get; set; }
    public string CurrentReportText { get; set; }
    public string DateMessage { get; set; }
    public string ReportHeading { get; set; }
    /// <summary>
    /// ExcuseModel comes from the Observation namespace and is the same type that
    /// ObservationClearanceInfoModel lists.
    /// </summary>
    public List<ExcuseModel> Excuses { get; set; } = [];
}
