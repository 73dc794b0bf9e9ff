/*
 * Presence states, where Unknown is 0, Present 1, Absent 2 and Borrowed 3.
 */
namespace Wilma.Lib.V2.Models.EarlyEdu;

public enum PresenceState
{
    Unknown,
    Present = 1,
    Absent,
    Borrowed
}
