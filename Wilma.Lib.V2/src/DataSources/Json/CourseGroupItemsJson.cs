/*
 * Plain JSON shapes for teachers, homework rows and students. A student nests its event list and
 * away data, and the homework date is kept as a raw string.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class TeacherJson
{
    public int TeacherID { get; set; }
    public string TeacherName { get; set; }
    public string TeacherCode { get; set; }
}

public class HomeWorkJson
{
    public int RowNumber { get; set; }
    public int CourseId { get; set; }
    public string Date { get; set; }
    public string Homework { get; set; }
}

public class StudentJson
{
    public int Id { get; set; }
    public string Name { get; set; }
    public int SchoolId { get; set; }
    public int ClassId { get; set; }
    public List<EventJson> Events { get; set; }
    public AwayDataJson AwayData { get; set; }
}
