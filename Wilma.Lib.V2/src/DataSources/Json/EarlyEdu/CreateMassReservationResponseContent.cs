/*
 * Splits a bulk reservation outcome into per-item errors and the returned reservations.
 */
namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu;

public class CreateMassReservationResponseContent
{
    public List<CreateMassReservationError> Errors { get; set; }

    public List<ReservationJson> Resources { get; set; }
}
