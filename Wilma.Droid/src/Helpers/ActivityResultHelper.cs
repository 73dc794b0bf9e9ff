/*
 * Adapts the AndroidX activity-result callback interface to a C# delegate given at construction,
 * so results can be handled with plain C# methods.
 */
using Android.App;
using AndroidX.Activity.Result;
using AndroidX.Activity.Result.Contract;
using Java.Lang;

namespace Wilma.Droid.Helpers
{
    public class ActivityResultHelper : Java.Lang.Object, IActivityResultCallback
    {
        public delegate void ActivityResultCallback(object sender, ActivityResult activityResult);

        private ActivityResultCallback ResultCallback;

        public ActivityResultHelper(ActivityResultCallback resultCallback)
        {
            ResultCallback = resultCallback;
        }

        public void OnActivityResult(Java.Lang.Object p0)
        {
            // Results that are not an ActivityResult are dropped, and so are all results when no
            // delegate was given.
            if(p0 is ActivityResult activityResult)
            {
                ResultCallback?.Invoke(this, activityResult);
            }
        }
    }
}
