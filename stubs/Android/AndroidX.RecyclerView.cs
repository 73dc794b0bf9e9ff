// Stand-in for AndroidX RecyclerView, ViewPager2 and ViewPager (AndroidX.RecyclerView.Widget,
// AndroidX.ViewPager2.Widget, AndroidX.ViewPager2.Adapter, AndroidX.ViewPager.Widget): lists keep
// their adapter, layout manager and listeners; nothing is laid out, so no item is visible.
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView : ViewGroup
    {
        public const int NoPosition = -1;

        private readonly List<ItemDecoration> decorations = new();
        private readonly List<OnScrollListener> scrollListeners = new();
        private Adapter adapter;
        private LayoutManager layoutManager;
        private ItemAnimator itemAnimator;

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        private readonly Dictionary<View, ViewHolder> holders = new();

        public Adapter GetAdapter() => adapter;

        public void SetAdapter(Adapter adapter)
        {
            this.adapter = adapter;
            holders.Clear();
        }

        // No layout pass runs on the stand-in: the holder of a position is made and bound when it
        // is asked for, as a layout pass would.
        public ViewHolder FindViewHolderForAdapterPosition(int position)
        {
            if (adapter == null || position < 0 || position >= adapter.ItemCount)
                return null;
            // Each call makes and binds a new holder, so two calls for one position give different
            // holders. The library hands back the holder already laid out, or null for a position
            // that is not laid out.
            var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(position));
            holder.BindingAdapterPosition = position;
            adapter.OnBindViewHolder(holder, position);
            holders[holder.ItemView] = holder;
            return holder;
        }

        public LayoutManager GetLayoutManager() => layoutManager;
        public void SetLayoutManager(LayoutManager layout) => layoutManager = layout;
        public void SetItemAnimator(ItemAnimator animator) => itemAnimator = animator;
        public void AddItemDecoration(ItemDecoration decor) => decorations.Add(decor);
        public void AddOnScrollListener(OnScrollListener listener) => scrollListeners.Add(listener);
        public void ClearOnScrollListeners() => scrollListeners.Clear();
        /// <summary>
        /// Both scroll methods do nothing here, while in the library they move the list to the
        /// given position.
        /// </summary>
        public void ScrollToPosition(int position) { }
        public void SmoothScrollToPosition(int position) { }
        public int GetChildAdapterPosition(View child) => GetChildViewHolder(child)?.BindingAdapterPosition ?? NoPosition;
        public ViewHolder GetChildViewHolder(View child) => holders.GetValueOrDefault(child);

        public abstract class Adapter : Java.Lang.Object
        {
            public abstract int ItemCount { get; }
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public virtual long GetItemId(int position) => NoPosition;
            public virtual int GetItemViewType(int position) => 0;
            public bool HasStableIds { get; set; }
            public virtual void OnViewRecycled(Java.Lang.Object holder) { }
            /// <summary>
            /// The Notify methods do nothing here, while in the library they make the list rebind
            /// or lay out the affected items again.
            /// </summary>
            public void NotifyDataSetChanged() { }
            public void NotifyItemChanged(int position) { }
            public void NotifyItemRemoved(int position) { }
            public void NotifyItemRangeRemoved(int positionStart, int itemCount) { }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) => ItemView = itemView;

            public View ItemView { get; }
            public int BindingAdapterPosition { get; internal set; } = NoPosition;
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            public int ItemCount { get; internal set; }
            public bool ItemPrefetchEnabled { get; set; } = true;
        }

        public abstract class ItemDecoration : Java.Lang.Object
        {
            public virtual void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state) => outRect.SetEmpty();
            public virtual void OnDraw(Canvas c, RecyclerView parent, State state) { }
        }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
        }

        public abstract class ItemAnimator : Java.Lang.Object
        {
            public abstract bool IsRunning { get; }
            public abstract void EndAnimation(ViewHolder item);
        }

        public class State : Java.Lang.Object
        {
            public int ItemCount { get; internal set; }
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;

        public LinearLayoutManager(Context context) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { }

        public int FindFirstVisibleItemPosition() => RecyclerView.NoPosition;
        public int FindLastVisibleItemPosition() => RecyclerView.NoPosition;
        public virtual bool SupportsPredictiveItemAnimations() => false;
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount, int orientation, bool reverseLayout) : base(context, orientation, reverseLayout) { }
    }

    public class DividerItemDecoration : RecyclerView.ItemDecoration
    {
        public DividerItemDecoration(Context context, int orientation) { }
    }

    public abstract class SimpleItemAnimator : RecyclerView.ItemAnimator
    {
        public abstract bool AnimateAdd(RecyclerView.ViewHolder holder);
        public void DispatchAddFinished(RecyclerView.ViewHolder item) { }
    }

    public class DefaultItemAnimator : SimpleItemAnimator
    {
        public override bool IsRunning => false;

        public override bool AnimateAdd(RecyclerView.ViewHolder holder) => false;
        public override void EndAnimation(RecyclerView.ViewHolder item) { }
        public void DispatchAnimationsFinished() { }
    }

    public class DiffUtil : Java.Lang.Object
    {
        /// <summary>
        /// The callback is never consulted here, and the result only calls NotifyDataSetChanged.
        /// The library computes the changes and sends one notification per changed range.
        /// </summary>
        public static DiffResult CalculateDiff(Callback cb) => new DiffResult();

        public abstract class Callback : Java.Lang.Object
        {
            public abstract int OldListSize { get; }
            public abstract int NewListSize { get; }
            public abstract bool AreItemsTheSame(int oldItemPosition, int newItemPosition);
            public abstract bool AreContentsTheSame(int oldItemPosition, int newItemPosition);
        }

        public class DiffResult : Java.Lang.Object
        {
            public void DispatchUpdatesTo(RecyclerView.Adapter adapter) => adapter.NotifyDataSetChanged();
        }
    }
}

namespace AndroidX.ViewPager2.Widget
{
    public class ViewPager2 : ViewGroup
    {
        public const int OrientationHorizontal = 0;

        private readonly List<OnPageChangeCallback> callbacks = new();
        private int currentItem;

        // As on Android, the pages live in an inner RecyclerView, the pager's first child.
        public ViewPager2(Context context) : base(context)
        {
            var pages = new RecyclerView.Widget.RecyclerView(context);
            pages.SetLayoutManager(new RecyclerView.Widget.LinearLayoutManager(context));
            AddView(pages);
        }
        public ViewPager2(Context context, IAttributeSet attrs) : this(context) { }

        private RecyclerView.Widget.RecyclerView.Adapter adapter;

        public RecyclerView.Widget.RecyclerView.Adapter Adapter
        {
            get => adapter;
            set
            {
                (adapter as Adapter.FragmentStateAdapter)?.RemoveShown();
                adapter = value;
                Show();
            }
        }

        public int Orientation { get; set; }
        public int OffscreenPageLimit { get; set; }

        public int CurrentItem
        {
            get => currentItem;
            set => SetCurrentItem(value, true);
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            // Any value is kept and smoothScroll is ignored here. The library does nothing when
            // there are no items and clamps the item to the adapter's range.
            if (currentItem == item)
                return;
            currentItem = item;
            Show();
            foreach (var callback in callbacks.ToList())
                callback.OnPageSelected(item);
        }

        // The current page: a fragment adapter's fragment, or a plain adapter's page made, bound and
        // placed in the inner RecyclerView as a layout pass would.
        private void Show()
        {
            if (adapter is Adapter.FragmentStateAdapter fragments)
            {
                fragments.Show(this, currentItem);
                return;
            }
            var pages = (ViewGroup)GetChildAt(0);
            pages.RemoveAllViews();
            if (adapter != null && currentItem < adapter.ItemCount)
            {
                var holder = adapter.OnCreateViewHolder(pages, adapter.GetItemViewType(currentItem));
                adapter.OnBindViewHolder(holder, currentItem);
                pages.AddView(holder.ItemView);
            }
        }

        public void RegisterOnPageChangeCallback(OnPageChangeCallback callback) => callbacks.Add(callback);
        public void UnregisterOnPageChangeCallback(OnPageChangeCallback callback) => callbacks.Remove(callback);

        public abstract class OnPageChangeCallback : Java.Lang.Object
        {
            public virtual void OnPageSelected(int position) { }
        }
    }
}

namespace AndroidX.ViewPager2.Adapter
{
    public abstract class FragmentStateAdapter : RecyclerView.Widget.RecyclerView.Adapter
    {
        private readonly FragmentManager manager;
        private readonly Dictionary<long, Fragment.App.Fragment> pages = new();
        private Fragment.App.Fragment shown;

        protected FragmentStateAdapter(FragmentActivity fragmentActivity) => manager = fragmentActivity.SupportFragmentManager;
        protected FragmentStateAdapter(Fragment.App.Fragment fragment) => manager = fragment.ChildFragmentManager;
        protected FragmentStateAdapter(FragmentManager fragmentManager, Lifecycle.Lifecycle lifecycle) => manager = fragmentManager;

        // The pager's current page: its fragment is made once per item id and placed in the pager.
        internal void Show(Widget.ViewPager2 pager, int position)
        {
            if (position < 0 || position >= ItemCount)
                return;
            var id = GetItemId(position);
            if (!pages.TryGetValue(id, out var page))
                pages[id] = page = CreateFragment(position);
            if (page == shown)
                return;
            manager.ShowPage(page, shown, pager);
            shown = page;
        }

        // As on Android, a replaced adapter's page is recycled and its fragment removed.
        internal void RemoveShown()
        {
            if (shown != null)
                manager.Detach(shown);
            shown = null;
        }

        public abstract Fragment.App.Fragment CreateFragment(int position);
        public virtual bool ContainsItem(long itemId) => itemId >= 0 && itemId < ItemCount;
        public override long GetItemId(int position) => position;
        public override void OnBindViewHolder(RecyclerView.Widget.RecyclerView.ViewHolder holder, int position) { }
        public override RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) => null;
    }
}

namespace AndroidX.ViewPager.Widget
{
    public class ViewPager : ViewGroup
    {
        public ViewPager(Context context) : base(context) { }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) => Position = position;

            public int Position { get; }
        }
    }
}
