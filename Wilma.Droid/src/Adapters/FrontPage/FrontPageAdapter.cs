/*
 * Base RecyclerView adapter for the front-page cards, showing the items plus, when HasMore is set,
 * one trailing more row at index Items.Count(). Subclasses set HasMore and MoreDescription in
 * their constructors and create the default holders, while this class picks the view type,
 * inflates the more row and sizes rows. Binding a default row fixes its width from the font scale
 * and caches its measured height, which the more row then copies so the two match. Row clicks
 * raise ItemClick with the adapter position.
 */
using Android.Content.Res;
using Wilma.Lib.V2.Models;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using AndroidX.ConstraintLayout.Widget;
using Wilma.Lib.V2.Models.Messaging.V1;
using Android.Graphics;
using Wilma.Core.ViewModels.Messaging.V1;
using Android.Widget;
using AndroidX.Core.Content;
using Java.IO;
using Wilma.Core.ViewModels;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid.Adapters.FrontPage;

public abstract class FrontPageAdapter<T> : RecyclerView.Adapter
{
    /// <summary>
    /// Set by subclasses when their list passes its limit; adds the more row.
    /// </summary>
    protected bool HasMore;
    public const int MoreViewType = 1;
    public const int DefaultViewType = 0;
    protected Android.Content.Context _context;
    private const int MinWidthDp = 240;
    private const int MaxWidthDp = 300;
    /// <summary>
    /// Height in pixels of the last measured default row, shared by all rows and 0 until one is
    /// measured.
    /// </summary>
    private int _previousHeight;
    public event EventHandler<int>? ItemClick;
    protected IEnumerable<T> Items { get; }
    public string? MoreDescription { get; set; }
    protected int MoreResourceId { get; set; } = Resource.Layout.adapter_frontpage_more;

    protected FrontPageAdapter(Android.Content.Context context)
    {
        _context = context;
    }

    protected FrontPageAdapter(Android.Content.Context context, IEnumerable<T>? items)
    {
        _context = context;
        Items = items ?? Enumerable.Empty<T>();
    }

    /// <summary>
    /// ElementAtOrDefault returns default past the end, so the more row's position yields null and
    /// subclass binding stops there.
    /// </summary>
    public T GetItem(int pos) => Items.ElementAtOrDefault(pos);

    public bool IsMoreItem(int pos) => HasMore && pos == Items.Count();

    public override int ItemCount
    {
        get
        {
            if (!HasMore)
                return Items.Count();
            // For example, 7 items with HasMore give 8 rows.
            return Items.Count() + 1;
        }
    }

    public override int GetItemViewType(int position)
    {
        if (HasMore && position == Items.Count())
        {
            return MoreViewType;
        }

        return DefaultViewType;
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        if (holder is FrontPageViewHolder viewHolder)
        {
            var constraintLayout = viewHolder.ConstraintLayout;
            if (constraintLayout == null)
            {
                return;
            }

            var context = viewHolder.ItemView.Context;
            if (context?.Resources?.Configuration == null)
            {
                return;
            }

            var fontScale = context.Resources.Configuration.FontScale;

            // Width is 240 dp times the font scale, held to 240–300 dp, then converted to pixels:
            // scale 1.3 gives 312, clamped to 300 dp, which at density 2.0 is 600 px; scale 0.85
            // gives 204, raised to 240.
            var totalWidth =
                (int)(Math.Clamp(MinWidthDp * fontScale, MinWidthDp, MaxWidthDp) *
                      context.Resources.DisplayMetrics.Density);

            var layoutParams = constraintLayout.LayoutParameters;
            if (layoutParams != null)
            {
                // Re-measure if the height hasn't been computed or differs from the layout height
                if (_previousHeight == 0 || layoutParams.Height != _previousHeight)
                {
                    // Exact width with unspecified height makes MeasuredHeight the height the
                    // content needs at that width.
                    constraintLayout.Measure(
                        View.MeasureSpec.MakeMeasureSpec(totalWidth, MeasureSpecMode.Exactly),
                        View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));

                    _previousHeight = constraintLayout.MeasuredHeight;
                }

                // Always update width if necessary
                if (layoutParams.Width != totalWidth)
                {
                    layoutParams.Width = totalWidth;
                }

                constraintLayout.LayoutParameters = layoutParams;
            }
        }else if (holder is MoreViewHolder moreViewHolder)
        {
            var constraintLayout = moreViewHolder.ConstraintLayout;
            var layoutParams = constraintLayout.LayoutParameters;
            moreViewHolder.RootView.ContentDescription = MoreDescription;
            // Until a default row has been measured, the more row keeps its inflated height.
            if (layoutParams != null && _previousHeight > 0)
            {
                layoutParams.Height = _previousHeight;
                constraintLayout.LayoutParameters = layoutParams;
            }
        }
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        switch (viewType)
        {
            case MoreViewType:
                // MoreResourceId lets a subclass swap in a different more layout.
                return new MoreViewHolder(LayoutInflater.From(parent.Context)!.Inflate(MoreResourceId, parent, false)!,  OnClick);
            default:
                return OnCreateDefaultViewHolder(parent);
        }
    }

    protected abstract RecyclerView.ViewHolder OnCreateDefaultViewHolder(ViewGroup parent);
    
    protected void OnClick(int position)
    {
        ItemClick?.Invoke(this, position);
    }
}
