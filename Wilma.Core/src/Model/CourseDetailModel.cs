/*
 * Holds what is shown for one course group: exams split into past and future, lesson notes,
 * students, teachers and per-row entries.
 */
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Exams;

namespace Wilma.Core.Model;

public class CourseDetailModel
{
    public int GroupId { get; set; }
    public string CourseName { get; set; }
    public string CourseCodeName { get; set; }
    public List<ExamModel>? PastExams { get; set; }
    public List<ExamModel>? FutureExams { get; set; }
    public List<LessonNote>? LessonNotes { get; set; }
    public List<WilmaStudentModel>? Students { get; set; }
    public IEnumerable<CourseGroupTeacherModel>? Teachers { get; set; }

    /// <summary>
    /// Starts empty, while the other collections may be null.
    /// </summary>
    public List<CourseDataModel> CourseDataModel { get; set; } = new();
}
