/*
 * One course group with its course identity, dates kept as strings, a Committed flag, and nested
 * teachers, homework, diary, students and exams; Id comes from BaseJsonItem.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class CourseGroupJson : BaseJsonItem
{
    public int CourseID { get; set; }

    public string CourseName { get; set; }

    public string CourseCode { get; set; }

    public string Name { get; set; }

    public string Caption { get; set; }

    public string StartDate { get; set; }

    public string EndDate { get; set; }

    public bool Committed { get; set; }

    public IEnumerable<TeacherJson> Teachers { get; set; }

    public IEnumerable<HomeWorkJson> Homework { get; set; }

    public IEnumerable<DiaryJson> Diary { get; set; }

    public IEnumerable<StudentJson> Students { get; set; }

    public IEnumerable<ExamJson> Exams { get; set; }
}
