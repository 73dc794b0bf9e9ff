/*
 * Front-page homework adapter that adds the more row beyond five entries and fills each row with
 * group name, homework text, teachers and date.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid.Adapters.FrontPage;

public class FrontPageHomeworkAdapter : FrontPageAdapter<HomeworkModel>
{
    const int MaxCount = 5;

    public FrontPageHomeworkAdapter(Android.Content.Context context, IEnumerable<HomeworkModel>? homework) :
        base(context, homework)
    {
        if (Items.Count() > MaxCount)
        {
            HasMore = true;
        }

        MoreDescription = LocalizationHelper.GetLocalizedText("click_for_details") + " " + LocalizationHelper.GetLocalizedText("homework");
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        var model = GetItem(position);
        // Base binding sizes the row before the model check, which skips the more row.
        base.OnBindViewHolder(holder, position);

        
        if (model == null)
            return;

        // The cast comes after the null check because the more row holds a MoreViewHolder, for
        // which this cast would throw.
        var homeworkViewHolder = (HomeworkViewHolder)holder;

        homeworkViewHolder.Course.Text = model.GroupName;
        homeworkViewHolder.Homework.Text = model.Homework;
        homeworkViewHolder.Teacher.Text = model.Teachers;
        homeworkViewHolder.Date.Text = model.DateText;
    }

    protected override RecyclerView.ViewHolder
        OnCreateDefaultViewHolder(ViewGroup parent) =>
        new HomeworkViewHolder(LayoutInflater.From(parent.Context)!.Inflate(Resource.Layout.adapter_frontpage_homework, parent, false)!, OnClick);
}
