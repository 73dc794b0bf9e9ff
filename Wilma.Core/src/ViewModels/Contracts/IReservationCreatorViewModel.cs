/*
 * Builds a reservation through setters for a date range, start and end times, and selected
 * weekdays. CanSave and the CanSaveChanged event report whether it can be saved, and the state
 * round-trips as a string through Serialize and Deserialize.
 */
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Models.EarlyEdu;

namespace Wilma.Core.ViewModels.Contracts;

public interface IReservationCreatorViewModel
{
    DateTime StartDate { get; }
    DateTime EndDate { get; }
    ISessionService SessionService { get; }
    void SetStartDate(DateTime startDate);
    void SetEndDate(DateTime endDate);
    void SetStartTime(int hour, int minute);
    void SetEndTime(int hour, int minute);
    void SetDaySelected(DayOfWeek dayOfWeek, bool enabled);
    bool IsDaySelected(DayOfWeek dayOfWeek);
    string Serialize();
    void Deserialize(string savedState);
    Task<List<ReservationError>?> SaveToServer();
    /// <summary>
    /// The event's delegate type is nested in the concrete ReservationCreatorViewModel class, so
    /// this contract depends on that class.
    /// </summary>
    event ReservationCreatorViewModel.CanSaveChangedEvent CanSaveChanged;
    bool CanSave();
    Task<List<ReservationSummaryMonth>?> MonthlySummary();
    string DateBetweenText();
    string TimeBetweenText();
    string WeekDaysText();
    string GetDialogText(List<ReservationSummaryMonth>? summaryMonths);
    bool IsOverNight();
}
