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

        /// <summary>
        /// Clone clears the set instead of copying the constraints of the layout's children, as the
        /// library's ConstraintSet.Clone does.
        /// </summary>
        public void Clone(ConstraintLayout constraintLayout) => connections.Clear();
        public void Clear(int viewId, int anchor) => connections.Remove((viewId, anchor));
        public void Connect(int startID, int startSide, int endID, int endSide) => Connect(startID, startSide, endID, endSide, 0);
        public void Connect(int startID, int startSide, int endID, int endSide, int margin) => connections[(startID, startSide)] = (endID, endSide, margin);
        /// <summary>
        /// Does nothing here, while the library's ApplyTo sets the kept constraints on the layout's
        /// children and lays them out again.
        /// </summary>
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
        /// <summary>
        /// Nothing in this stub raises Refresh, while the library raises it when the user pulls the
        /// content down.
        /// </summary>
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
        /// <summary>
        /// Does nothing here, unlike AndroidX, which animates the scene root's next layout change
        /// with the given transition.
        /// </summary>
        public static void BeginDelayedTransition(ViewGroup sceneRoot, Transition transition) { }
    }
}

// Preferences: a fragment's view is a vertical list with one row per preference (title and summary;
// a SwitchCompat for a two-state one, whose taps go through the PreferenceChange event).
namespace AndroidX.Preference
{
    using Android.OS;
    using Android.Widget;
    using AndroidX.AppCompat.Widget;

    public class Preference : Java.Lang.Object
    {
        private string title, summary;
        private bool enabled = true;
        private protected TextView titleView;
        private TextView summaryView;

        public Preference(Context context) => Context = context;

        public event EventHandler<PreferenceChangeEventArgs> PreferenceChange;

        public Context Context { get; }
        public string Key { get; set; }
        public string Title { get => title; set { title = value; Bind(); } }
        public string Summary { get => summary; set { summary = value; Bind(); } }
        public bool Enabled { get => enabled; set { enabled = value; Bind(); } }

        public bool CallChangeListener(Java.Lang.Object newValue)
        {
            var args = new PreferenceChangeEventArgs(true, this, newValue);
            PreferenceChange?.Invoke(this, args);
            return args.Handled;
        }

        private protected virtual TextView CreateTitleView() => new TextView(Context);

        internal View CreateView()
        {
            var row = new LinearLayout(Context) { Orientation = Orientation.Vertical };
            row.AddView(titleView = CreateTitleView());
            row.AddView(summaryView = new TextView(Context));
            Bind();
            return row;
        }

        private protected virtual void Bind()
        {
            if (titleView == null)
                return;
            titleView.Text = title;
            titleView.Enabled = enabled;
            summaryView.Text = summary;
            summaryView.Visibility = string.IsNullOrEmpty(summary) ? ViewStates.Gone : ViewStates.Visible;
        }

        public class PreferenceChangeEventArgs : EventArgs
        {
            public PreferenceChangeEventArgs(bool handled, Preference preference, Java.Lang.Object newValue)
            {
                Handled = handled;
                Preference = preference;
                NewValue = newValue;
            }

            public bool Handled { get; set; }
            public Preference Preference { get; }
            public Java.Lang.Object NewValue { get; }
        }
    }

    public abstract class TwoStatePreference : Preference
    {
        private bool @checked;

        protected TwoStatePreference(Context context) : base(context) { }

        public bool Checked { get => @checked; set { @checked = value; Bind(); } }

        private protected override TextView CreateTitleView()
        {
            var toggle = new SwitchCompat(Context);
            // A tap the change listener refuses is turned back.
            toggle.CheckedChange += (sender, e) =>
            {
                if (e.IsChecked == @checked)
                    return;
                if (CallChangeListener(e.IsChecked))
                    Checked = e.IsChecked;
                else
                    toggle.Checked = @checked;
            };
            return toggle;
        }

        private protected override void Bind()
        {
            base.Bind();
            if (titleView is CompoundButton toggle)
                toggle.Checked = @checked;
        }
    }

    public class SwitchPreferenceCompat : TwoStatePreference
    {
        public SwitchPreferenceCompat(Context context) : base(context) { }
    }

    public class PreferenceGroup : Preference
    {
        private readonly List<Preference> preferences = new();

        public PreferenceGroup(Context context) : base(context) { }

        public int PreferenceCount => preferences.Count;

        public Preference GetPreference(int index) => preferences[index];

        public bool AddPreference(Preference preference)
        {
            preferences.Add(preference);
            return true;
        }
    }

    public sealed class PreferenceScreen : PreferenceGroup
    {
        internal PreferenceScreen(Context context) : base(context) { }
    }

    public class PreferenceManager : Java.Lang.Object
    {
        public PreferenceScreen CreatePreferenceScreen(Context context) => new PreferenceScreen(context);
    }

    public abstract class PreferenceFragmentCompat : Fragment.App.Fragment
    {
        public PreferenceManager PreferenceManager { get; } = new PreferenceManager();
        public PreferenceScreen PreferenceScreen { get; set; }

        public abstract void OnCreatePreferences(Bundle? savedInstanceState, string? rootKey);

        public override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The root key is always null here, while the library passes the one stored in the
            // fragment's arguments.
            OnCreatePreferences(savedInstanceState, null);
        }

        public override View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
        {
            // The rows are built once, as plain views in a vertical LinearLayout, so preferences
            // added later are not shown; the library shows the screen in a RecyclerView.
            var list = new LinearLayout(RequireContext()) { Orientation = Orientation.Vertical };
            for (var i = 0; i < (PreferenceScreen?.PreferenceCount ?? 0); i++)
                list.AddView(PreferenceScreen.GetPreference(i).CreateView());
            return list;
        }
    }
}
