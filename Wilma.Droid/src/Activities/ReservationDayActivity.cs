/*
 * Declares an activity bound to a reservation-day view model whose OnCreate only calls the base,
 * plus a NewIntent helper that builds a plain Intent for it.
 */
using Android.App;
using Android.Content;
using Android.OS;

using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Helpers;

namespace Wilma.Droid.Activities
{
    [Activity(Label = " ")]
    public class ReservationDayActivity : WilmaActivity<IReservationDayViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        internal static Intent NewIntent(WilmaActivity activity)
        {
            return new Intent(activity, typeof(ReservationDayActivity));
        }
    }
}
