// Stand-in for Android.Widget of Mono.Android: widgets keep their text, state and adapters and
// raise their events when their state is changed through them; a shown toast leaves its text for
// a host to show.
using System.Collections.Concurrent;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Java.Interop;
using Java.Lang;

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }
    public enum AutoSizeTextType { Uniform = 1 }
    public enum Orientation { Vertical = 1 }

    public interface IAdapter : IJavaObject, IJavaPeerable
    {
        int Count { get; }
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
    }

    public interface IFilterable : IJavaObject, IJavaPeerable
    {
        Filter Filter { get; }
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View? GetView(int position, View? convertView, ViewGroup? parent);
        public virtual bool IsEnabled(int position) => true;
        /// <summary>
        /// Does nothing here, so views that show this adapter are not refreshed, unlike Android,
        /// where it tells the adapter's registered observers that the data changed.
        /// </summary>
        public virtual void NotifyDataSetChanged() { }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public class ArrayAdapter<T> : BaseAdapter
    {
        private readonly List<T> objects;
        private readonly int resource;

        public ArrayAdapter(Context context, int textViewResourceId) : this(context, textViewResourceId, new List<T>()) { }

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            Context = context;
            resource = textViewResourceId;
            this.objects = objects as List<T> ?? objects.ToList();
        }

        public Context Context { get; }
        public override int Count => objects.Count;

        public T GetItem(int position) => objects[position];
        public override long GetItemId(int position) => position;
        public void Add(T @object) => objects.Add(@object);
        public void AddAll(ICollection<T> collection) => objects.AddRange(collection);
        public void Clear() => objects.Clear();
        /// <summary>
        /// The resource is ignored in this stub, unlike Android, which inflates it for each
        /// drop-down row.
        /// </summary>
        public void SetDropDownViewResource(int resource) { }

        public override View GetView(int position, View? convertView, ViewGroup parent)
        {
            // The resource id only becomes the new view's Id, unlike Android, which inflates the
            // layout named by that id; a view passed in is reused only when it is a TextView.
            var view = convertView as TextView ?? new TextView(Context) { Id = resource };
            view.Text = objects[position]?.ToString();
            return view;
        }

        public virtual View GetDropDownView(int position, View? convertView, ViewGroup parent) => GetView(position, convertView, parent);
    }

    public abstract class BaseExpandableListAdapter : Java.Lang.Object
    {
        public abstract int GroupCount { get; }
        public abstract bool HasStableIds { get; }
        public abstract Java.Lang.Object GetGroup(int groupPosition);
        public abstract long GetGroupId(int groupPosition);
        public abstract int GetChildrenCount(int groupPosition);
        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);
        public abstract long GetChildId(int groupPosition, int childPosition);
        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        public abstract bool IsChildSelectable(int groupPosition, int childPosition);
    }

    public abstract class Filter : Java.Lang.Object
    {
        protected abstract FilterResults PerformFiltering(ICharSequence? constraint);
        protected abstract void PublishResults(ICharSequence? constraint, FilterResults? results);

        /// <summary>
        /// Filtering and publishing both run at once on the caller's thread, unlike Android, which
        /// filters on a worker thread and publishes later on the UI thread.
        /// </summary>
        public void InvokeFilter(string constraint)
        {
            var text = constraint == null ? null : new Java.Lang.String(constraint);
            PublishResults(text, PerformFiltering(text));
        }

        public class FilterResults : Java.Lang.Object
        {
            public int Count { get; set; }
            public Java.Lang.Object Values { get; set; }
        }
    }

    public class TextView : View
    {
        private readonly List<ITextWatcher> watchers = new();
        private ICharSequence text;

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get => text?.ToString() ?? string.Empty;
            set => TextFormatted = new Java.Lang.String(value ?? string.Empty);
        }

        public ICharSequence TextFormatted
        {
            get => text;
            set
            {
                var before = text;
                foreach (var watcher in watchers.ToList())
                    watcher.BeforeTextChanged(before, 0, before?.ToString().Length ?? 0, value?.ToString().Length ?? 0);
                text = value;
                foreach (var watcher in watchers.ToList())
                    watcher.OnTextChanged(value, 0, before?.ToString().Length ?? 0, value?.ToString().Length ?? 0);
                // AfterTextChanged is never called on the watchers here, unlike Android, where
                // setting text calls it after OnTextChanged.
                TextChanged?.Invoke(this, new TextChangedEventArgs(value, 0, before?.ToString().Length ?? 0, value?.ToString().Length ?? 0));
            }
        }

        public string Hint { get; set; }
        public Typeface Typeface { get; private set; }
        public GravityFlags Gravity { get; set; }
        public IMovementMethod MovementMethod { get; set; }
        public TextPaint Paint { get; } = new TextPaint();
        public int CompoundDrawablePadding { get; set; }
        private Color textColor;

        public void SetText(string text, BufferType type) => Text = text;
        public void SetText(ICharSequence text, BufferType type) => TextFormatted = text;
        public void SetText(int resid) => Text = Context.GetString(resid);
        public void SetText(string text) => Text = text;
        public void SetText(ICharSequence text) => TextFormatted = text;
        public void SetTextColor(Color color) => textColor = color;
        /// <summary>
        /// Only the list's default color is kept, so per-state colors are lost, unlike Android,
        /// which keeps the whole list.
        /// </summary>
        public void SetTextColor(ColorStateList colors) => textColor = new Color(colors.DefaultColor);
        public ColorStateList TextColors => ColorStateList.ValueOf(textColor);
        /// <summary>
        /// This setter and those below that have empty bodies keep nothing in this stub, unlike
        /// Android, where they change the text's size, line count, appearance, auto-sizing or
        /// drawables.
        /// </summary>
        public void SetTextSize([GeneratedEnum] ComplexUnitType unit, float size) { }
        public void SetTypeface(Typeface tf, [GeneratedEnum] TypefaceStyle style) => Typeface = tf;
        public void SetMaxLines(int maxLines) { }
        public void SetTextAppearance(int resId) { }
        public void SetTextAppearance(Context context, int resId) { }
        public void SetAutoSizeTextTypeWithDefaults([GeneratedEnum] AutoSizeTextType autoSizeTextType) { }
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) { }
        public void AddTextChangedListener(ITextWatcher watcher) => watchers.Add(watcher);
        public void RemoveTextChangedListener(ITextWatcher watcher) => watchers.Remove(watcher);

        public class BufferType : Java.Lang.Object
        {
            public static BufferType Normal { get; } = new BufferType();
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class AutoCompleteTextView : EditText
    {
        // The drop-down of suggestions shows while there is typed text, until it is dismissed.
        public AutoCompleteTextView(Context context) : base(context) => TextChanged += (_, _) => IsPopupShowing = !string.IsNullOrEmpty(Text);
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) => TextChanged += (_, _) => IsPopupShowing = !string.IsNullOrEmpty(Text);

        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;
#pragma warning disable CS0067
        public event EventHandler<AdapterView.ItemSelectedEventArgs> ItemSelected;
#pragma warning restore CS0067

        public IListAdapter Adapter { get; set; }
        public bool IsPopupShowing { get; private set; }
        public int ListSelection { get; set; } = -1;

        /// <summary>
        /// The filter flag is ignored, so a non-empty text still raises TextChanged and marks the
        /// drop-down as showing, unlike Android, where false leaves the drop-down unfiltered.
        /// </summary>
        public void SetText(string text, bool filter) => Text = text;
        public void DismissDropDown() => IsPopupShowing = false;

        // The drop-down's item at ListSelection is chosen, as a tap on it would: the item's text
        // goes into the field and ItemClick is raised.
        public void PerformCompletion()
        {
            if (Adapter == null || ListSelection < 0 || ListSelection >= Adapter.Count)
                return;
            static TextView First(View v) => v as TextView ?? (v is ViewGroup g ? Enumerable.Range(0, g.ChildCount).Select(i => First(g.GetChildAt(i))).FirstOrDefault(t => t != null) : null);
            Text = First(Adapter.GetView(ListSelection, null, null))?.Text;
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, null, ListSelection, ListSelection));
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public abstract class CompoundButton : Button
    {
        private bool @checked;

        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }

        public bool Checked
        {
            get => @checked;
            set
            {
                if (@checked == value)
                    return;
                @checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) => IsChecked = isChecked;

            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context) : base(context) { }
        public ToggleButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        private Drawable drawable;
        private ColorFilter colorFilter;

        /// <summary>
        /// The resource id is ignored and a blank Drawable is kept, unlike Android, which loads the
        /// image named by the id.
        /// </summary>
        public virtual void SetImageResource(int resId) => drawable = new Drawable();
        public virtual void SetImageDrawable(Drawable drawable) => this.drawable = drawable;
        public void SetColorFilter(ColorFilter cf) => colorFilter = cf;
        /// <summary>
        /// The color is dropped and a blank filter is kept, unlike Android, which tints with that
        /// color.
        /// </summary>
        public void SetColorFilter(Color color) => colorFilter = new ColorFilter();
        public void ClearColorFilter() => colorFilter = null;
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Orientation Orientation { get; set; }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int w, int h, float weight) : base(w, h) => Weight = weight;

            public float Weight { get; set; }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
        }
    }

    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context) { }

        public long MaxDate { get; set; }
        public long MinDate { get; set; }
        public int Year { get; private set; }
        public int Month { get; private set; }
        public int DayOfMonth { get; private set; }

        /// <summary>
        /// No clamp to MinDate or MaxDate happens here, unlike Android, which keeps the date inside
        /// that range.
        /// </summary>
        public void UpdateDate(int year, int month, int dayOfMonth) => (Year, Month, DayOfMonth) = (year, month, dayOfMonth);
    }

    public class TimePicker : FrameLayout
    {
        public TimePicker(Context context) : base(context) { }

        public int Hour { get; set; }
        public int Minute { get; set; }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AdapterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public abstract IAdapter RawAdapter { get; }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public bool PerformItemClick(View view, int position, long id)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return ItemClick != null;
        }

        private protected void OnItemSelected(View view, int position, long id) => ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, view, position, id));

        public class ItemClickEventArgs : EventArgs
        {
            /// <summary>
            /// Only the position is kept; the parent, view and id are dropped, unlike the Android
            /// binding, whose event args expose all four.
            /// </summary>
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) => Position = position;

            public int Position { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) => Position = position;

            public int Position { get; }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AdapterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public virtual T Adapter { get; set; }
        public override IAdapter RawAdapter => Adapter;
    }

    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        private IParcelable state;

        protected AbsListView(Context context) : base(context) { }
        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AbsListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        /// <summary>
        /// Gives back only what was last restored, or null before any restore, unlike Android,
        /// which saves the list's scroll position and selection.
        /// </summary>
        public virtual IParcelable OnSaveInstanceState() => state;
        public virtual void OnRestoreInstanceState(IParcelable state) => this.state = state;
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public Drawable Divider { get; set; }
        public int DividerHeight { get; set; }
    }

    // Lists the group rows, each followed by its children while expanded; tapping a group row
    // expands or collapses it.
    public class ExpandableListView : ListView
    {
        private readonly HashSet<int> expanded = new();

        public ExpandableListView(Context context) : base(context) => ItemClick += (_, e) => Toggle(e.Position);
        public ExpandableListView(Context context, IAttributeSet attrs) : base(context, attrs) => ItemClick += (_, e) => Toggle(e.Position);

        public BaseExpandableListAdapter ExpandableListAdapter { get; private set; }
        public void SetAdapter(BaseExpandableListAdapter adapter)
        {
            ExpandableListAdapter = adapter;
            Adapter = new Rows(this);
        }

        private List<(int Group, int Child)> Flat() => Enumerable.Range(0, ExpandableListAdapter.GroupCount)
            .SelectMany(g => Enumerable.Range(-1, expanded.Contains(g) ? ExpandableListAdapter.GetChildrenCount(g) + 1 : 1).Select(c => (g, c))).ToList();

        private void Toggle(int position)
        {
            if (Flat().ElementAtOrDefault(position) is (var g, -1) && !expanded.Remove(g)) expanded.Add(g);
        }

        private class Rows(ExpandableListView list) : BaseAdapter
        {
            public override int Count => list.Flat().Count;
            public override long GetItemId(int position) => position;
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var (g, c) = list.Flat()[position];
                var adapter = list.ExpandableListAdapter;
                return c < 0 ? adapter.GetGroupView(g, list.expanded.Contains(g), null, list) : adapter.GetChildView(g, c, c == adapter.GetChildrenCount(g) - 1, null, list);
            }
        }
    }

    public class Spinner : AdapterView<ISpinnerAdapter>
    {
        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int SelectedItemPosition { get; private set; } = -1;

        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            // ItemSelected is raised at once, and again for the same position, unlike Android,
            // which reports a selection later and only when it changes.
            OnItemSelected(null, position, position);
        }
    }

    public class Toast : Java.Lang.Object
    {
        private readonly Context context;

        public Toast(Context context) => this.context = context;

        public ToastLength Duration { get; set; }
        public View View { get; set; }
        private string text;

        public static Toast MakeText(Context context, string text, [GeneratedEnum] ToastLength duration) => new Toast(context) { Duration = duration, text = text };
        public static Toast MakeText(Context context, int resId, [GeneratedEnum] ToastLength duration) => MakeText(context, context.GetString(resId), duration);
        public static Toast MakeText(Context context, ICharSequence text, [GeneratedEnum] ToastLength duration) => MakeText(context, text?.ToString(), duration);

        // The texts of the toasts shown since a host last took them.
        public static ConcurrentQueue<string> Shown { get; } = new();

        /// <summary>
        /// Gravity and offsets are ignored in this stub, unlike Android, which places the toast by
        /// them.
        /// </summary>
        public void SetGravity([GeneratedEnum] GravityFlags gravity, int xOffset, int yOffset) { }
        public virtual void Show() => Shown.Enqueue(text ?? (View as TextView)?.Text);
    }
}
