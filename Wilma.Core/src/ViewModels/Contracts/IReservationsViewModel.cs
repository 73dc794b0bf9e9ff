/*
 * Serves reservations for a month from the server or cache and tracks a settable SelectedDate,
 * announced through OnDateSelected. It decides editability through FirstEditableDay and
 * IsEditableFrom, sorts a date into a DayState, and formats the available, reserved and used
 * reservation times.
 */
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Models.EarlyEdu;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface IReservationsViewModel
    {
        ISessionService SessionService { get; }

        Task InitializeFromCache();
        Task Initialize();
        Task<string> Title();
        Task<List<ReservationModel>> ReservationsForMonth(DateTime month);
        DateTime SelectedDate { get; set; }
        event EventHandler<DateTime>? OnDateSelected;
        bool IsSelectedDateEditable { get; }
        DateTime FirstEditableDay { get; }
        bool IsEditableFrom(DateTime date);
        void InvalidateCache();
        Task<string?> DeleteReservation(ReservationModel model);
        void TriggerUpdate();
        /// <summary>
        /// The caller supplies both the reservation list and the current time, so this
        /// classification needs no stored clock or list.
        /// </summary>
        DayState GetDayState(DateTime date, List<ReservationModel> _reservations, DateTime currentDateTime);
        Task FetchReservationTimesFromCache(DateTime date);
        Task FetchReservationTimes(DateTime date);
        string ReservationAvailableTime();
        string ReservationReservedTime();
        string ReservationUsedTime();
        bool isReservationTimeUnderMinus();
        Task<List<ReservationModel>> ReservationsForCachedMonth(DateTime month);
    }
}
