/*
 * A schedule entry with reservation id, day number, start and end, colour and class name, pointing
 * to its event group of teachers and rooms. A front page item pairs a day title with one entry.
 */
namespace Wilma.Lib.V2.Models;

public class ScheduleModel
{
    public int ReservationID { get; set; }
    public int Day { get; set; }
    public DateTime EventStart { get; set; }
    public DateTime EventEnd { get; set; }
    public string Color { get; set; }
    public string ClassName { get; set; }
    public ScheduleEventModel Group { get; set; }
}

public class ScheduleEventModel
{
    public int Id { get; set; }
    public int CourseId { get; set; }
    public string Caption { get; set; }
    public string Fullcaption { get; set; }
    /// <summary>
    /// Teachers and rooms share one caption type with a short and a long caption; neither list has
    /// a default.
    /// </summary>
    public List<ScheduleCaptionModel> Teachers { get; set; }
    public List<ScheduleCaptionModel> Rooms { get; set; }
}

public class ScheduleCaptionModel
{
    public string Caption { get; set; }
    public string LongCaption { get; set; }
}

public class ScheduleFrontpageModel
{
    public string DayTitle { get; set; }
    public ScheduleModel Model { get; set; }
}
