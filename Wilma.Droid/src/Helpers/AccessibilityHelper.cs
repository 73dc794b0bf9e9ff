/*
 * Reports whether a screen reader that uses touch exploration, such as TalkBack, is currently
 * running.
 */
using Android.Content;
using Android.Views.Accessibility;

namespace Wilma.Droid.Helpers
{
    public static class AccessibilityHelper
    {
        public static bool IsTalkBackEnabled(Context context)
        {
            AccessibilityManager? accessibilityManager = (AccessibilityManager)context.GetSystemService(Context.AccessibilityService);
            // Both flags must be on; a missing manager gives false.
            return accessibilityManager?.IsEnabled == true && accessibilityManager.IsTouchExplorationEnabled;
        }
    }
}
