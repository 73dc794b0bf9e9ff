/*
 * Models for creating and reporting lesson notes, offering excuses and clearance, and gathering
 * observation editing data per school and student. ObservationEditAggregateDataModel takes all
 * four lists in its constructor and exposes them read-only. StudentObservationEventsModel is
 * filled through setters instead. Type ids throughout are ints that refer to ObservationTypeModel
 * and OtherTypeModel items.
 */
namespace Wilma.Lib.V2.Models.Observation;

public class LessonNoteCreationModel
{
    public int AttendanceTypeId { get; set; }
    public int OtherTypeId { get; set; }
    public string Message { get; set; }
    public int Duration { get; set; }
    public bool MessageVisible { get; set; }
    public bool HasCourse { get; set; }
}

public class LessonNoteReport
{
    /// <summary>
    /// An int, unlike the DateTime ReportDate on AbsenceReportModel.
    /// </summary>
    public int ReportDate { get; set; }
    public string ReportText { get; set; }
}

public class LessonSaveResultModel
{
    /// <summary>
    /// Has no default, so Errors is null unless set.
    /// </summary>
    public IEnumerable<string> Errors { get; set; }
}

public class ExcuseModel
{
    public int ItemID { get; set; }
    public string Caption { get; set; }
    public string RequireText { get; set; }
    public bool ExplanationAllowed { get; set; }
    public bool Selected { get; set; }
}

public class ObservationClearanceInfoModel
{
    public List<ExcuseModel> Excuses { get; set; } = [];
    /// <summary>
    /// Kept apart from the Selected flag on each excuse; nothing in this class keeps the two in
    /// step.
    /// </summary>
    public ExcuseModel SelectedObservationExcuse { get; set; }
}

public class ObservationSchoolModel
{
    public int ItemID { get; set; }
    /// <summary>
    /// Nullable, so a school may give no default visibility.
    /// </summary>
    public bool? DefaultNoteVisibility { get; set; }
    public List<ObservationTypeModel> ObservationTypes { get; set; } = [];
    public List<OtherTypeModel> OtherTypes { get; set; } = [];
}

public class ObservationEditAggregateDataModel
{
    /// <summary>
    /// Stores the given list references, so any later change the caller makes to those lists shows
    /// through the getters. The properties themselves cannot be reassigned.
    /// </summary>
    public ObservationEditAggregateDataModel(List<ObservationTypeModel> observationTypes, List<OtherTypeModel> otherTypes, List<WilmaStudentModel> studentData, List<ObservationSchoolModel> schoolData)
    {
        ObservationTypes = observationTypes;
        OtherTypes = otherTypes;
        StudentData = studentData;
        SchoolData = schoolData;
    }

    public List<ObservationTypeModel> ObservationTypes { get; }
    public List<OtherTypeModel> OtherTypes { get; }
    public List<WilmaStudentModel> StudentData { get; }
    public List<ObservationSchoolModel> SchoolData { get; }
}

public class StudentObservationEventsModel
{
    /// <summary>
    /// These lists have no default and stay null until assigned.
    /// </summary>
    public List<WilmaStudentModel> Students { get; set; }
    public List<ObservationEventModel> ObservationEventModels { get; set; }
    public List<ObservationTypeModel> ObservationTypes { get; set; }
    public List<OtherTypeModel> OtherTypes { get; set; }
}
