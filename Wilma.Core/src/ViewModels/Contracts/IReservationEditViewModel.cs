/*
 * Edits reservations for one view date given to Initialize, exposed as Reservations. AddEmptyRow
 * returns a new model, and the time setters address rows by reservation id. Save, delete and
 * update each come as a model overload and an id overload, and each returns a nullable string.
 */
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Models.EarlyEdu;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface IReservationEditViewModel
    {
        ISessionService SessionService { get; }
        IList<ReservationModel> Reservations { get; }
        Task Initialize(DateTime viewDate);
        ReservationModel AddEmptyRow();
        void SetStartTime(int reservationId, int startHour, int startMinute);
        void SetEndTime(int reservationId, int endHour, int endMinute);
        Task<string?> SaveReservation(ReservationModel model);
        Task<string?> SaveReservation(int reservationId);
        void SetUnsavedModels(List<ReservationModel>? unsavedModels);
        Task<string?> DeleteReservation(ReservationModel model);
        Task<string?> DeleteReservation(int modelId);
        Task<string?> UpdateReservation(ReservationModel model);
        Task<string?> UpdateReservation(int modelId);
    }
}
