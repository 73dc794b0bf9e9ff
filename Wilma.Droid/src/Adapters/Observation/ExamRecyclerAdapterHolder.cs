/*
 * Holds the views for the two row kinds of ExamRecyclerAdapter, looked up once when each holder is
 * created, so binding only sets text and styles.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace Wilma.Droid.Adapters.Observation;

internal class ExamHeaderViewHolder : RecyclerView.ViewHolder
{
    public ExamHeaderViewHolder(View itemView) : base(itemView)
    {
        Header = itemView.FindViewById<TextView>(Resource.Id.header_text);
        itemView.Tag = itemView;
    }
    public TextView Header { get; set; }
}

internal class ExamItemViewHolder : RecyclerView.ViewHolder, View.IOnClickListener
{
    public ExamItemViewHolder(View itemView) : base(itemView)
    {
        Root = itemView.FindViewById<View>(Resource.Id.card_view);
        tvCaption = itemView.FindViewById<TextView>(Resource.Id.caption);
        tvText = itemView.FindViewById<TextView>(Resource.Id.text);
        tvTimestamp = itemView.FindViewById<TextView>(Resource.Id.timestamp);
        tvGrade = itemView.FindViewById<TextView>(Resource.Id.grade);
        // ExamRecyclerAdapter overwrites this Tag with the row position when it binds the row.
        itemView.Tag = itemView;
    }

    public View Root { get; set; }
    public TextView tvText { get; set; }
    public TextView tvTimestamp { get; set; }
    public TextView tvCaption { get; set; }
    public TextView tvGrade { get; set; }

    /// <summary>
    /// Item taps go to ExamRecyclerAdapter.OnClick, which the adapter registers on ItemView during
    /// binding, not to this method.
    /// </summary>
    public void OnClick(View? v)
    {
    }
}
