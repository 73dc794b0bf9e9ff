/*
 * A timetable event for observation, with start, length, captions and the chosen observation and
 * other types, along with the type definitions and an away record. Each event carries both numeric
 * type ids and optional full type objects. TimeHeader relies only on Startat and Length.
 */
namespace Wilma.Lib.V2.Models.Observation;

public class ObservationEventModel
{
    public string Eventid { get; set; }
    public int Startmins { get; set; }
    public DateTime Startat { get; set; }
    public int Length { get; set; }
    public int Index { get; set; }
    public int Editable { get; set; }
    public bool Recess { get; set; }
    public string Caption { get; set; }
    public string Caption2 { get; set; }
    public int ObservationTypeId { get; set; }
    public int OtherTypeId { get; set; }
    public ObservationTypeModel ObservationType { get; set; }
    public OtherTypeModel OtherType { get; set; }
    public string Data { get; set; }
    /// <summary>
    /// H gives the hour without a leading zero and mm gives two-digit minutes. A start of 8:15 with
    /// Length 45 gives "8.15 - 9.00", and 23:30 with Length 60 gives "23.30 - 0.30", since only the
    /// time is shown.
    /// </summary>
    public string TimeHeader => $"{Startat:H.mm} - {Startat.AddMinutes(Length):H.mm}";
}

public class ObservationTypeModel
{
    public int ItemID { get; set; }
    public string Code { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public bool Teacher_edit { get; set; }
    public bool Presence { get; set; }
    public string Background { get; set; }
    public string Foreground { get; set; }
    public string Highlight { get; set; }
    public string Shadow { get; set; }
}

public class OtherTypeModel
{
    public int ItemID { get; set; }
    public string Title { get; set; }
}

public class AwayEventModel
{
    public string Note { get; set; }
    public string Note2 { get; set; }
    public string Notifier { get; set; }
    /// <summary>
    /// WilmaStudentModel reads this Type's Background and Title, and the Note field, for its away
    /// properties.
    /// </summary>
    public ObservationTypeModel Type { get; set; }
}
