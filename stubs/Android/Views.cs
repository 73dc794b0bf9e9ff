// Stand-in for Android.Views of Mono.Android: views keep their properties; measuring only does
// the arithmetic of the measure specs, nothing is drawn.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum MeasureSpecMode { AtMost = -2147483648, Exactly = 1073741824, Unspecified = 0 }

    public class View : Java.Lang.Object
    {
        public View(Context context) => Context = context;
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }

        public Context Context { get; }
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
        public int MeasuredHeight { get; private set; }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) => MeasuredHeight = MeasureSpec.GetSize(heightMeasureSpec);

        public class MeasureSpec : Java.Lang.Object
        {
            private const int ModeMask = 3 << 30;

            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;
            public static int MakeMeasureSpec(int size, [GeneratedEnum] MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public class LayoutParams : Java.Lang.Object
        {
            public int Height { get; set; }
        }
    }
}
