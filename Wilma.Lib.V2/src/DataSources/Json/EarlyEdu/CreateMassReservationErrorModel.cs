/*
 * Same pairing as CreateMassReservationError, but holding the ReservationModel form.
 */
using Wilma.Lib.V2.Models.EarlyEdu;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu;

public class CreateMassReservationErrorModel
{
    public ErrorJson Error { get; set; }

    public ReservationModel Resource { get; set; }
}
