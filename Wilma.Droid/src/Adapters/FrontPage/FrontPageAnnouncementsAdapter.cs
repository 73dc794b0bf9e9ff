/*
 * Front-page announcements adapter that turns on the more row for lists over five items and fills
 * each row with title, subtitle, send date and creator.
 */
using Android.Util;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid.Adapters.FrontPage;

public class FrontPageAnnouncementsAdapter : FrontPageAdapter<Announcement>
{
    private const int MaxCount = 5;

    public FrontPageAnnouncementsAdapter(Android.Content.Context context, IEnumerable<Announcement> announcements) :
        base(context, announcements)
    {
        // More than MaxCount items adds the more row; the items themselves are not cut, so 6 items
        // give 7 rows.
        if (Items.Count() > MaxCount)
        {
            HasMore = true;
        }

        MoreDescription = LocalizationHelper.GetLocalizedText("click_for_details") + " " + LocalizationHelper.GetLocalizedText("Announcements");
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        var announcementViewHolder = holder as AnnouncementViewHolder;
        var model = GetItem(position);
        // Base binding runs for every row first; on the more row GetItem returns null, so the
        // method returns before using the announcement holder, which is null there.
        base.OnBindViewHolder(holder, position);
        if (model == null)
            return;

        announcementViewHolder.Topic.Text = model.Title;
        announcementViewHolder.Description.Text = model.Subtitle;
        announcementViewHolder.Timestamp.Text = model.SentDateText;
        announcementViewHolder.Creator.Text = model.Creator;
    }

    protected override RecyclerView.ViewHolder OnCreateDefaultViewHolder(ViewGroup parent)
    {
        return new AnnouncementViewHolder(LayoutInflater.From(parent.Context)!.Inflate(Resource.Layout.adapter_frontpage_announcements, parent, false)!, OnClick);
    }
}
