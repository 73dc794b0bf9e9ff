/*
 * Callback contract taking a ReservationModel for start, end and delete clicks, and a save-failure
 * check.
 */
using Wilma.Lib.V2.Models.EarlyEdu;

namespace Wilma.Droid.Activities;

public interface IReservationdEditorListener
{
    void StartTimeClicked(ReservationModel model);
    void EndTimeClicked(ReservationModel model);
    bool SaveHasFailed(ReservationModel item);
    void DeleteClicked(ReservationModel presenceId);
}
