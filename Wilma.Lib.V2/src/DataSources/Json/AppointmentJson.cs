/*
 * Plain appointment record rather than an envelope, so it has no login or error fields, and all of
 * its dates and times stay unparsed strings.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class AppointmentJson
{
    public int MsgID { get; set; }
    public int EventID { get; set; }
    public string Subject { get; set; }
    public bool MustApply { get; set; }
    public string Start { get; set; }
    public string StartDayName { get; set; }
    public string End { get; set; }
    public string EndDayName { get; set; }
    public string Info { get; set; }
    public bool SameDay { get; set; }
    /// <summary>
    /// PeopleCount and MaxPeople are plain ints, and nothing here checks one against the other.
    /// </summary>
    public int PeopleCount { get; set; }
    public string EnrollStart { get; set; }
    public string EnrollEnd { get; set; }
    public string CancelDate { get; set; }
    public int MaxPeople { get; set; }
    public string State { get; set; }
    public bool CanDismissEvent { get; set; }
    public bool IsDismissed { get; set; }
    public ParticipantsJson Participants { get; set; }
}
