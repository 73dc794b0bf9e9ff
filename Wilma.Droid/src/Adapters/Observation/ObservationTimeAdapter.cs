/*
 * Lists observation events as rows, each with a time header, a caption and a checkbox whose state
 * is written back to the matching CheckItem. UIBoxes builds the adapter's items by wrapping each
 * event model in a CheckItem, keeping the list order.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Wilma.Lib.V2.Models.Observation;

namespace Wilma.Droid.Adapters.Observation;

public class ObservationTimeAdapter(Context context, IList<CheckItem<ObservationEventModel>> list)
    : ArrayAdapter<CheckItem<ObservationEventModel>>(context, 0, list)
{
    public override View GetView(int position, View convertView, ViewGroup parent)
    {
        var item = GetItem(position);
        var data = item.Data;
        // Reuses a recycled row or else inflates listitem_observation_selector, using the Context
        // as an Activity to reach its inflater.
        var view = convertView ?? (Context as Activity).LayoutInflater.Inflate(Resource.Layout.listitem_observation_selector, parent, false);
        var caption = view.FindViewById<TextView>(Resource.Id.caption);
        // When Caption2 is present it is appended in brackets: 'Math' and '7A' give 'Math [7A]'.
        var caption2 = string.IsNullOrEmpty(data.Caption2) ? data.Caption : $"{data.Caption} [{data.Caption2}]";

        caption.Text = caption2;
        view.FindViewById<TextView>(Resource.Id.header).Text = data.TimeHeader;

        var checkBox = view.FindViewById<CheckBox>(Resource.Id.checkbox);
        // The position in the Tag lets CheckedChanged find the item, and the content description
        // gives screen readers the time and caption.
        checkBox.Tag = position;
        checkBox.ContentDescription = $"{data.TimeHeader} {caption2}";
        checkBox.Checked = item.IsChecked;
        checkBox.CheckedChange += CheckedChanged;
        return view;
    }

    private void CheckedChanged(object sender, CompoundButton.CheckedChangeEventArgs e)
    {
        var pos = (int)(sender as CheckBox).Tag;
        GetItem(pos).IsChecked = e.IsChecked;
    }

    internal static IList<CheckItem<ObservationEventModel>> UIBoxes(List<ObservationEventModel> scheduleList)
    {
        var lessonNoteCheckBox = new List<CheckItem<ObservationEventModel>>();
        foreach (var observationEventModel in scheduleList)
        {
            var lessonNoteModel = new CheckItem<ObservationEventModel>()
            {
                Data = observationEventModel
            };
            lessonNoteCheckBox.Add(lessonNoteModel);
        }

        return lessonNoteCheckBox;
    }
}
