/*
 * Front-page observations adapter: adds the more row beyond five notes and shows teacher or
 * personnel name, an optional color bar, time, up to two classification labels and course.
 */
using Android.Graphics;
using Android.Views;
using Wilma.Lib.V2.Models;
using AndroidX.RecyclerView.Widget;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid.Adapters.FrontPage;

public class FrontPageObservationAdapter : FrontPageAdapter<LessonNote>
{
    private const int MaxCount = 5;

    public FrontPageObservationAdapter(Android.Content.Context context, List<LessonNote> lessonNotes) : base(context, lessonNotes)
    {
        if (Items!.Count() > MaxCount)
        {
            HasMore = true;
        }

        MoreDescription = LocalizationHelper.GetLocalizedText("click_for_details") + " " + LocalizationHelper.GetLocalizedText("observations");

    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        base.OnBindViewHolder(holder, position);
        var viewHolder = holder as ObservationViewHolder;

        var model = GetItem(position);

        if (model == null)
            return;

        // Falls back to the personnel name when no teacher name is set.
        viewHolder.Caption.Text = !String.IsNullOrEmpty(model.TeacherName) ? model.TeacherName : model.PersonnelName;

        if (!String.IsNullOrEmpty(model.BackgroundColor))
        {
            viewHolder.ColorBar.Visibility = ViewStates.Visible;
            var color = Color.ParseColor(model.BackgroundColor);
            viewHolder.ColorBar.SetBackgroundColor(color);
        }
        else
        {
            // Invisible, not Gone, keeps the bar's space so rows with and without color stay
            // aligned.
            viewHolder.ColorBar.Visibility = ViewStates.Invisible;
        }

        // Formats as two-digit day, month, four-digit year and 24-hour time.
        viewHolder.Time.Text = model.TimeStamp.ToString("dd.MM.yyyy HH:mm");

        string typeName = model.TypeName;
        string discName = model.DiscName;
        string observationInfo = model.ObservationInfo;

        // Pushed in reverse priority so pops yield type name, then disc name, then info, skipping
        // empty ones; with an empty type name, a disc name and some info, the first label gets the
        // disc name and the second the info. When all three are set, the info is not shown.
        Stack<string> viewData = new Stack<string>();

        if (!String.IsNullOrEmpty(observationInfo))
            viewData.Push(observationInfo);

        if(!String.IsNullOrEmpty(discName))
            viewData.Push(discName);

        if(!String.IsNullOrEmpty(typeName))
            viewData.Push(typeName);

        viewHolder.Classification.Text = viewData.Count > 0 ? viewData.Pop() : string.Empty;
        viewHolder.Classification2.Text = viewData.Count > 0 ? viewData.Pop() : string.Empty;
        // Invisible hides an empty second label without shifting the layout.
        viewHolder.Classification2.Visibility = String.IsNullOrEmpty(viewHolder.Classification2.Text) ? ViewStates.Invisible : ViewStates.Visible;

        viewHolder.Course.Text = model.Course;
    }

    protected override RecyclerView.ViewHolder OnCreateDefaultViewHolder(ViewGroup parent) =>
        new ObservationViewHolder(
            LayoutInflater.From(parent.Context)!.Inflate(Resource.Layout.adapter_frontpage_observations, parent, false)!, OnClick);
}
