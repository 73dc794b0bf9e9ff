// Stand-in for Android.Views (and Android.Views.Animations, .Accessibility, .InputMethods) of
// Mono.Android: views keep their properties and children, events can be raised, posted actions
// run at once; measuring only does the arithmetic of the measure specs, nothing is drawn. The
// layout inflater builds the view tree a layout resource declares (element -> the view class of
// that simple name in the stand-in or a registered app assembly), the menu inflater adds a menu
// resource's items to a MenuBuilder.
using Android.Animation;
using Action = System.Action;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views.Accessibility;
using Android.Views.Animations;
using Java.Interop;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Views
{
    public enum MeasureSpecMode { Exactly = 1073741824, Unspecified = 0 }
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum ImportantForAccessibility { Yes = 1, No = 2 }
    public enum AccessibilityLiveRegion { Polite = 1, Assertive = 2 }
    public enum SoftInput { AdjustPan = 32 }
    public enum WindowFeatures { NoTitle = 1 }

    [Flags]
    public enum GravityFlags { CenterVertical = 16, Bottom = 80, CenterHorizontal = 1, Start = 8388611, End = 8388613 }

    public interface IViewParent : IJavaObject, IJavaPeerable
    {
    }

    public class View : Java.Lang.Object
    {
        private readonly List<View> children = new();
        private IOnClickListener clickListener;
        private IOnLongClickListener longClickListener;

        public View(Context context) => Context = context;
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        public static View Inflate(Context context, int resource, ViewGroup? root) => LayoutInflater.From(context).Inflate(resource, root);

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;

        public Context Context { get; }
        public virtual int Id { get; set; }
        public virtual Java.Lang.Object Tag { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public virtual bool Clickable { get; set; }
        public virtual bool Focusable { get; set; }
        public virtual bool FocusableInTouchMode { get; set; }
        public virtual string ContentDescription { get; set; }
        public virtual ImportantForAccessibility ImportantForAccessibility { get; set; }
        public virtual AccessibilityLiveRegion AccessibilityLiveRegion { get; set; }
        public virtual bool AccessibilityHeading { get; set; }
        public virtual float Alpha { get; set; } = 1;
        public virtual float ScaleX { get; set; } = 1;
        public virtual float ScaleY { get; set; } = 1;
        public virtual float TranslationX { get; set; }
        public virtual float TranslationY { get; set; }
        public virtual float Rotation { get; set; }
        public virtual float Elevation { get; set; }
        public virtual Drawable Background { get; set; }
        public virtual ColorStateList BackgroundTintList { get; set; }
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
        public virtual int Width { get; set; }
        public virtual int Height { get; set; }
        public virtual int Left { get; set; }
        public virtual int Top { get; set; }
        public virtual int Right { get; set; }
        public virtual int Bottom { get; set; }
        public int MeasuredHeight { get; private set; }
        public IViewParent Parent { get; internal set; }
        public IBinder WindowToken { get; set; }
        public View RootView => Parent is View parent ? parent.RootView : this;
        private ViewTreeObserver viewTreeObserver;
        public ViewTreeObserver ViewTreeObserver => viewTreeObserver ??= new ViewTreeObserver(this);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public View FindViewById(int id)
        {
            if (Id == id)
                return this;
            foreach (var child in children)
            {
                var found = child.FindViewById(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        public void SetOnClickListener(IOnClickListener l) => clickListener = l;
        public void SetOnLongClickListener(IOnLongClickListener l) => longClickListener = l;

        /// <summary>
        /// Both the listener and the Click handlers run, and either one makes the result true; in
        /// Mono.Android, subscribing to Click sets the view's single click listener, so each
        /// replaces the other.
        /// </summary>
        public virtual bool PerformClick()
        {
            clickListener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            return clickListener != null || Click != null;
        }

        public bool Post(Action action)
        {
            action();
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            action();
            return true;
        }

        public virtual bool PerformLongClick()
        {
            LongClick?.Invoke(this, new LongClickEventArgs(true));
            return (longClickListener?.OnLongClick(this) ?? false) || LongClick != null;
        }

        public virtual void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);
        public virtual void SetBackgroundResource(int resid) { }
        public virtual void SetPadding(int left, int top, int right, int bottom) { }
        public virtual void SetAccessibilityDelegate(AccessibilityDelegate @delegate) { }
        public virtual void SendAccessibilityEvent([GeneratedEnum] EventTypes eventType) { }
        public void StartAnimation(Animations.Animation animation) { }
        public void ClearAnimation() { }
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);
        public virtual void Invalidate() { }
        public virtual void RequestLayout() { }
        public virtual bool RequestFocus() => Focusable;
        public virtual void ClearFocus() { }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        /// <summary>
        /// Only the height is recorded, as the spec's size whatever its mode; Android's default
        /// OnMeasure sets both sizes and, for an unspecified spec, uses the suggested minimum.
        /// </summary>
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) => MeasuredHeight = MeasureSpec.GetSize(heightMeasureSpec);

        internal void AddChild(View child, int index)
        {
            children.Insert(index < 0 ? children.Count : index, child);
            child.Parent = this as IViewParent;
        }

        internal void RemoveChild(View child)
        {
            children.Remove(child);
            child.Parent = null;
        }

        internal IList<View> Children => children;

        public class MeasureSpec : Java.Lang.Object
        {
            private const int ModeMask = 3 << 30;

            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;
            public static int MakeMeasureSpec(int size, [GeneratedEnum] MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { }
        }

        public interface IOnClickListener : IJavaObject, IJavaPeerable
        {
            void OnClick(View v);
        }

        public interface IOnLongClickListener : IJavaObject, IJavaPeerable
        {
            bool OnLongClick(View v);
        }

        public interface IOnFocusChangeListener : IJavaObject, IJavaPeerable
        {
            void OnFocusChange(View v, bool hasFocus);
        }

        public class AccessibilityDelegate : Java.Lang.Object
        {
            public virtual void OnInitializeAccessibilityNodeInfo(View? host, AccessibilityNodeInfo? info) { }
        }
    }

    public class ViewGroup : View, IViewParent
    {
        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public int ChildCount => Children.Count;

        public View GetChildAt(int index) => index >= 0 && index < Children.Count ? Children[index] : null;
        public virtual void AddView(View child) => AddChild(child, -1);
        public virtual void AddView(View child, LayoutParams @params) { child.LayoutParameters = @params; AddChild(child, -1); }
        public virtual void RemoveView(View view) => RemoveChild(view);

        public virtual void RemoveAllViews()
        {
            foreach (var child in Children.ToList())
                RemoveChild(child);
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int MarginStart { get; set; }
        }
    }

    public class ViewPropertyAnimator : Java.Lang.Object
    {
        private readonly View view;

        internal ViewPropertyAnimator(View view) => this.view = view;

        public ViewPropertyAnimator Alpha(float value)
        {
            view.Alpha = value;
            return this;
        }

        public ViewPropertyAnimator ScaleX(float value)
        {
            view.ScaleX = value;
            return this;
        }

        public ViewPropertyAnimator ScaleY(float value)
        {
            view.ScaleY = value;
            return this;
        }

        public ViewPropertyAnimator SetDuration(long duration) => this;

        /// <summary>
        /// The end callback runs as soon as the listener is set, before Start and even if Cancel
        /// follows, with a null animator; Android reports the start and end of the running
        /// animation.
        /// </summary>
        public ViewPropertyAnimator SetListener(Animator.IAnimatorListener listener)
        {
            listener?.OnAnimationEnd(null);
            return this;
        }

        public void Start() { }
        public void Cancel() { }
    }

    public class ViewTreeObserver : Java.Lang.Object
    {
        private readonly List<IOnGlobalLayoutListener> globalLayoutListeners = new();
        private readonly View view;

        internal ViewTreeObserver(View view) => this.view = view;

        public bool IsAlive => true;

        // As after Android's next layout pass: on the main thread's next turn the view, laid out as
        // wide as the display when it has no width yet, calls the listener.
        public void AddOnGlobalLayoutListener(IOnGlobalLayoutListener listener)
        {
            globalLayoutListeners.Add(listener);
            // With no SynchronizationContext on this thread the listener never runs, and each add
            // fires it at most once; Android calls it after every layout until it is removed.
            SynchronizationContext.Current?.Post(_ =>
            {
                if (view.Width == 0)
                    view.Width = view.Context.Resources.DisplayMetrics.WidthPixels;
                if (globalLayoutListeners.Contains(listener))
                    listener.OnGlobalLayout();
            }, null);
        }
        public void RemoveOnGlobalLayoutListener(IOnGlobalLayoutListener victim) => globalLayoutListeners.Remove(victim);

        public interface IOnGlobalLayoutListener : IJavaObject, IJavaPeerable
        {
            void OnGlobalLayout();
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        internal static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";
        private static readonly Dictionary<string, ConstructorInfo> constructors = new(StringComparer.OrdinalIgnoreCase);
        private readonly Context context;

        protected LayoutInflater(Context context) => this.context = context;

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public virtual View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public virtual View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var layout = Resources.Xml(resource);
            // The children of a merge layout go straight into root, which is returned whatever
            // attachToRoot is; Android throws InflateException unless a root is given and
            // attachToRoot is true.
            if (layout?.Name.LocalName == "merge")
            {
                AddChildren(layout, root);
                return root;
            }
            // A resource with no XML gives an empty ViewGroup whose Id is the resource number,
            // where Android throws Resources.NotFoundException; no layout params come from root,
            // which Android sets from the layout's root element.
            var view = layout == null ? new ViewGroup(context) { Id = resource } : Create(layout);
            if (attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        internal View Create(XElement element)
        {
            var name = element.Name.LocalName;
            // A fragment element becomes an empty ViewGroup and no fragment is created, and an
            // unmatched name becomes a ViewGroup or a View depending on whether it has children;
            // Android inflates the fragment and throws for an unknown class. Constructors get a
            // null attribute set.
            var constructor = name == "fragment" ? null : Constructor(name);
            var view = constructor != null
                ? (View)constructor.Invoke(constructor.GetParameters().Length == 2 ? new object[] { context, null } : new object[] { context })
                : element.HasElements || name == "fragment" ? new ViewGroup(context) : new View(context);
            Apply(view, element);
            if (view is ViewGroup group)
                AddChildren(element, group);
            return view;
        }

        private void AddChildren(XElement element, ViewGroup parent)
        {
            foreach (var child in element.Elements())
            {
                if (child.Name.LocalName != "include")
                {
                    // A child is inflated with its parent's layout params, margins included.
                    int Size(string name) => (string)child.Attribute(Android + name) switch { "match_parent" or "fill_parent" => -1, "wrap_content" => -2, _ => 0 };
                    // A fixed size such as 48dp gives 0 and margins stay 0; Android converts
                    // dimensions to pixels and lets the parent build its own kind of layout
                    // params.
                    parent.AddView(Create(child), new ViewGroup.MarginLayoutParams(Size("layout_width"), Size("layout_height")));
                    continue;
                }
                var layout = Resources.Xml(Resources.Identifier((string)child.Attribute("layout")));
                if (layout?.Name.LocalName == "merge")
                    AddChildren(layout, parent);
                else if (layout != null)
                {
                    var view = Create(layout);
                    // The include tag's attributes are applied over the included root, but its
                    // layout_width and layout_height are not, so no layout params are set.
                    Apply(view, child);
                    parent.AddView(view);
                }
            }
        }

        private void Apply(View view, XElement element)
        {
            string Attribute(string name) => (string)element.Attribute(Android + name);
            // Only these few attributes are read, while Android's view constructors read them all;
            // visibility="gone" gives ViewStates.Gone, and a background is kept only when it names
            // a shape, as a blank GradientDrawable.
            if (Attribute("id") is { } id)
                view.Id = Resources.Identifier(id);
            if (Attribute("visibility") is { } visibility)
                view.Visibility = Enum.Parse<ViewStates>(visibility, true);
            if (Attribute("contentDescription") is { } description)
                view.ContentDescription = Text(context, description);
            if (Attribute("background") is { } background && Resources.Xml(Resources.Identifier(background))?.Name.LocalName == "shape")
                view.Background = new Graphics.Drawables.GradientDrawable();
            if (view is not Android.Widget.TextView textView)
                return;
            if (Attribute("text") is { } text)
                textView.Text = Text(context, text);
            if (Attribute("hint") is { } hint)
                textView.Hint = Text(context, hint);
        }

        internal static string Text(Context context, string value) => value.StartsWith('@') ? context.Resources.GetString(Resources.Identifier(value)) : value;

        // The view class an element names: same simple name (case ignored) in the stand-in or a registered
        // app assembly, the one whose full name the element spells if there are several; (Context, IAttributeSet)
        // constructor first, else (Context).
        private static ConstructorInfo Constructor(string name)
        {
            lock (constructors)
            {
                if (constructors.TryGetValue(name, out var known))
                    return known;
                // Android finds bare names in its own view packages and needs the exact full name
                // otherwise; here any concrete View subclass with that simple name, ignoring case,
                // will do, and a full-name match comes first.
                var simple = name[(name.LastIndexOf('.') + 1)..];
                var found = Resources.Packages.Prepend(typeof(View).Assembly).SelectMany(a => a.GetTypes())
                    .Where(t => !t.IsAbstract && typeof(View).IsAssignableFrom(t) && t.Name.Equals(simple, StringComparison.OrdinalIgnoreCase))
                    .Select(t => (Type: t, Constructor: t.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) }) ?? t.GetConstructor(new[] { typeof(Context) })))
                    .Where(c => c.Constructor != null)
                    .OrderByDescending(c => name.Equals(c.Type.FullName, StringComparison.OrdinalIgnoreCase) || name.EndsWith("." + c.Type.FullName, StringComparison.OrdinalIgnoreCase))
                    .FirstOrDefault().Constructor;
                if (found != null)
                    constructors[name] = found;
                return found;
            }
        }
    }

    public class MenuInflater : Java.Lang.Object
    {
        private readonly Context context;

        public MenuInflater(Context context) => this.context = context;

        public virtual void Inflate(int menuRes, IMenu menu)
        {
            // Items at any depth go into the menu itself, so the items of a submenu become
            // top-level ones in group 0, where Android builds a SubMenu; showAsAction, icon and
            // orderInCategory are not read.
            foreach (var element in Resources.Xml(menuRes)?.Descendants("item") ?? Enumerable.Empty<XElement>())
            {
                string Attribute(string name) => (string)element.Attribute(LayoutInflater.Android + name);
                var item = menu.Add(0, Resources.Identifier(Attribute("id")), menu.Size(), LayoutInflater.Text(context, Attribute("title") ?? string.Empty))
                    .SetVisible(Attribute("visible") != "false")
                    .SetEnabled(Attribute("enabled") != "false");
                if (Attribute("actionViewClass") is { } actionView)
                    item.SetActionView(LayoutInflater.From(context).Create(new XElement(actionView)));
            }
        }
    }

    public interface IMenu : IJavaObject, IJavaPeerable
    {
        IMenuItem Add(int groupId, int itemId, int order, string title);
        void Clear();
        IMenuItem FindItem(int id);
        IMenuItem GetItem(int index);
        int Size();
    }

    public interface IMenuItem : IJavaObject, IJavaPeerable
    {
        int ItemId { get; }
        Java.Lang.ICharSequence TitleFormatted { get; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        View ActionView { get; }
        bool CollapseActionView();
        IMenuItem SetActionView(View view);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetVisible(bool visible);
    }

    // A plain menu for a host to hand to OnCreateOptionsMenu (Android's own is internal too).
    public class MenuBuilder : Java.Lang.Object, IMenu
    {
        private readonly List<IMenuItem> items = new();

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItemImpl(itemId, title);
            items.Add(item);
            return item;
        }

        public void Clear() => items.Clear();
        public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);
        public IMenuItem GetItem(int index) => items[index];
        public int Size() => items.Count;
    }

    public class MenuItemImpl : Java.Lang.Object, IMenuItem
    {
        internal MenuItemImpl(int itemId, string title)
        {
            ItemId = itemId;
            TitleFormatted = new Java.Lang.String(title);
        }

        public int ItemId { get; }
        public Java.Lang.ICharSequence TitleFormatted { get; }
        public bool IsVisible { get; private set; } = true;
        public bool IsEnabled { get; private set; } = true;
        public View ActionView { get; private set; }
        public bool CollapseActionView() => ActionView != null;

        public IMenuItem SetActionView(View view)
        {
            ActionView = view;
            return this;
        }

        public IMenuItem SetEnabled(bool enabled)
        {
            IsEnabled = enabled;
            return this;
        }

        public IMenuItem SetVisible(bool visible)
        {
            IsVisible = visible;
            return this;
        }
    }

    public class Window : Java.Lang.Object
    {
        public Window(Context context) => DecorView = new ViewGroup(context);

        public View DecorView { get; }

        public void SetSoftInputMode([GeneratedEnum] SoftInput mode) { }
    }

    public abstract class ActionMode : Java.Lang.Object
    {
        public string Title { get; set; }
        public abstract MenuInflater MenuInflater { get; }
        public abstract void Finish();

        public interface ICallback : IJavaObject, IJavaPeerable
        {
            bool OnActionItemClicked(ActionMode mode, IMenuItem item);
            bool OnCreateActionMode(ActionMode mode, IMenu menu);
            void OnDestroyActionMode(ActionMode mode);
            bool OnPrepareActionMode(ActionMode mode, IMenu menu);
        }
    }
}

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
    }

    public class AnimationUtils : Java.Lang.Object
    {
        public static Animation LoadAnimation(Context context, int id) => new Animation();
    }
}

namespace Android.Views.Accessibility
{
    public enum EventTypes { ViewFocused = 8, Announcement = 16384 }
    public enum Action { Click = 16 }

    public class AccessibilityManager : Java.Lang.Object
    {
        public bool IsEnabled { get; set; }
        public bool IsTouchExplorationEnabled { get; set; }
    }

    public class AccessibilityNodeInfo : Java.Lang.Object
    {
        public bool Clickable { get; set; }

        public void AddAction(AccessibilityAction action) { }
        public bool RemoveAction(AccessibilityAction action) => true;

        public class AccessibilityAction : Java.Lang.Object
        {
            public static AccessibilityAction ActionClick { get; } = new AccessibilityAction((int)Accessibility.Action.Click, null);

            public AccessibilityAction(int actionId, string label) { }
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { NotAlways = 2 }

    public class InputMethodManager : Java.Lang.Object
    {
        public static InputMethodManager FromContext(Context context) => new InputMethodManager();

        public bool HideSoftInputFromWindow(IBinder windowToken, [GeneratedEnum] HideSoftInputFlags flags) => true;
    }
}
