namespace Wilma.Core.ViewModels;

/// <summary>
/// The state of the day.
/// </summary>
public enum DayState
{
    /// <summary>
    /// The day is empty.
    /// </summary>
    Empty,

    /// <summary>
    /// The day is empty but is the current day.
    /// </summary>
    EmptyToday,

    /// <summary>
    /// The day has a reservation.
    /// </summary>
    Reserved,

    /// <summary>
    /// The day is the current day but is already reserved and empty.
    /// </summary>
    ReservedToday,

    /// <summary>
    /// The day is locked.
    /// </summary>
    ReservedLock,

    /// <summary>
    /// The day is past reservation.
    /// </summary>
    ReservedPast,

    /// <summary>
    /// The day is empty but the day is locked.
    /// </summary>
    EmptyLock,
}
