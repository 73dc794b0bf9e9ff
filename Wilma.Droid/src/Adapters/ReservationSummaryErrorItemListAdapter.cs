/*
 * Fills the validation summary list. For each ReservationError it shows the error's date string
 * and its description in a reused or newly inflated ReservationErrorItem row.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Wilma.Core.ViewModels;
using Wilma.Droid.Fragments;


namespace Wilma.Droid.Adapters
{
    //Validation summary fragment adapter
    public class ReservationSummaryErrorItemListAdapter : ArrayAdapter<ReservationError>
    {
        public ReservationSummaryErrorItemListAdapter(Context context, List<ReservationError> items) : base(context, 0, items)
        {
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? ((Context as Android.App.Activity).LayoutInflater.Inflate
                                                            (Resource.Layout.ReservationErrorItem, parent, false));

            var txtReservationDate = view.FindViewById<TextView>(Resource.Id.error_date);
            var txtReservationCaption = view.FindViewById<TextView>(Resource.Id.error_caption);
            var item = GetItem(position);

            // StartDate is already a string here, so the adapter does no date formatting.
            txtReservationDate.Text = item.StartDate;
            txtReservationCaption.Text = item.Description;


            return view;
        }
    }
}
