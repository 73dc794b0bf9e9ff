namespace Wilma.Core.ViewModels.Contracts;

/// <summary>
/// View model of the single reservation day screen, which holds no state yet.
/// </summary>
public interface IReservationDayViewModel
{
}
