namespace Wilma.Droid.Activities;

// SKELETON: to be written (step 7).
public class ReLoginActivity : WilmaActivity
{
    internal static Android.Content.Intent NewIntent(WilmaActivity activity, Wilma.Lib.V2.Models.UserAccountModel account) => NavigatorHelper.NewIntent(activity, typeof(ReLoginActivity));
}
