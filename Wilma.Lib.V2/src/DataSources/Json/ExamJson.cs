/*
 * Exam entries and their list envelope. Dates and times stay raw strings, while category grades
 * deserialize straight into the CategoryGradeModel model type.
 */
using Wilma.Lib.V2.Models.Exams;

namespace Wilma.Lib.V2.DataSources.Json;

public class ExamJson
{
    public int Id { get; set; }
    public int ExamId { get; set; }
    public string Course { get; set; }
    public string Name { get; set; }
    public string Caption { get; set; }
    public string Info { get; set; }
    public string Topic { get; set; }
    public string Date { get; set; }
    public string TimeStart { get; set; }
    public string TimeEnd { get; set; }
    public string Grade { get; set; }
    public string VerbalGrade { get; set; }
    public IEnumerable<CategoryGradeModel> CategoryGrades { get; set; }
    public bool Unseen { get; set; }
    public string ExamSeen { get; set; }
}

/// <summary>
/// Adds the exam list to the shared envelope fields.
/// </summary>
public class ExamListJson : BaseJsonEnvelope
{
    public IEnumerable<ExamJson> Exams { get; set; }
}
