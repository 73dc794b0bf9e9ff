/*
 * Accessibility delegate that keeps the platform's default node info for a view and then reports
 * that view to accessibility services as clickable.
 */
using Android.App;
using Android.Views;
using Android.Runtime;

namespace Wilma.Droid.Adapters
{
	class ListItemAccessibilityDelegate : Android.Views.View.AccessibilityDelegate
	{
		public override void OnInitializeAccessibilityNodeInfo(View host, Android.Views.Accessibility.AccessibilityNodeInfo info)
		{
			base.OnInitializeAccessibilityNodeInfo(host, info);
			info.Clickable = true;
		}
	}
}
