/*
 * Front-page care reservations adapter: adds the more row beyond five days and shows caption, date
 * and reservation text from the front-page view model, with an atimgreen bar for days that have
 * reservations and a subtext-colored bar otherwise.
 */
using Android.Graphics;
using Android.Views;
using Wilma.Core.ViewModels;
using Wilma.Lib.V2.Models.EarlyEdu;
using AndroidX.RecyclerView.Widget;
using AndroidX.Core.Content;
using Android.Content.Res;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid.Adapters.FrontPage;

public class FrontPageReservationsAdapter : FrontPageAdapter<DaycareDayModel>
{
    private const int MaxCount = 5;

    public FrontPageReservationsAdapter(Android.Content.Context context, List<DaycareDayModel> days) : base(context, days)
    {
        if (Items!.Count() > MaxCount)
        {
            HasMore = true;
        }

        MoreDescription = LocalizationHelper.GetLocalizedText("click_for_details") + " " + LocalizationHelper.GetLocalizedText("care_reservations");
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        var viewHolder = holder as ReservationsViewHolder;
        var model = GetItem(position);
        base.OnBindViewHolder(holder, position);
        // The more row has neither a model nor a ReservationsViewHolder, so either check ends
        // binding after base sizing.
        if (model == null || viewHolder == null)
        {
            return;
        }

        viewHolder.Caption.Text = FrontPageViewModel.ModelCaption(model);
        viewHolder.Date.Text = FrontPageViewModel.ModelDate(model);
        viewHolder.Reservations.Text = FrontPageViewModel.ModelReservations(model);

        if (FrontPageViewModel.HasReservations(model))
        {
            // Colors resolve through the context given to the constructor; the return keeps the
            // fallback color below from overwriting this one.
            var color = new Color(ContextCompat.GetColor(_context, Resource.Color.atimgreen));
            viewHolder.ColorBar.SetBackgroundColor(color);
            return;
        }
        
        // Setting the bar in both cases keeps a recycled row from showing the previous day's
        // color.
        var color2 = new Color(ContextCompat.GetColor(_context, Resource.Color.col_subtext));
        viewHolder.ColorBar.SetBackgroundColor(color2);
    }

    protected override RecyclerView.ViewHolder
        OnCreateDefaultViewHolder(ViewGroup parent) =>
        new ReservationsViewHolder(
            LayoutInflater.From(parent.Context)!.Inflate(Resource.Layout.adapter_frontpage_reservations, parent, false)!, OnClick);
}
