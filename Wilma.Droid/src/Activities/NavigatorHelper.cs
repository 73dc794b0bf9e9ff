using Android.Content;
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Activities;

/// <summary>
/// Builds the intents that open the app's screens; the user, when given, travels as the "userid"
/// extra that WilmaActivity reads back.
/// </summary>
public static class NavigatorHelper
{
    public static Intent NewIntent(Context context, Type type) => new Intent(context, type);

    public static Intent NewIntent(Context context, UserModel user, Type type) => NewIntent(context, user?.Id, type);

    public static Intent NewIntent(Context context, string userId, Type type)
    {
        var intent = NewIntent(context, type);
        if (!string.IsNullOrEmpty(userId))
        {
            intent.PutExtra(WilmaActivity.PARAM_USERID, userId);
        }
        return intent;
    }
}
