/*
 * Builds recurring daily reservations from a date range, a daily time window and a set of
 * weekdays, and saves them in one call through the diary service. All edits go into one
 * serializable state object: each setter rewrites part of StartDate or EndDate, or the weekday
 * list, and then raises CanSaveChanged with the result of IsSavingAllowed. AssembleReservations
 * expands that state into one reservation per matching day, and saving, validation and the monthly
 * summary all use it. MonthlySummary fetches the server's reservation times for each month, adds
 * the new hours and flags months that exceed the agreed hours.
 */
using System.Globalization;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.DataSources.Json.EarlyEdu;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Lib.V2.Utils;

namespace Wilma.Core.ViewModels;

public class ReservationCreatorViewModel(IDaycareDiaryService diaryService,
    ISessionService sessionService) : IReservationCreatorViewModel
{
    public ISessionService SessionService { get; private set; } = sessionService;

    
    private UserModel CurrentUser => SessionService.SelectedUserRole;

    private readonly IDaycareDiaryService _diaryService = diaryService;


    public delegate void CanSaveChangedEvent(object sender, CanSaveChangedEventArgs e);

    /// <summary>
    /// Starts with an empty handler, so the event has at least one subscriber from construction.
    /// </summary>
    public event CanSaveChangedEvent CanSaveChanged = (sender, args) => {};

    /// <summary>
    /// StartDate holds the range's first day plus the daily start time, and EndDate holds the
    /// range's last day plus the daily end time. Serialize and Deserialize read or replace this
    /// whole object.
    /// </summary>
    private ReservationCreatorViewModelState _state = new ReservationCreatorViewModelState();

    public string Serialize()
    {
        return Newtonsoft.Json.JsonConvert.SerializeObject(_state);
    }

    public void Deserialize(string savedState)
    {
        _state = Newtonsoft.Json.JsonConvert.DeserializeObject<ReservationCreatorViewModelState>(savedState);
    }

    public DateTime StartDate => _state.StartDate;

    public DateTime EndDate => _state.EndDate;

    public async Task<List<ReservationError>> SaveToServer()
    {
        var reservations = AssembleReservations(_state);

        var resultObject = await SessionService.ApiCallTryReloginIfRequiredAsync(() => _diaryService.SaveMassReservations(CurrentUser, reservations)).ConfigureAwait(false);

        var result = new List<ReservationError>();
        // Each error names the reservation it refers to, and that reservation's start date is
        // formatted as dd.MM.yyyy for display.
        foreach(var errorModel in resultObject.Errors)
        {
            result.Add(new ReservationError
            {
                StartDate = errorModel.Resource.StartDate.ToString("dd.MM.yyyy", CultureInfo.CurrentCulture),
                Description = errorModel.Error.Description
            });
        }

        return result;
    }

    /// <summary>
    /// Walks every calendar day from the start date to the end date inclusive and builds a
    /// reservation for each day whose weekday is selected. It uses that day's date with the hour
    /// and minute of the start and end, so seconds are dropped. If the end date is before the start
    /// date, the list is empty.
    /// </summary>
    public static List<ReservationModel> AssembleReservations(ReservationCreatorViewModelState state)
    {
        var reservations = new List<ReservationModel>();

        for (DateTime date = state.StartDate.Date; date <= state.EndDate.Date; date = date.AddDays(1))
        {
            if (state.SelectedDays.Contains(date.DayOfWeek))
            {
                var reservation = new ReservationModel
                {
                    StartDate = date.Date.AddHours(state.StartDate.Hour).AddMinutes(state.StartDate.Minute),
                    EndDate = date.Date.AddHours(state.EndDate.Hour).AddMinutes(state.EndDate.Minute),
                };
                // For a window such as 22:00 to 06:00, the end falls before the start on the same
                // day, so it is moved one day later, giving an 8-hour overnight reservation.
                if (ReservationEditViewModel.EndTimeIsBeforeStartTime(reservation, state.EndDate.Hour, state.EndDate.Minute))
                {
                    reservation.EndDate = reservation.EndDate.AddDays(1);
                }
                reservations.Add(reservation);
            }
        }

        return reservations;
    }

    public void SetDaySelected(DayOfWeek dayOfWeek, bool enabled)
    {
        SetDaySelectedIntoState(_state, dayOfWeek, enabled);


        this.CanSaveChanged?.Invoke(this, new CanSaveChangedEventArgs()
        {
            CanSave = IsSavingAllowed(_state)
        });
    }

    /// <summary>
    /// Adds a day only when it is absent, so the list holds no duplicates. Removing a day that is
    /// not selected changes nothing.
    /// </summary>
    public static void SetDaySelectedIntoState(ReservationCreatorViewModelState state, DayOfWeek dayOfWeek, bool enabled)
    {
        if (enabled)
        {
            if (!state.SelectedDays.Contains(dayOfWeek))
                state.SelectedDays.Add(dayOfWeek);
        }
        else
        {
            if (state.SelectedDays.Contains(dayOfWeek))
                state.SelectedDays.Remove(dayOfWeek);
        }
    }

    /// <summary>
    /// Replaces only the date part and keeps the daily end time already in EndDate. For example, an
    /// end of 16:30 stays 16:30 on the new date.
    /// </summary>
    public void SetEndDate(DateTime endDate)
    {
        int hour = _state.EndDate.Hour;
        int minute = _state.EndDate.Minute;
        _state.EndDate = endDate.Date.AddHours(hour).AddMinutes(minute);

        this.CanSaveChanged?.Invoke(this, new CanSaveChangedEventArgs()
        {
            CanSave = IsSavingAllowed(_state)
        });
    }

    public void SetEndTime(int hour, int minute)
    {
        // Keeps the range's end date and replaces only the time of day.
        _state.EndDate = _state.EndDate.Date.AddHours(hour).AddMinutes(minute);

        this.CanSaveChanged?.Invoke(this, new CanSaveChangedEventArgs()
        {
            CanSave = IsSavingAllowed(_state)
        });
    }

    public void SetStartDate(DateTime startDate)
    {
        int hour = _state.StartDate.Hour;
        int minute = _state.StartDate.Minute;
        // Replaces only the date part and keeps the daily start time already in StartDate.
        _state.StartDate = startDate.Date.AddHours(hour).AddMinutes(minute);

        this.CanSaveChanged?.Invoke(this, new CanSaveChangedEventArgs()
        {
            CanSave = IsSavingAllowed(_state)
        });
    }

    public void SetStartTime(int hour, int minute)
    {
        _state.StartDate = _state.StartDate.Date.AddHours(hour).AddMinutes(minute);

        this.CanSaveChanged?.Invoke(this, new CanSaveChangedEventArgs()
        {
            CanSave = IsSavingAllowed(_state)
        });
    }

    /// <summary>
    /// Dates equal to DateTime.MinValue count as unset, which is the value in a new state. The end
    /// date must be strictly after the start date, so a range of one day is rejected. The last
    /// check rejects ranges where no selected weekday occurs, such as Saturday alone over Monday to
    /// Friday.
    /// </summary>
    public static bool IsSavingAllowed(ReservationCreatorViewModelState state)
    {
        if (state.SelectedDays.Count == 0)
            return false;

        if (state.StartDate == DateTime.MinValue)
            return false;

        if (state.EndDate == DateTime.MinValue)
            return false;

        if (state.StartDate.Date >= state.EndDate.Date)
            return false;

        var list = AssembleReservations(state);

        if (list.Count == 0)
            return false;

                return true;
    }

    public bool CanSave()
    {
        return IsSavingAllowed(_state);
    }

    public string DateBetweenText()
    {
        return ProduceDateBetweenText(_state);
    }

    public string TimeBetweenText()
    {
        return ProduceTimeBetweenText(_state);
    }

    public string WeekDaysText()
    {
        return ProduceWeekDaysText(_state, System.Globalization.CultureInfo.CurrentUICulture.ToString());
    }

    public bool IsDaySelected(DayOfWeek dayOfWeek)
    {
        return _state.SelectedDays.Contains(dayOfWeek);
    }

    public string GetDialogText(List<ReservationSummaryMonth> summaryMonths)
    {
        return ProduceDialogText(summaryMonths);
    }

    /// <summary>
    /// Starts one fetch per month and awaits them together. Task.WhenAll returns results in the
    /// order of its input, so zipping with monthStartDates pairs each result with its own month.
    /// </summary>
    public async Task<List<ReservationSummaryMonth>> MonthlySummary()
    {
        var start = _state.StartDate.Date;
        var end = _state.EndDate.Date;

        var arrayOfSummaryMonth = new List<ReservationSummaryMonth>();

        List<DateTime> monthStartDates = MonthStartDates(start, end);

        var agreements = (await Task.WhenAll(
            monthStartDates.Select(month => FetchReservationTimesAsync(month)).ToList()
        )).Zip(monthStartDates, (reservationTimesList, monthDate) => (monthDate, reservationTimesList));

        List<ReservationModel> allReservations = AssembleReservations(_state);

        foreach (var (month, details) in agreements)
        {
            // New hours come from this state's reservations, and server hours are added after
            // converting minutes to whole hours.
            var timeSpan = TimeSpanForMonth(allReservations, month);
            timeSpan += MakeHours(details.Reserved); //Previous reservations in the server
            
            string inputTimeSpan;
            // Whole totals show no decimals, and others show one decimal: 40 gives "40", while
            // 37.5 gives "37.5" with the current culture's separator.
            if (timeSpan % 1 == 0)
            {
                inputTimeSpan = $"{timeSpan}";
            }
            else
            {
                inputTimeSpan = String.Format("{0:0.0}", timeSpan);
            }

            var agreement = MakeHours(details.Agreement).ToString();
            // The month is over the limit when the combined total exceeds the agreed hours after
            // truncation.
            var isOverLimit = CheckOverLimits(details.Agreement, timeSpan);
            arrayOfSummaryMonth.Add(new ReservationSummaryMonth
            {
                MonthCaption = MonthCaption(month),
                UsageCaption = $"{inputTimeSpan} / {agreement}h",
                OverLimit = isOverLimit
            });
        }

        return arrayOfSummaryMonth;
    }

    /// <summary>
    /// Counts a reservation in the month its start falls in, so an overnight reservation from the
    /// last evening of a month counts fully in that month.
    /// </summary>
    public static double TimeSpanForMonth(List<ReservationModel> allReservations, DateTime dateTime)
    {
        DateTime firstDayOfMonth = new(dateTime.Year, dateTime.Month, 1);
        double totalHours = allReservations
                .Where(m => m.StartDate.Date >= firstDayOfMonth.Date && m.StartDate.Date < firstDayOfMonth.AddMonths(1).Date)
                .Aggregate(0.0, (acc, x) => acc + (x.EndDate - x.StartDate).TotalHours);
        return totalHours;
    }

    private static string MonthCaption(DateTime month)
    {
        var monthCaption = month.ToString("MMMM", CultureInfo.CurrentCulture);
        // Upper-cases the first letter because month names from the culture may be lower case.
        return monthCaption.First().ToString().ToUpper() + monthCaption.Substring(1) + " " + month.ToString("yyyy");
    }

	/// <summary>
	/// The count is year difference × 12 + month difference + 1. From the 15th of November to the
	/// 10th of February of the next year, that is 12 + 2 − 11 + 1 = 4 entries. Each entry is
	/// startDate.AddMonths(m), so it keeps the start's day of month rather than the 1st.
	/// </summary>
	public static List<DateTime> MonthStartDates(DateTime startDate, DateTime endDate)
    {
        List<DateTime> months = Enumerable.Range(0, (endDate.Year - startDate.Year) * 12 + endDate.Month - startDate.Month + 1)
                                          .Select(m => startDate.AddMonths(m))
                                          .ToList();
        return months;
    }

    public static string ProduceDateBetweenText(ReservationCreatorViewModelState state)
    {
        string startDate = state.StartDate.Date.ToString("dd.MM.yyyy");
        string endDate = state.EndDate.Date.ToString("dd.MM.yyyy");

        // Weeks begin on Monday, and week 1 is the first week with four days in the new year.
        int weekStart = GetWeekNumber(state.StartDate);
        int weekEnd = GetWeekNumber(state.EndDate);

        int yearStart = state.StartDate.Year;
        int yearEnd = state.EndDate.Year;

        // Only the week numbers are compared, so this branch is taken whenever they match,
        // whatever the years. A range that crosses a year end otherwise shows the end year.
        if (weekStart == weekEnd)
            return $"{startDate} - {endDate} ({LocalizationHelper.GetLocalizedText("week")} {weekStart})";
        else if (yearStart < yearEnd)
            return $"{startDate} - {endDate} ({LocalizationHelper.GetLocalizedText("weeks")} {weekStart} - {weekEnd}/{yearEnd})";

        return $"{startDate} - {endDate} ({LocalizationHelper.GetLocalizedText("weeks")} {weekStart} - {weekEnd})";
    }

    public static string ProduceTimeBetweenText(ReservationCreatorViewModelState state)
    {
        var startTime = state.StartDate.ToString("HH:mm", CultureInfo.InvariantCulture);
        // Counts as overnight when the start time is at or after the end time, including equal
        // times.
        var endTime = IsOverNight(state) ? state.EndDate.ToString("HH:mm", CultureInfo.InvariantCulture) + " (" +
                                           LocalizationHelper.GetLocalizedText("reservation_overnight") + ")" :
                                           state.EndDate.ToString("HH:mm", CultureInfo.InvariantCulture);

        return startTime + " - " + endTime;
    }

    public static string ProduceWeekDaysText(ReservationCreatorViewModelState state, string cultureName)
    {
        CultureInfo culture = new CultureInfo(cultureName);
        // The key maps Monday (1) to 0 up to Saturday (6) to 5, and Sunday (0) to 6, so the list
        // begins on Monday.
        List<DayOfWeek> sortedDays = state.SelectedDays.OrderBy(x => (((int)x) - 1 + 7) % 7).ToList();

        var list = new List<string>();

        var monday = DateUtils.DateToMonday(DateTime.Now);

        foreach (DayOfWeek day in sortedDays)
        {
            // Only the weekday of this date matters. The offset from the Monday is (int)day − 1,
            // so Sunday uses −1, the day before.
            var localText = monday.AddDays((int)day - 1).ToString("ddd", culture);
            var localWord = localText.First().ToString().ToUpper() + localText.Substring(1);

            list.Add(localWord);
        }

        return String.Join(", ", list);
    }

    private static int GetWeekNumber(DateTime date)
    {
        return CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
    }

    private async Task<ReservationTimesModel> FetchReservationTimesAsync(DateTime date)
    {
        return await SessionService.ApiCallTryReloginIfRequiredAsync(() => _diaryService.GetReservationTimes(CurrentUser, date));
    }

    /// <summary>
    /// Truncates to whole hours: 450 minutes gives 7.
    /// </summary>
    private int MakeHours(int min)
    {
        var timeSpan = TimeSpan.FromMinutes(Convert.ToDouble(min));

        return (int)timeSpan.TotalHours;
    }

    /// <summary>
    /// Compares the fractional total with the truncated agreement: an agreement of 450 minutes
    /// allows 7 h, so 7.5 h is over.
    /// </summary>
    private bool CheckOverLimits(int agreement, double newReservationTimeSpan)
    {
        if (newReservationTimeSpan > MakeHours(agreement))
            return true;

        return false;
    }

    /// <summary>
    /// Returns the over-limit confirmation when any month is flagged, and the normal confirmation
    /// for null, empty or unflagged lists.
    /// </summary>
    public static string ProduceDialogText(List<ReservationSummaryMonth>? arrayOfSummaryMonth)
    {
        if (arrayOfSummaryMonth?.Count > 0)
        {
            var overLimitMonths = arrayOfSummaryMonth.FirstOrDefault(overLimitMonths => overLimitMonths.OverLimit);
            if (overLimitMonths?.OverLimit == true)
                return LocalizationHelper.GetLocalizedText("confirm_reservations_over_limit");
        }

        return LocalizationHelper.GetLocalizedText("confirm_reservations");
    }

    public bool IsOverNight()
    {
        return IsOverNight(_state);
    }

    public static bool IsOverNight(ReservationCreatorViewModelState state)
    {
        return state.StartDate.TimeOfDay >= state.EndDate.TimeOfDay;
    }
}

/// <summary>
/// Plain settable properties, so Newtonsoft.Json can round-trip the state.
/// </summary>
public class ReservationCreatorViewModelState
{
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }

    public List<DayOfWeek> SelectedDays { get; set; } = new List<DayOfWeek>();
}


public class CanSaveChangedEventArgs : EventArgs
{
	public bool CanSave { get; set; }

}

/// <summary>
/// StartDate is already formatted text, not a DateTime.
/// </summary>
public class ReservationError
{
    public string StartDate { get; set; }
    public string Description { get; set; }
}
