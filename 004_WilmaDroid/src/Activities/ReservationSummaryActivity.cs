namespace Wilma.Droid.Activities;

// SKELETON: to be written (step 7).
public class ReservationSummaryActivity : WilmaActivity
{
    internal static Android.Content.Intent NewIntent(WilmaActivity activity, string reservations) => NavigatorHelper.NewIntent(activity, typeof(ReservationSummaryActivity));
}
