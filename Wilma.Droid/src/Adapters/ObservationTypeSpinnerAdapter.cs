/*
 * Shows observation types in a spinner, writing each item's title into one text view of a
 * configurable layout. The same binding serves both the closed spinner and its dropdown.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Wilma.Lib.V2.Models.Observation;

namespace Wilma.Droid.Adapters;

public class ObservationTypeSpinnerAdapter : ArrayAdapter<ObservationTypeModel>
{
    public const int DefaultLayoutID = Android.Resource.Layout.SimpleSpinnerItem; //17367048;
    /// <summary>
    /// Can be changed after construction, but only rows inflated afterwards use the new layout,
    /// since recycled views are returned unchanged.
    /// </summary>
    public int LayoutID = DefaultLayoutID;

    public int TextResourceId = Android.Resource.Id.Text1; // 16908308;

    public ObservationTypeSpinnerAdapter(Context context, IList<ObservationTypeModel> list) : base(context, 0, list)
    {
    }

    /// <summary>
    /// Takes a custom row layout together with the id of the text view in that layout that gets the
    /// title.
    /// </summary>
    public ObservationTypeSpinnerAdapter(Context context, IList<ObservationTypeModel> list, int Layout, int TextResourceId) : base(context, 0, list)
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
    /// Delegates to GetView, so the dropdown and the closed spinner render identically.
    /// </summary>
    public override View? GetDropDownView(int position, View? convertView, ViewGroup parent)
    {
        return GetView(position, convertView, parent);
    }
}
