/*
 * Builds the view for one schedule entry by inflating the SchedulElement layout into this
 * LinearLayout. It shows the entry's group caption and, when the entry has a colour, a bar in that
 * colour.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Wilma.Lib.V2.Models;
using Color = Android.Graphics.Color;

namespace Wilma.Droid.Widgets.ScheduleView
{
    public class ScheduleEventView : LinearLayout, IScheduleEventView
    {
        private ScheduleModel mEventObject;
        private Android.Views.ViewGroup mContainer;
        private Context mContext;
        private TextView mCaption;
        private Android.Views.View _bar;

        public ScheduleEventView(Context context, Android.Views.ViewGroup container, ScheduleModel scheduleEvent) : base(context)
        {
            mEventObject = scheduleEvent;
            mContainer = container;
            mContext = context;
            // Passing this as the root attaches the inflated children to this view, so the
            // FindViewById calls below find them.
            Inflate(mContext, Resource.Layout.SchedulElement, this);

            _bar = FindViewById<Android.Views.View>(Resource.Id.placeholder);
            mCaption = FindViewById<TextView>(Resource.Id.caption);

            if (_bar != null)
            {
                if (!string.IsNullOrEmpty(scheduleEvent.Color))
                {
                    // With no colour the bar becomes Invisible rather than Gone, so it keeps its
                    // space and captions stay aligned.
                    _bar.Visibility = Android.Views.ViewStates.Visible;
                    // The string must be in a form Color.ParseColor accepts, such as #RRGGBB or
                    // #AARRGGBB; otherwise ParseColor throws.
                    Color color = Android.Graphics.Color.ParseColor(scheduleEvent.Color);
                    _bar.SetBackgroundColor(color);
                    
                }
                else
                    _bar.Visibility = Android.Views.ViewStates.Invisible;
            }
            // A null Group gives null text, which shows an empty caption.
            mCaption.Text = scheduleEvent.Group?.Caption;
        }

        private Color getBorderColor(Color color)
        {
            var offset = 0;
            var a = color.A;
            var r = color.R - offset;
            var g = color.G - offset;
            var b = color.B - offset;

            if (a < 0) a = 0;
            if (r < 0) r = 0;
            if (g < 0) g = 0;
            if (b < 0) b = 0;

            return Android.Graphics.Color.Argb(a, r, g, b);
        }
    }
}
