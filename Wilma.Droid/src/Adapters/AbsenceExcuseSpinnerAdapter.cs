/*
 * Shows ExcuseModel items in a spinner by writing each item's Caption into the standard text1 view
 * of a shared item layout. GetDropDownView reuses GetView, so the open list and the closed spinner
 * draw rows the same way.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Observation;

namespace Wilma.Droid.Adapters
{
    public class AbsenceExcuseSpinnerAdapter : ArrayAdapter<ExcuseModel>
    {
        public const int LayoutID = Resource.Layout.item_spnr_general;
        /// <summary>
        /// The resource id passed to the base is 0 because GetView inflates LayoutID itself.
        /// </summary>
        public AbsenceExcuseSpinnerAdapter(Context context, IList<ExcuseModel> list) : base(context, 0, list)
        {
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is reused when given; otherwise LayoutID is inflated without
            // attaching it to the parent.
            var view = convertView ?? (this.Context as Android.App.Activity).LayoutInflater.Inflate(LayoutID, parent, false);
            var d = base.GetItem(position);
            view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = d.Caption;
            return view;
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return GetView(position, convertView, parent);
        }
    }
}
