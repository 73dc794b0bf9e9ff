/*
 * Lists observation events as rows with a reminder checkbox. Each row's checked state lives in its
 * CheckItem, so the choice survives view recycling. UIBoxes wraps plain events in CheckItem
 * objects before they reach this adapter.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Wilma.Lib.V2.Models.Observation;

namespace Wilma.Droid.Adapters;

public class ObservationTimeAdapter(Context context, IList<CheckItem<ObservationEventModel>> list)
    : ArrayAdapter<CheckItem<ObservationEventModel>>(context, 0, list)
{
    public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
    {
        // Get the data for this item from the list
        var checkItem = GetItem(position);
        var item = checkItem.Data;

        // Check if an existing view is being reused, otherwise inflate the view
        var view = convertView ?? (Context as Android.App.Activity).LayoutInflater.Inflate(Resource.Layout.eventlist_item, parent, false);

        // Populate the data into the template view using the data object
        var text1 = view.FindViewById<TextView>(Resource.Id.list_item_data);
        // Caption "Math" with Caption2 "A1" shows as "Math [A1]"; with no Caption2 it shows just
        // "Math".
        var value = string.IsNullOrEmpty(item.Caption2)
            ? item.Caption
            : $"{item.Caption} [{item.Caption2}]";
        text1.Text = value;

        var text2 = view.FindViewById<TextView>(Resource.Id.list_item_header2);
        text2.Text = item.TimeHeader;

        var checkBox = view.FindViewById<CheckBox>(Resource.Id.cb_remind);
        // Stores the row position so CheckedChanged can find the CheckItem this box belongs to.
        checkBox.Tag = position;
        checkBox.ContentDescription = item.TimeHeader + " " + value;
        // Restores the state from the model, since a recycled view may still show another row's
        // check.
        checkBox.Checked = checkItem.IsChecked;
        checkBox.CheckedChange += CheckedChanged;

        // Return the completed view to render on screen
        return view;
    }

    /// <summary>
    /// Writes the new state back to the CheckItem at the position held in the checkbox Tag.
    /// </summary>
    private void CheckedChanged(object sender, CheckBox.CheckedChangeEventArgs e)
    {
        var position = (int) ((sender as CheckBox).Tag);
        GetItem(position).IsChecked = e.IsChecked;
    }

    internal static IList<CheckItem<ObservationEventModel>> UIBoxes(List<ObservationEventModel> scheduleList)
    {
        List<CheckItem<ObservationEventModel>> list = new List<CheckItem<ObservationEventModel>>();
        foreach (var item in scheduleList)
        {
            CheckItem<ObservationEventModel> model = new CheckItem<ObservationEventModel>()
            {
                Data = item
            };
            list.Add(model);
        }
        return list;
    }
}
