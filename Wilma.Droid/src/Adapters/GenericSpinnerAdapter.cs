/*
 * Spinner adapter for any item type that exposes a Caption. Each row shows the caption in the
 * standard text1 view of a shared layout, and dropdown rows are drawn by the same GetView.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Wilma.Droid.Adapters
{
    /// <summary>
    /// Implemented by items that can appear in GenericSpinnerAdapter; Caption is the only text
    /// shown for them.
    /// </summary>
    public interface IGenericSpinnerItem
    {
        String Caption { get; }
    }

    /// <summary>
    /// The constraint on T lets GetView read Caption without knowing the concrete item type.
    /// </summary>
    public class GenericSpinnerAdapter<T> : ArrayAdapter<T> where T : IGenericSpinnerItem
    {
        public const int LayoutID = Resource.Layout.item_spnr_general;

        public GenericSpinnerAdapter(Context context, IList<T> list) : base(context, 0, list)
        {
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? (this.Context as Android.App.Activity).LayoutInflater.Inflate(LayoutID, parent, false);
            var d = base.GetItem(position);
            view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = d.Caption;
            return view;
        }

        /// <summary>
        /// Dropdown entries use the same layout and text as the selected view.
        /// </summary>
        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return GetView(position, convertView, parent);
        }
    }
}
