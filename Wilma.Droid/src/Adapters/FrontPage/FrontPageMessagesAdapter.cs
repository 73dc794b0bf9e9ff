/*
 * Front-page messages adapter: adds the more row beyond five threads and shows subject, sender and
 * timestamp for each thread, with unread threads drawn in bold and marked.
 */
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Wilma.Core.ViewModels.Messaging.V1;
using Wilma.Lib.V2.Models.Messaging.V1;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid.Adapters.FrontPage;

public class FrontPageMessagesAdapter : FrontPageAdapter<MessageThreadModelV2>
{
    private const int MaxCount = 5;

    public FrontPageMessagesAdapter(Android.Content.Context context, List<MessageThreadModelV2> messages) : base(context, messages)
    {
        if (Items!.Count() > MaxCount)
        {
            HasMore = true;
        }

        MoreDescription = LocalizationHelper.GetLocalizedText("click_for_details") + " " + LocalizationHelper.GetLocalizedText("frontpage_messages");
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        // Base sizing runs first for every row, including the more row, which then returns at the
        // null model.
        base.OnBindViewHolder(holder, position);

        var message = holder as MessageViewHolder;
        var model = GetItem(position);

        if (model == null)
            return;
        
        message.Caption.Text = model.Subject;

        // A bold or normal variant of the caption's current typeface, chosen by the unread flag,
        // is applied to caption, header and footer alike; setting either state on each bind keeps
        // recycled rows from keeping an earlier thread's style.
        Typeface? typeface = model.Unread
            ? Typeface.Create(message.Caption.Typeface, TypefaceStyle.Bold)
            : Typeface.Create(message.Caption.Typeface, TypefaceStyle.Normal);
    
        message.Caption.SetTypeface(typeface, model.Unread ? TypefaceStyle.Bold : TypefaceStyle.Normal);
        message.Footer.SetTypeface(typeface, model.Unread ? TypefaceStyle.Bold : TypefaceStyle.Normal);
        message.Header.SetTypeface(typeface, model.Unread ? TypefaceStyle.Bold : TypefaceStyle.Normal);

        message.Header.Text = model.Sender;
        message.Footer.Text = MessageListViewModel.Timestamp(model);
        
        // Gone removes the mark's space for read threads.
        message.UnreadMark.Visibility = model.Unread
            ? ViewStates.Visible
            : ViewStates.Gone;
    }

    protected override RecyclerView.ViewHolder
        OnCreateDefaultViewHolder(ViewGroup parent) =>
        new MessageViewHolder(
            LayoutInflater.From(parent.Context)!.Inflate(Resource.Layout.adapter_frontpage_messages, parent, false), OnClick);
}
