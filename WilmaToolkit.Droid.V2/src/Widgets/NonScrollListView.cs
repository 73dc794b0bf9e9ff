/*
 * A list view that sizes itself to the full height of all its rows, so it shows every item at once
 * instead of scrolling inside a parent. During measurement each adapter row is built and measured,
 * and row and divider heights are summed. That sum is passed to the base measure as an exact
 * height and copied into the layout parameters.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace WilmaToolkit.Droid.V2.Widgets
{
    [Register("WilmaToolkit.Droid.Widgets.NonScrollListView")]
    public class NonScrollListView : ListView
    {
        public NonScrollListView(Context context) :base(context)
        {
        }

        public NonScrollListView(Context context, IAttributeSet attrs) : base(context,attrs)
        {
        }

        public NonScrollListView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int totalHeightMeasure=0;
            // Keeps the parent's width size but drops its mode, so a row measured with this spec
            // may report whatever width it needs.
            int widthWithoutPaddings =
            View.MeasureSpec.MakeMeasureSpec(View.MeasureSpec.GetSize(widthMeasureSpec), 
                                             MeasureSpecMode.Unspecified);
            if (Adapter == null)
            {
                base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
                return;
            }
            for(int i = 0; i < Adapter.Count; i++)
            {
                // A fresh view is built for every item on each measure pass, since no recycled
                // view is passed in.
                View v = Adapter.GetView(i, null, this);
                if(v != null)
                {
                    v.Measure(widthWithoutPaddings, 
                              MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                    totalHeightMeasure += v.MeasuredHeight;
                }
            }

            if (Adapter.Count > 1)
            {
                // Dividers sit only between rows; for example, 4 rows with a 2 px divider add 3 ×
                // 2 = 6 px.
                totalHeightMeasure += DividerHeight * (Adapter.Count - 1);
            }

            // Row heights and divider heights are added up; padding is not counted in this total.
            int totalHeightWithDividers = MeasureSpec.MakeMeasureSpec(totalHeightMeasure, MeasureSpecMode.Exactly);
            base.OnMeasure(widthMeasureSpec, totalHeightWithDividers);

            if(LayoutParameters != null)
            {
                // Stores the same total so the parent's layout sees the full content height.
                LayoutParameters.Height = totalHeightMeasure;
            }
        }
    }
}
