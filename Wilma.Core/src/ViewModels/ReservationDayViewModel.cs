/*
 * Declares a reservation day view model with only an empty constructor and no members of its own.
 */
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.DataSources.Json.EarlyEdu;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.ViewModels;

public class ReservationDayViewModel : IReservationDayViewModel
{
    public ReservationDayViewModel()
    {
    }
}
