/*
 * Front-page schedule adapter that adds the more row beyond five entries, using the dialog variant
 * of the more layout. Each row shows the lesson's time, caption, rooms and day title, a background
 * for ongoing, ended or other lessons, an optional color bar, and a navigation arrow only when the
 * group can be opened.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Wilma.Core.ViewModels;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Adapters.FrontPage;

public class FrontPageScheduleAdapter : FrontPageAdapter<ScheduleFrontpageModel>
{
    const int MaxCount = 5;

    public FrontPageScheduleAdapter(Android.Content.Context context, List<ScheduleFrontpageModel> schedule) : base(context, schedule)
    {
        // Set in the constructor so it is in place before the base class inflates any more row.
        MoreResourceId = Resource.Layout.adapter_frontpage_more_dialog;
        if (Items.Count() > MaxCount)
        {
            HasMore = true;
        }
        MoreDescription = LocalizationHelper.GetLocalizedText("click_for_details") + " " + LocalizationHelper.GetLocalizedText("Schedule");
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        var model = GetItem(position);
        base.OnBindViewHolder(holder, position);
        if (model == null)
            return;

        // Each entry wraps the lesson model together with its day title.
        var scheduleModel = model.Model;
        var viewHolder = (ScheduleViewHolder)holder;

        string time = ScheduleViewModel.Time(scheduleModel);
        var ongoingStatus = ScheduleViewModel.IsOnGoing(scheduleModel);
        // Any status other than ongoing or ended gets the plain selector.
        if(ongoingStatus == Enumerators.OnGoingStatus.OnGoing)
        {
            viewHolder.ContentContainer.SetBackgroundResource(Resource.Drawable.frontpage_schedule_item_selector_current);
        }
        else if(ongoingStatus == Enumerators.OnGoingStatus.Ended)
        {
            viewHolder.ContentContainer.SetBackgroundResource(Resource.Drawable.frontpage_schedule_item_selector_past);
        }
        else
        {
            viewHolder.ContentContainer.SetBackgroundResource(Resource.Drawable.frontpage_schedule_item_selector);
        }

        string caption = ScheduleViewModel.Caption(scheduleModel);
        bool canOpenGroup = ScheduleViewModel.CanOpenGroup(scheduleModel);
        // Rows that cannot open their group hide the arrow and are made non-clickable and
        // non-focusable; both states are set on every bind because holders are recycled.
        viewHolder.NavigationIndicator.Visibility = canOpenGroup ? ViewStates.Visible : ViewStates.Gone;
        viewHolder.ItemView.Clickable = canOpenGroup;
        viewHolder.ItemView.Focusable = canOpenGroup;

        if (!string.IsNullOrEmpty(scheduleModel.Color))
        {
            viewHolder.Bar.Visibility = ViewStates.Visible;
            var color = Color.ParseColor(scheduleModel.Color);
            viewHolder.Bar.SetBackgroundColor(color);
        }
        else
        {
            // Invisible keeps the bar's space when there is no color.
            viewHolder.Bar.Visibility = ViewStates.Invisible;
        }
        
        viewHolder.Time.Text = time;
        viewHolder.Caption.Text = caption;
        viewHolder.Footer.Text = ScheduleViewModel.Rooms(scheduleModel);
        viewHolder.DayTitle.Text = model.DayTitle;
    }

    protected override RecyclerView.ViewHolder OnCreateDefaultViewHolder(ViewGroup parent) => new ScheduleViewHolder(LayoutInflater.From(parent.Context)!.Inflate(Resource.Layout.adapter_frontpage_schedule, parent, false)!, OnClick);

}
