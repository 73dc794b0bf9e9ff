/*
 * Front-page exams adapter: enables the more row when there are over five exams and shows course
 * name, formatted date and time, and exam name in each row.
 */
using Android.Util;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Wilma.Core.ViewModels;
using Wilma.Lib.V2.Models.Exams;
using Wilma.Core.ViewModels.Messaging.V1;
using Wilma.Lib.V2.Models.Messaging.V1;
using Wilma.Core;
using Wilma.Core.ViewModels.Messaging.V2;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid.Adapters.FrontPage;

public class FrontPageExamsAdapter : FrontPageAdapter<ExamModel>
{
    private const int MaxCount = 5;

    public FrontPageExamsAdapter(Android.Content.Context context, List<ExamModel> days) : base(context, days)
    {
        if (Items!.Count() > MaxCount)
        {
            HasMore = true;
        }

        MoreDescription = LocalizationHelper.GetLocalizedText("click_for_details") + " " + LocalizationHelper.GetLocalizedText("Exams");
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        var exam = holder as ExamViewHolder;
        var model = GetItem(position);
        // Sizing in the base class runs before the null check, so the more row, which has no
        // model, still gets its height.
        base.OnBindViewHolder(holder, position);

        if (model == null)
            return;

        exam.Caption.Text = model.CourseName;
        // Date and time text comes from the shared exam view model formatter.
        exam.Timestamp.Text = ExamViewModel.ExamDateAndTime(model);
        exam.ExamName.Text = model.Name;
    }

    protected override RecyclerView.ViewHolder OnCreateDefaultViewHolder(ViewGroup parent) =>
        new ExamViewHolder(LayoutInflater.From(parent.Context)!.Inflate(Resource.Layout.adapter_frontpage_exams, parent, false)!,OnClick);
}
