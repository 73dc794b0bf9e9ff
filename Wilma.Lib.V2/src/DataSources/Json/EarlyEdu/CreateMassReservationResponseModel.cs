/*
 * Model counterpart of CreateMassReservationResponseContent, holding ReservationModel entries
 * instead of ReservationJson in errors and resources.
 */
using Wilma.Lib.V2.Models.EarlyEdu;

namespace Wilma.Lib.V2.DataSources.Json.EarlyEdu;

public class CreateMassReservationResponseModel
{
    public List<CreateMassReservationErrorModel> Errors { get; set; }

    public List<ReservationModel> Resources { get; set; }
}
