/*
 * Edits the reservations of one day. Initialize loads that day from the diary service, AddEmptyRow
 * and SetUnsavedModels hold rows not yet sent, and the time setters change the listed models in
 * place. Reservations merges both lists and serves every lookup by Id. Each save, update or server
 * delete lists the day again. Initialize must run first, because the setters and each refresh use
 * the day it stores.
 */
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.ViewModels
{
    public class ReservationEditViewModel : IReservationEditViewModel
    {
        private DateTime _viewDate;
        private readonly IDaycareDiaryService _diaryService;

        public ISessionService SessionService { get; private set; }
        private IList<ReservationModel> _serverReservations = new List<ReservationModel>();
        /// <summary>
        /// Rows that exist only here, with negative Ids; a row leaves this list once it is saved or
        /// updated, or deleted before saving.
        /// </summary>
        private IList<ReservationModel> _unsavedReservations = new List<ReservationModel>();

        public ReservationEditViewModel(IDaycareDiaryService diaryService, ISessionService sessionService) 
        {
            _diaryService = diaryService;
            SessionService = sessionService;
        }

        private UserModel CurrentUser => SessionService.SelectedUserRole;

        /// <summary>
        /// Rebuilt on each read: server rows sorted by start, then unsaved rows in their own order,
        /// with duplicates left out by Union. The models are the stored objects, so a change made
        /// through this list sticks.
        /// </summary>
        public IList<ReservationModel> Reservations
        {
            get
            {
                var sorted = _serverReservations.OrderBy(item => item.StartDate);
                return sorted.Union(_unsavedReservations).ToList();
            }
        }

        public static string PageHeader(DateTime date) => ReservationsViewModel.DayAndDate(date);

        public ReservationModel AddEmptyRow()
        {
            // The negative Id marks the row as unsaved, which DeleteReservation relies on. The Id
            // is below every listed Id, so with 2 rows listed the new row gets Id -3 or lower.
            var lowestId = Reservations.Select(item => item.Id).DefaultIfEmpty(0).Min();
            // Example: Ids 5, 7 and -4 give lowestId -4 and Count 3, so emptyId is max(3, 4) + 1 =
            // 5 and the row gets Id -5. With no rows, DefaultIfEmpty yields Id -1.
            var emptyId = Math.Max(Reservations.Count, -lowestId) + 1;
            // MinValue dates mean unset; the time setters then take the day from _viewDate.
            var newModel = new ReservationModel
            {
                Id = -emptyId,
                StartDate = DateTime.MinValue,
                EndDate = DateTime.MinValue,
            };
            _unsavedReservations.Add(newModel);
            return newModel;
        }

        public async Task Initialize(DateTime viewDate)
        {
            _viewDate = viewDate;
            var serverResults = await SessionService.ApiCallTryReloginIfRequiredAsync(()=> _diaryService.ListReservations(CurrentUser, viewDate, viewDate)).ConfigureAwait(false);
            var serverModels = serverResults.ToList();

            _serverReservations = serverModels;
        }

        public void SetStartTime(int reservationId, int startHour, int startMinute)
        {
            var reservation = Reservations.FirstOrDefault(item => item.Id.Equals(reservationId));
            if (reservation != null) 
            {
                // A start that is already set keeps its day, and only its clock time changes; an
                // Id not in Reservations changes nothing.
                var day = reservation.StartDate.Equals(DateTime.MinValue) ? _viewDate : reservation.StartDate;
                reservation.StartDate = day.Date.AddHours(startHour).AddMinutes(startMinute);
            }
        }

        public void SetEndTime(int reservationId, int endHour, int endMinute)
        {
            var reservation = Reservations.FirstOrDefault(item => item.Id.Equals(reservationId));
            if (reservation != null)
            {
                // FixEndDate sees the old end date, since EndDate is overwritten only afterwards.
                // Example: start 22:00 on the view day, no end yet, end set to 06:00: that is not
                // after 22:00, so the end becomes 06:00 the next day.
                var day = FixEndDate(reservation, _viewDate, endHour, endMinute).Date;
                reservation.EndDate = day.AddHours(endHour).AddMinutes(endMinute);
            }
        }

        /// <summary>
        /// From server, end date is minimum which means that on the same day as the  start date, entry is from start time until end of day.
        /// no modification are allowed for past date but there could be item with no end date that got auto saved to current date at the end of the day 
        /// (even if not user saved or changed to any other day).
        /// </summary>
        public static DateTime FixEndDate(ReservationModel model, DateTime baseDate, int endHour, int endMinute)
        {
            // An end time at or before the start time is taken to pass midnight; otherwise the end
            // is kept on the start day or moved back toward it.
            if (EndTimeIsBeforeStartTime(model, endHour, endMinute))
            {
                return CalculateEndDateWithOneDayDifference(model, baseDate).Date;
            }
            return CalculateEndDateWithZeroDayDifference(model, baseDate).Date;
        }
        
        private static DateTime CalculateEndDateWithZeroDayDifference(ReservationModel model, DateTime baseDate)
        {
            var end = model.EndDate.Date.Equals(DateTime.MinValue) ? baseDate : model.EndDate;
            //Normal process where dates are same, nothing to see here
            if (baseDate.Date.Equals(end.Date)) return end.Date;
            // An end a day or more past the start moves back one day, undoing an earlier midnight
            // crossing. Example: start 22:00, end 06:00 the next day, new end 23:00: the end is
            // not on baseDate and the day before it is the start day, so it returns to the start
            // day.
            if (end.Date.AddDays(-1) >= model.StartDate.Date)
            {
                return end.AddDays(-1).Date;
            }
            return end.Date;
        }
        private static DateTime CalculateEndDateWithOneDayDifference(ReservationModel model, DateTime baseDate)
        {
            var end = model.EndDate.Date.Equals(DateTime.MinValue) ? baseDate : model.EndDate;
            
            // An end already a day or more after the start is kept; otherwise it moves one day
            // forward.
            if (end.Date.AddDays(-1) >= model.StartDate.Date)
            {
                return end;
            }
            return end.AddDays(1);
        }
        
        public static bool EndTimeIsBeforeStartTime(ReservationModel model, int endHour, int endMinute)
        {
            // Only hour and minute are compared, so an end equal to the start, such as 08:00 to
            // 08:00, also counts as crossing midnight.
            return MakeTimeOnly(endHour, endMinute) <= MakeTimeOnly(model.StartDate.Hour, model.StartDate.Minute);
        }

        private static DateTime MakeTimeOnly(int hour, int minute)
        {
            return new DateTime().AddHours(hour).AddMinutes(minute);
        }

        public async Task<string> SaveReservation(ReservationModel model)
        {
            // The row leaves the unsaved list only after the save call returns without throwing;
            // the returned string is always empty.
            await SessionService.ApiCallTryReloginIfRequiredAsync(()=> _diaryService.SaveReservation(CurrentUser, model)).ConfigureAwait(false);
            _unsavedReservations.Remove(model);

            //Update from server, because of possible mid-day split
            var serverResults = await SessionService.ApiCallTryReloginIfRequiredAsync(()=> _diaryService.ListReservations(CurrentUser, _viewDate, _viewDate)).ConfigureAwait(false);
            _serverReservations = serverResults.ToList();
            return string.Empty;
        }

        public async Task<string> SaveReservation(int reservationId)
        {
            var reservation = Reservations.FirstOrDefault(model => model.Id.Equals(reservationId));
            return await SaveReservation(reservation).ConfigureAwait(false);
        }

        public async Task<string> DeleteReservation(ReservationModel model)
        {
            //New unsaved item, just remove from list
            if (model.Id < 0)
            {
                _unsavedReservations.Remove(model);
            }
            else
            {
                await SessionService.ApiCallTryReloginIfRequiredAsync(()=> _diaryService.DeleteReservation(CurrentUser, model)).ConfigureAwait(false);

                //Update from server, because of possible mid-day split
                var serverResults = await SessionService.ApiCallTryReloginIfRequiredAsync(()=> _diaryService.ListReservations(CurrentUser, _viewDate, _viewDate)).ConfigureAwait(false);
                _serverReservations = serverResults.ToList();
            }
            return string.Empty;
        }

        public async Task<string> DeleteReservation(int modelId)
        {
            var reservation = Reservations.FirstOrDefault(item => item.Id.Equals(modelId));
            return await DeleteReservation(reservation).ConfigureAwait(false);
        }

        public async Task<string> UpdateReservation(ReservationModel model)
        {
            // Same flow as SaveReservation, through the service's update call.
            await SessionService.ApiCallTryReloginIfRequiredAsync(()=> _diaryService.UpdateReservation(CurrentUser, model)).ConfigureAwait(false);
            _unsavedReservations.Remove(model);

            //Update from server, because of possible mid-day split
            var serverResults = await SessionService.ApiCallTryReloginIfRequiredAsync(()=> _diaryService.ListReservations(CurrentUser, _viewDate, _viewDate)).ConfigureAwait(false);
            _serverReservations = serverResults.ToList();
            return string.Empty;
        }

        public async Task<string> UpdateReservation(int modelId)
        {
            var reservation = Reservations.FirstOrDefault(item => item.Id.Equals(modelId));
            return await UpdateReservation(reservation).ConfigureAwait(false);
        }

        public void SetUnsavedModels(List<ReservationModel> unsavedModels)
        {
            // Keeps the caller's list itself, not a copy, so AddEmptyRow and saves change that
            // list too.
            _unsavedReservations = unsavedModels;
        }
    }
}
