/*
 * Serves the month calendar of daycare reservations. Month lists come from an in-memory cache
 * keyed by the month value, or else from the diary service's persistent cache or the server. Only
 * server results are stored in memory, and DeleteReservation and InvalidateCache clear it.
 * Settings loaded by Initialize or InitializeFromCache set FirstEditableDay, which IsEditableFrom
 * and GetDayState use to lock days. Static helpers filter reservations by day and format their
 * times, and the time-balance methods format minutes from the last fetched ReservationTimesModel.
 */
using System.Globalization;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.ViewModels
{
    public class ReservationsViewModel : IReservationsViewModel
    {
        /// <summary>
        /// Keyed by the exact DateTime passed as the month, so two different values in the same
        /// month, such as the 1st and the 15th, are separate entries and both go to the server.
        /// </summary>
        private readonly Dictionary<DateTime, List<ReservationModel>> _cache = new();
        private readonly IDaycareDiaryService _diaryService;
        private readonly IDaycareDiarySettingsService _diarySettingsService;
        private DateTime _selectedDate = new();

        public ISessionService SessionService { get; private set; }
        
        public DateTime SelectedDate
        {
            get => _selectedDate;
            // Raises OnDateSelected on every set, even when the value is unchanged; TriggerUpdate
            // raises it without setting.
            set
            {
                _selectedDate = value;
                OnDateSelected?.Invoke(this, value);
            }
        }

        public bool IsSelectedDateEditable => IsEditableFrom(_selectedDate);

        public bool IsEditableFrom(DateTime date)
        {
            // Times of day are ignored. Until FirstEditableDay is set it holds the default
            // DateTime, so every date counts as editable.
            return date.Date >= FirstEditableDay.Date;
        }

        private UserModel CurrentUser => SessionService.SelectedUserRole;
        
        public DateTime FirstEditableDay { get; set; }
        private ReservationTimesModel _reservationTimesModel = new();

        public event EventHandler<DateTime> OnDateSelected;

        public void TriggerUpdate()
        {
            OnDateSelected?.Invoke(this, SelectedDate);
        }

        public ReservationsViewModel(IDaycareDiaryService diaryService, IDaycareDiarySettingsService diarySettingsService, ISessionService sessionService)
        {
            _diaryService = diaryService;
            _diarySettingsService = diarySettingsService;
            SessionService = sessionService;
        }

        public async Task InitializeFromCache()
        {
            var cacheResult = await _diarySettingsService.GetReservationSettingsFromCache(CurrentUser).ConfigureAwait(false);
            // Only the first settings entry is read; a null or empty result leaves
            // FirstEditableDay as it was. Initialize does the same with server settings.
            if (cacheResult != null && cacheResult.Any())
            {
                FirstEditableDay = cacheResult.FirstOrDefault()!.ReservationsEditableFrom;
            }
        }

        public async Task Initialize()
        {
            var result =
                await SessionService
                    .ApiCallTryReloginIfRequiredAsync(() => _diarySettingsService.GetReservationSettings(CurrentUser))
                    .ConfigureAwait(false);
            if (result != null && result.Any()) 
            {
                FirstEditableDay = result.FirstOrDefault()!.ReservationsEditableFrom;
            }
        }

        public async Task<List<ReservationModel>> ReservationsForCachedMonth(DateTime month)
        {
            var hit = HitFromCache(month);
            // A hit from memory takes priority over the persistent cache. What the persistent
            // cache gives is not stored in memory, so the next server fetch still goes out.
            return hit ?? (await ListFromCache(month).ConfigureAwait(false));
        }

        public async Task<List<ReservationModel>> ReservationsForMonth(DateTime month)
        {
            var hit = HitFromCache(month);
            // A server result is stored in memory, so later calls with the same month key return
            // it without a request until the cache is cleared.
            return hit ?? (await ListFromServer(month).ConfigureAwait(false));
        }

        private List<ReservationModel> HitFromCache(DateTime month)
        {
            if (!_cache.ContainsKey(month)) return null;
            // Returns the stored list itself, so a caller changing it changes the cache.
            return _cache[month];
        }

        private async Task<List<ReservationModel>> ListFromCache(DateTime month)
        {
            // The range runs from the first to the last day of the month, e.g. 1 to 29 in February
            // of a leap year. A null result gives an empty list.
            var results = await _diaryService.ListReservationsFromCache(CurrentUser, new DateTime(month.Year, month.Month, 1), new DateTime(month.Year, month.Month, DateTime.DaysInMonth(month.Year, month.Month))).ConfigureAwait(false);
            if (results == null) return new List<ReservationModel>();
            return results.ToList();
        }

        private async Task<List<ReservationModel>> ListFromServer(DateTime month)
        {
            var results = await SessionService.ApiCallTryReloginIfRequiredAsync(()=> _diaryService.ListReservations(CurrentUser, new DateTime(month.Year, month.Month, 1), new DateTime(month.Year, month.Month, DateTime.DaysInMonth(month.Year, month.Month)))).ConfigureAwait(false);
            // ToList runs twice, so the cached list and the returned one are separate lists
            // holding the same models.
            _cache[month] = results.ToList();
            return results.ToList();
        }

        public async Task<string> Title()
        {
            return await Task.FromResult(LocalizationHelper.GetLocalizedText("DaycareReservations"));
        }

        public static string ReservationTextForDate(IEnumerable<ReservationModel> reservations, DateTime dateTime)
        {
            // A null collection counts as empty. With no reservation on the day, the localized
            // no_reservation text is returned; otherwise there is one line per reservation, sorted
            // as text.
            reservations = FilterReservationsForDay(reservations ?? new List<ReservationModel>(), dateTime).ToList();
            if (reservations.Count() == 0) return LocalizationHelper.GetLocalizedText("no_reservation");
            return string.Join("\n", reservations.Select(m => ReservationTextForDate(m, dateTime)).OrderBy(item => item));
        }

        public static string ReservationTextForDate(ReservationModel reservation, DateTime dateTime)
        {
            // A reservation with no end shows as "08:00 - ", because an unset time prints as empty
            // text.
            return MakeTimestampText(dateTime, reservation.StartDate) + " - " + MakeTimestampText(dateTime, reservation.EndDate);
        }

        /// <summary>
        /// DateTime.MinValue means that no time is set and is shown as empty text.
        /// A time on another day than the current date is shown with its day and month.
        /// </summary>
        public static string MakeTimestampText(DateTime currentDate, DateTime reservationDate)
        {
            if (reservationDate == DateTime.MinValue) return string.Empty;
            if (!currentDate.Date.Equals(reservationDate.Date))
            {
                // InvariantCulture keeps ':' as the separator whatever the device's culture; the
                // parentheses and dots are literal.
                return reservationDate.ToString("(dd.MM.) HH:mm", CultureInfo.InvariantCulture);
            }
            return reservationDate.ToString("HH:mm", CultureInfo.InvariantCulture);
        }

        public static IEnumerable<ReservationModel> FilterReservationsForDay(IEnumerable<ReservationModel> models, DateTime dateTime)
        {
            // A reservation matches every day from its start date to its end date, inclusive. An
            // end of MinValue means no end is set, and the reservation ends on its start day.
            return models.Where(m=>dateTime.Date >= m.StartDate.Date && dateTime.Date <= (m.EndDate == DateTime.MinValue ? m.StartDate : m.EndDate).Date);
        }

        public static string MonthName(DateTime dateTime)
        {
            var month = LocalizationHelper.GetLocalizedDate(dateTime, "MMMM yyyy");
            return month.First().ToString().ToUpper() + month.Substring(1);
        }

        public static string DayAndDate(DateTime dateTime)
        {
            return $"{JsonHelper.DayName(dateTime)} {dateTime.ToString("dd.MM.yyyy")}";
        }

        public void InvalidateCache()
        {
            _cache.Clear();
        }

        public async Task<string> DeleteReservation(ReservationModel model)
        {
            await SessionService.ApiCallTryReloginIfRequiredAsync(()=> _diaryService.DeleteReservation(CurrentUser, model)).ConfigureAwait(false);
            // The whole memory cache is cleared, not just one month, so every month is fetched
            // again on its next ReservationsForMonth call.
            InvalidateCache();
            return string.Empty;
        }

        public DayState GetDayState(DateTime date, List<ReservationModel> reservations, DateTime currentDateTime)
        {
            var selected = SelectedDate;
            var editable = IsEditableFrom(date);
            //Base view not initialized
            if (selected == DateTime.MinValue) return DayState.Empty;
            // The checks run in order, so the selected day wins over the lock and past states;
            // "Today" here means the selected day, not currentDateTime. Example: a reserved,
            // non-editable day before currentDateTime is ReservedPast, since ReservedLock needs a
            // day on or after currentDateTime.
            if (FilterReservationsForDay(reservations, date).Count() > 0)
            {
                if (date.Date == selected.Date) return DayState.ReservedToday;
                if (date.Date >= currentDateTime.Date && !editable) return DayState.ReservedLock;
                if (date.Date < currentDateTime.Date) return DayState.ReservedPast;
                return DayState.Reserved;
            }
            if (date.Date == selected.Date) return DayState.EmptyToday;
            // Without reservations, a locked day is EmptyLock whether it lies in the past or the
            // future.
            if (!editable) return DayState.EmptyLock;
            return DayState.Empty;
        }

        public async Task FetchReservationTimesFromCache(DateTime date)
        {
            var result = await _diaryService.GetReservationTimesFromCache(CurrentUser, date);

            // A missing cached value becomes all zeros, so the time texts read "0h 0min" rather
            // than showing the previous model.
            _reservationTimesModel = result ?? new ReservationTimesModel
            {
                Agreement = 0,
                Available = 0,
                Reserved = 0,
                Used = 0
            };
        }
        
        public async Task FetchReservationTimes(DateTime date)
        {
            // The server result replaces the model as returned, with no zero fallback as in the
            // cached fetch.
            _reservationTimesModel = await SessionService.ApiCallTryReloginIfRequiredAsync(()=> _diaryService.GetReservationTimes(CurrentUser, date));
        }

        public string ReservationAvailableTime()
        {
            return MakeHourAndMinutes(_reservationTimesModel.Available)??string.Empty;
        }
        
        public string ReservationUsedTime()
        {
            return MakeHourAndMinutes(_reservationTimesModel.Used)??string.Empty;
        }

        public string ReservationReservedTime()
        {
            return MakeHourAndMinutes(_reservationTimesModel.Reserved)??string.Empty;
        }
        
        private string MakeHourAndMinutes(int minutes)
        {
            TimeSpan timeSpan = TimeSpan.FromMinutes(Convert.ToDouble(minutes));
            // The cast truncates toward zero and the minute part keeps its sign, so 125 gives "2h
            // 5min" and -90 gives -1 hours and -30 minutes, printed "-1h 30min". For -30 the hours
            // are 0, which prints without a sign, so the branch below adds the "-" to give "-0h
            // 30min".
            var hours = (int)timeSpan.TotalHours;
            var remainingMinutes = timeSpan.Minutes;
            if (hours == 0 && remainingMinutes < 0)
            {
                return $"-{hours}h {Math.Abs(remainingMinutes)}min";
            }
            return $"{hours}h {Math.Abs(remainingMinutes)}min";
        }
        public bool isReservationTimeUnderMinus()
        {
            return _reservationTimesModel.Available < 0;
        }
    }
}
