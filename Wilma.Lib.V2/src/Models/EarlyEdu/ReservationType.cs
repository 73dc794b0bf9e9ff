/*
 * Reservation states, numbered in order: Suggested 0, Reserved 1, Cancelled 2.
 */
namespace Wilma.Lib.V2.Models.EarlyEdu;

public enum ReservationType
{
    Suggested,
    Reserved,
    Cancelled
}
