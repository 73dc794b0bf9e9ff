// Stand-in for the Material Components library (Google.Android.Material.*): tabs, buttons and
// text fields that keep their state; a tab mediator makes one tab a page and selecting a tab
// raises TabSelected; snackbars and bottom sheets are never shown.
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Google.Android.Material.Tabs
{
    /// <summary>
    /// Keeps Material widget state in memory so screens can be built and driven off device:
    /// TabLayout holds its tabs in order, and TabLayoutMediator.Attach, which needs the pager's
    /// adapter set first, rebuilds them from the adapter's item count through the configuration
    /// strategy and sets the pager's current item to each selected tab's position.
    /// </summary>
    public class TabLayout : global::Android.Widget.FrameLayout
    {
        public const int GravityFill = 0;
        public const int ModeScrollable = 0;
        public const int ModeFixed = 1;

        private readonly List<Tab> tabs = new();

        public TabLayout(Context context) : base(context) { }
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<TabSelectedEventArgs> TabSelected;

        public int TabGravity { get; set; }
        public int TabMode { get; set; }

        public int TabCount => tabs.Count;

        public Tab NewTab() => new Tab(this);
        public Tab GetTabAt(int index) => tabs.ElementAtOrDefault(index);

        /// <summary>
        /// Unlike Material's addTab, the first tab added is not selected and raises no TabSelected.
        /// </summary>
        public void AddTab(Tab tab)
        {
            tab.Position = tabs.Count;
            tabs.Add(tab);
        }

        internal void Select(Tab tab) => TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));

        internal void RemoveAllTabs() => tabs.Clear();

        public class Tab : Java.Lang.Object
        {
            private readonly TabLayout parent;

            internal Tab(TabLayout parent) => this.parent = parent;

            private string text;

            public int Position { get; internal set; }
            public string Text => text;

            public Tab SetText(string text)
            {
                this.text = text;
                return this;
            }
            public Tab SetText(Java.Lang.ICharSequence text) => SetText(text?.ToString());

            /// <summary>
            /// Raises TabSelected on every call, also for the tab already chosen, where Material
            /// reports a reselection instead.
            /// </summary>
            public void Select() => parent.Select(this);
        }

        public class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab) => Tab = tab;

            public Tab Tab { get; }
        }
    }

    public class TabLayoutMediator : Java.Lang.Object
    {
        private readonly TabLayout tabLayout;
        private readonly AndroidX.ViewPager2.Widget.ViewPager2 viewPager;
        private readonly ITabConfigurationStrategy tabConfigurationStrategy;

        public TabLayoutMediator(TabLayout tabLayout, AndroidX.ViewPager2.Widget.ViewPager2 viewPager, ITabConfigurationStrategy tabConfigurationStrategy)
        {
            this.tabLayout = tabLayout;
            this.viewPager = viewPager;
            this.tabConfigurationStrategy = tabConfigurationStrategy;
        }

        /// <summary>
        /// Material's attach throws when the pager has no adapter or the mediator is already
        /// attached; here a null adapter yields no tabs, a second call adds another handler, and
        /// swiping pages never selects a tab.
        /// </summary>
        public void Attach()
        {
            tabLayout.RemoveAllTabs();
            for (var i = 0; i < (viewPager.Adapter?.ItemCount ?? 0); i++)
            {
                var tab = tabLayout.NewTab();
                tabConfigurationStrategy.OnConfigureTab(tab, i);
                tabLayout.AddTab(tab);
            }
            tabLayout.TabSelected += (sender, e) => viewPager.CurrentItem = e.Tab.Position;
        }

        public interface ITabConfigurationStrategy : IJavaObject, IJavaPeerable
        {
            void OnConfigureTab(TabLayout.Tab tab, int position);
        }
    }
}

namespace Google.Android.Material.Button
{
    public class MaterialButton : global::Android.Widget.Button
    {
        public MaterialButton(Context context) : base(context) { }
        public MaterialButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Google.Android.Material.TextView
{
    public class MaterialTextView : global::Android.Widget.TextView
    {
        public MaterialTextView(Context context) : base(context) { }
        public MaterialTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Google.Android.Material.AppBar
{
    public class MaterialToolbar : AndroidX.AppCompat.Widget.Toolbar
    {
        public MaterialToolbar(Context context) : base(context) { }
        public MaterialToolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Google.Android.Material.TextField
{
    public class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context context) : base(context) { }
        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Drawable StartIconDrawable { get; set; }
    }

    public class TextInputEditText : EditText
    {
        public TextInputEditText(Context context) : base(context) { }
        public TextInputEditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Google.Android.Material.Chip
{
    public class Chip : CheckBox
    {
        public Chip(Context context) : base(context) { }
        public Chip(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ChipGroup : ViewGroup
    {
        public ChipGroup(Context context) : base(context) { }
        public ChipGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Google.Android.Material.FloatingActionButton
{
    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public void Show() => Visibility = ViewStates.Visible;
        public void Hide() => Visibility = ViewStates.Gone;
    }
}

namespace Google.Android.Material.Snackbar
{
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthShort = -1;
        public const int LengthLong = 0;

        private Snackbar(View view, string text)
        {
            View = new global::Android.Widget.FrameLayout(view.Context);
            View.AddView(new global::Android.Widget.TextView(view.Context) { Text = text });
        }

        public ViewGroup View { get; }

        public static Snackbar Make(View view, string text, int duration) => new Snackbar(view, text);

        public void Show() { }
    }
}

namespace Google.Android.Material.Dialog
{
    public class MaterialAlertDialogBuilder : AndroidX.AppCompat.App.AlertDialog.Builder
    {
        public MaterialAlertDialogBuilder(Context context) : base(context) { }
    }
}

namespace Google.Android.Material.BottomSheet
{
    public class BottomSheetDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
    }
}

namespace Google.Android.Flexbox
{
    public class FlexboxLayout : ViewGroup
    {
        public FlexboxLayout(Context context) : base(context) { }
        public FlexboxLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int AlignItems { get; set; }
        public int FlexWrap { get; set; }
        public int JustifyContent { get; set; }
    }

    public class AlignItems
    {
        public const int FlexStart = 0;
        public const int Center = 2;
    }

    public class FlexWrap
    {
        public const int Wrap = 1;
    }

    public class JustifyContent
    {
        public const int SpaceBetween = 3;
        public const int SpaceEvenly = 5;
    }
}
