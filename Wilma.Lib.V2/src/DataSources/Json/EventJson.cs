/*
 * One event record with integer StartAt and Length, string ids, and nullable flags that keep an
 * unset value apart from false.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class EventJson
{
    public int StartAt { get; set; }

    public int Length { get; set; }

    /// <summary>
    /// Edit is an int here, unlike the bool Edit in the other records.
    /// </summary>
    public int Edit { get; set; }

    public string Caption1 { get; set; }

    public string Caption2 { get; set; }

    public string UpdateID { get; set; }

    public string EventID { get; set; }

    public int? Index { get; set; }

    public string MadeBy { get; set; }

    public int OtherType { get; set; }

    public int Type { get; set; }

    public bool? NoteVisible { get; set; }

    public bool Recess { get; set; }

    public string Note { get; set; }

    public bool? VisibleToGuardian { get; set; }
}
