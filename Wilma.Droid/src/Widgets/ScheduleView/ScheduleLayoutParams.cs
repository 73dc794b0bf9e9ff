/*
 * A RelativeLayout.LayoutParams subclass taking width and height, the type ScheduleView's creation
 * methods expect.
 */
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Wilma.Droid.Widgets.ScheduleView
{
    public class ScheduleLayoutParams : RelativeLayout.LayoutParams
    {
        public ScheduleLayoutParams(int w, int h) : base(w, h) { }
    }
}
