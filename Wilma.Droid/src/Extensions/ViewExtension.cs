/*
 * Fade helpers for views. FadeOutAndGone animates alpha to 0 and sets the view to Gone when the
 * animation ends. FadeIn first makes a hidden view visible at alpha 0, then animates alpha to 1.
 */
using System;
using Android.Animation;
using Android.Views;

namespace Wilma.Droid.Extensions
{
    public static class ViewExtensions
    {
        public static void FadeOutAndGone(this View view, long duration = 500)
        {
            // Any running animation is cancelled first, so a new fade does not compete with one
            // already in progress.
            view.Animate()?.Cancel();

            view.Animate()?
                .Alpha(0f)
                .SetDuration(duration)
                .SetListener(new AnimatorListenerAdapterImpl(() =>
                {
                    view.Visibility = ViewStates.Gone;
                }));
        }

        public static void FadeIn(this View view, long duration = 500)
        {
            if (view.Visibility != ViewStates.Visible)
            {
                // Alpha is reset only when the view was not visible, so a visible view fades in
                // from its current alpha.
                view.Alpha = 0f;
                view.Visibility = ViewStates.Visible;
            }

            view.Animate()?.Cancel();

            // Clearing the listener removes one left by an earlier fade-out, so the end of this
            // fade-in does not set the view to Gone.
            view.Animate()?
                .Alpha(1f)
                .SetDuration(duration)
                .SetListener(null);
        }
    }

    /// <summary>
    /// Runs the given action when an animation ends.
    /// </summary>
    internal class AnimatorListenerAdapterImpl : AnimatorListenerAdapter
    {
        private readonly Action _onEnd;

        public AnimatorListenerAdapterImpl(Action onEnd)
        {
            _onEnd = onEnd;
        }

        public override void OnAnimationEnd(Animator animation)
        {
            _onEnd?.Invoke();
        }
    }
}
