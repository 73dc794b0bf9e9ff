/*
 * Shows one summary row per month of reservations, with a month caption and a usage caption. When
 * a month is over its limit, the usage text turns dark red and a circle marker appears; otherwise
 * the text is gray and the marker is removed from layout.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using System.Collections.Generic;
using Wilma.Lib.V2.Models.EarlyEdu;

namespace Wilma.Droid.Adapters
{
    public class ReservationItemListAdapter : ArrayAdapter<ReservationSummaryMonth>
    {
        public ReservationItemListAdapter(Context context, List<ReservationSummaryMonth> items) : base(context, 0, items)
        {
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? ((Context as Android.App.Activity).LayoutInflater.Inflate
                                                            (Resource.Layout.ReservationItemsummary, parent, false));

            var txtReservationMonth = view.FindViewById<TextView>(Resource.Id.reservationMonth);
            var txtReservationUsage = view.FindViewById<TextView>(Resource.Id.reservationsUsage);
            var circleView = view.FindViewById<ImageView>(Resource.Id.overLimitCircle);

            var item = GetItem(position);


            // Both branches set colour and visibility, so a recycled row never keeps the previous
            // month's over-limit look.
            if (!item.OverLimit)
            {
               var color  = new Color(ContextCompat.GetColor(Context, Resource.Color.app_gray));
                circleView.Visibility = ViewStates.Gone;
                txtReservationUsage.SetTextColor(color);
            }
            else
            {
                var color = new Color(ContextCompat.GetColor(Context, Resource.Color.darkred));
                circleView.Visibility = ViewStates.Visible;
                txtReservationUsage.SetTextColor(color);
            }

            txtReservationMonth.Text = item.MonthCaption;
            txtReservationUsage.Text = item.UsageCaption;
            

            return view;
        }
    }
}
