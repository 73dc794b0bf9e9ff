/*
 * Holds the caption, timestamp and exam-name text views of a front-page exam row, found once when
 * the holder is built; click forwarding and the constraint layout lookup come from the base
 * holder.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Wilma.Lib.V2.Models.Exams;
using static Wilma.Core.ViewModels.ExamViewModel;

namespace Wilma.Droid.Adapters.FrontPage;

public class ExamViewHolder : FrontPageViewHolder
{
    public ExamViewHolder(View itemView, Action<int> listener) : base(itemView, listener)
    {
        Caption = itemView.FindViewById<TextView>(Resource.Id.adapter_frontpage_exam_caption);
        Timestamp = itemView.FindViewById<TextView>(Resource.Id.adapter_frontpage_exam_timestamp);
        ExamName = itemView.FindViewById<TextView>(Resource.Id.adapter_frontpage_exam_name);
    }

    public TextView Caption;
    public TextView Timestamp;

    public TextView ExamName;
}
