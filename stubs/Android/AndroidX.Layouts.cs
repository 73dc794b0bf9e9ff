// Stand-in for the AndroidX layout libraries (ConstraintLayout, CoordinatorLayout, DrawerLayout,
// CardView, SwipeRefreshLayout, Transition, Preference): plain view groups that keep their
// settings; a constraint set keeps its connections; transitions end at once.
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace AndroidX.ConstraintLayout.Widget
{
    public class ConstraintLayout : ViewGroup
    {
        public ConstraintLayout(Context context) : base(context) { }
        public ConstraintLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Group : View
    {
        public Group(Context context) : base(context) { }
        public Group(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ConstraintSet : Java.Lang.Object
    {
        public const int ParentId = 0;
        public const int Top = 3;
        public const int Bottom = 4;

        private readonly Dictionary<(int View, int Side), (int Target, int TargetSide, int Margin)> connections = new();

        public void Clone(ConstraintLayout constraintLayout) => connections.Clear();
        public void Clear(int viewId, int anchor) => connections.Remove((viewId, anchor));
        public void Connect(int startID, int startSide, int endID, int endSide) => Connect(startID, startSide, endID, endSide, 0);
        public void Connect(int startID, int startSide, int endID, int endSide, int margin) => connections[(startID, startSide)] = (endID, endSide, margin);
        public void ApplyTo(ConstraintLayout constraintLayout) { }
    }
}

namespace AndroidX.CoordinatorLayout.Widget
{
    public class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context) : base(context) { }
        public CoordinatorLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace AndroidX.DrawerLayout.Widget
{
    public class DrawerLayout : ViewGroup
    {
        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace AndroidX.CardView.Widget
{
    public class CardView : Android.Widget.FrameLayout
    {
        public CardView(Context context) : base(context) { }
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public float Radius { get; set; }

        public void SetCardBackgroundColor(int color) => Background = new Android.Graphics.Drawables.ColorDrawable(new Color(color));
    }
}

namespace AndroidX.SwipeRefreshLayout.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context) { }
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

#pragma warning disable CS0067
        public event EventHandler Refresh;
#pragma warning restore CS0067

        public bool Refreshing { get; set; }
    }
}

namespace AndroidX.Transitions
{
    public abstract class Transition : Java.Lang.Object
    {
    }

    public class ChangeBounds : Transition
    {
    }

    public class TransitionManager : Java.Lang.Object
    {
        public static void BeginDelayedTransition(ViewGroup sceneRoot, Transition transition) { }
    }
}

namespace AndroidX.Preference
{
    public abstract class PreferenceFragmentCompat : Fragment.App.Fragment
    {
    }
}
