/*
 * Lets the end of an animation be handled by a delegate; with no delegate set, the end is ignored.
 */
using Android.Animation;

namespace Wilma.Droid.Extensions;

public class CustomAnimatorListenerAdapter : AnimatorListenerAdapter
{
    public Action<Animator> OnAnimationEndImpl { get; set; }

    public override void OnAnimationEnd(Animator animation) => OnAnimationEndImpl?.Invoke(animation);
}
