/*
 * Shows other-type observation options in a spinner, writing each item's title into one text view
 * of a configurable layout. The same binding serves both the closed spinner and its dropdown.
 */
using System.Collections.Generic;
using Wilma.Lib.V2.Models.Observation;

namespace Wilma.Droid.Adapters;

using Android.Content;
using Android.Views;
using Android.Widget;

public class ObservationOtherTypeSpinnerAdapter : ArrayAdapter<OtherTypeModel>
{
    public const int DefaultLayoutID = Android.Resource.Layout.SimpleSpinnerItem; //17367048;
    /// <summary>
    /// Public and mutable. A change affects only rows inflated afterwards, because recycled views
    /// are reused as they are.
    /// </summary>
    public int LayoutID = DefaultLayoutID;

    public int TextResourceId = Android.Resource.Id.Text1; // 16908308;

    public ObservationOtherTypeSpinnerAdapter(Context context, IList<OtherTypeModel> list) : base(context, 0, list)
    {
    }

    /// <summary>
    /// Lets the caller supply a row layout and the id of the text view inside it that receives the
    /// title.
    /// </summary>
    public ObservationOtherTypeSpinnerAdapter(Context context, IList<OtherTypeModel> list, int Layout, int TextResourceId) : base(context, 0, list)
    {
        LayoutID = Layout;
        this.TextResourceId = TextResourceId;
    }

    public override View? GetView(int position, View? convertView, ViewGroup parent)
    {
        var view = convertView ?? (Context as Android.App.Activity).LayoutInflater.Inflate(LayoutID, parent, false);

        var activity = GetItem(position);

        view.FindViewById<TextView>(TextResourceId).Text = activity.Title;

        return view;
    }

    /// <summary>
    /// Dropdown rows go through GetView, so they share the same layout and text id.
    /// </summary>
    public override View? GetDropDownView(int position, View? convertView, ViewGroup parent)
    {
        return GetView(position, convertView, parent);
    }
}
