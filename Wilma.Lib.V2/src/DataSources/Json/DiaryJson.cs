/*
 * One diary row with date, lesson, note and teacher details; the date stays an unparsed string.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class DiaryJson
{
    public int RowNumber { get; set; }

    public string Date { get; set; }

    public string Lesson { get; set; }

    public string Note { get; set; }

    public int TeacherID { get; set; }

    public string TeacherName { get; set; }

    public string TeacherCode { get; set; }
}
