/*
 * A course group with its teachers, homework, diary entries, students and exams, plus the small
 * row types for teachers, homework and diary lines. The five lists on CourseGroupModel have no
 * default and are null until assigned.
 */
using Wilma.Lib.V2.Models.Exams;

namespace Wilma.Lib.V2.Models;

public class CourseGroupModel
{
    public int Id { get; set; }
    public string Caption { get; set; }
    public int CourseID { get; set; }
    public string CourseName { get; set; }
    public string CourseCode { get; set; }
    public string Name { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public bool Committed { get; set; }
    public List<CourseGroupTeacherModel> Teachers { get; set; }
    public List<HomeworkModel> Homework { get; set; }
    public List<CourseGroupDiaryModel> Diary { get; set; }
    public List<WilmaStudentModel> Students { get; set; }
    public List<ExamModel> Exams { get; set; }
}

public class CourseGroupTeacherModel
{
    public int TeacherID { get; set; }
    public string TeacherName { get; set; }
    public string TeacherCode { get; set; }
}

public class HomeworkModel
{
    public int RowNumber { get; set; }
    public int CourseId { get; set; }
    public DateTime Date { get; set; }
    public string Homework { get; set; }
    public string GroupName { get; set; }
    public string Teachers { get; set; }
    /// <summary>
    /// Same dd.MM.yyyy text as Announcement.SentDateText. It reads Date on every access, so it
    /// always matches the current value.
    /// </summary>
    public string DateText => Date.ToString("dd.MM.yyyy");
}

public class CourseGroupDiaryModel
{
    public int RowNumber { get; set; }
    /// <summary>
    /// Nullable, unlike HomeworkModel.Date, so a diary row may have no date.
    /// </summary>
    public DateTime? Date { get; set; }
    public string Lesson { get; set; }
    public string Note { get; set; }
    public int TeacherID { get; set; }
    public string TeacherName { get; set; }
    public string TeacherCode { get; set; }
}
