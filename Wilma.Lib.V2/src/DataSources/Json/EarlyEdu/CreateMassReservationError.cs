/*
 * Pairs an error with the reservation it refers to in bulk creation replies.
 */
namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu;

public class CreateMassReservationError
{
    public ErrorJson Error { get; set; }

    public ReservationJson Resource { get; set; }
}
