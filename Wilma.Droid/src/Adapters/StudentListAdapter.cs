/*
 * Shows students wrapped in CheckItem as rows with a name, a checkbox and away details. The
 * checkbox and the away colour, title and guardian note only appear when SelectionMode is
 * Selectable. Each checkbox stores its row position in Tag, and CheckedChanged uses that tag to
 * write the new state back to the matching CheckItem, so the IsChecked flags hold the selection.
 * UIElements wraps plain students into CheckItem entries for the adapter's list.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Java.Lang;
using Wilma.Droid.Adapters;
using Wilma.Lib.V2.Models;
using Object = Java.Lang.Object;

namespace Wilma.Droid.Adapters
{
    public class StudentListAdapter : ArrayAdapter<CheckItem<WilmaStudentModel>>
	{
		public StudentListSelectionMode SelectionMode;

		public StudentListAdapter(Context context, IList<CheckItem<WilmaStudentModel>> list)
			: base(context, 0, list)
		{
		}

		/// <summary>
		/// Gets the view.
		/// </summary>
		/// <returns>The view.</returns>
		/// <param name="position">Position.</param>
		/// <param name="convertView">Convert view.</param>
		/// <param name="parent">Parent.</param>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var v = convertView ?? (Context as Activity).LayoutInflater.Inflate(Resource.Layout.StudentListItemView, parent, false);
            var checkitem = GetItem(position);
			var student = checkitem.Data;
            var caption = v.FindViewById<TextView>(Resource.Id.namesLabel);

			caption.Text = student.Title;

            var check = v.FindViewById<CheckBox>(Resource.Id.checkbox);
            // Tag is refreshed on every bind, so a recycled checkbox points at its current row.
            check.Tag = position;
            // Invisible rather than Gone keeps the checkbox's space in the row when selection is
            // off.
            check.Visibility = (SelectionMode == StudentListSelectionMode.Selectable)? ViewStates.Visible : ViewStates.Invisible;
            check.Enabled = true;
            // The handler is attached before Checked is set, so setting Checked can call
            // CheckedChanged, which writes the same value back to this item.
            check.CheckedChange += CheckedChanged;
            check.Checked = checkitem.IsChecked;
            check.ContentDescription = student.Title;

            var awayTypeTitle = v.FindViewById<TextView>(Resource.Id.awayTypeTitle);
            var awayTypeColor = v.FindViewById<View>(Resource.Id.awayTypeColor);
            var awayTypeGuardianNote = v.FindViewById<TextView>(Resource.Id.awayTypeGuardianNote);

            // The away colour falls back to transparent and the title and note fall back to Gone,
            // so a recycled row does not keep a previous student's details.
            if (SelectionMode == StudentListSelectionMode.Selectable && !string.IsNullOrEmpty(student.AwayTypeColor))
            {
                var col = Android.Graphics.Color.ParseColor(student.AwayTypeColor);
                awayTypeColor.SetBackgroundColor(col);
            }
            else
            {
                awayTypeColor.SetBackgroundColor(Android.Graphics.Color.Transparent);
            }

            if (SelectionMode == StudentListSelectionMode.Selectable && !string.IsNullOrEmpty(student.AwayTypeText))
            {
                awayTypeTitle.Visibility = ViewStates.Visible;
                awayTypeTitle.Text = student.AwayTypeText;
            }
            else
            {
                awayTypeTitle.Visibility = ViewStates.Gone;
            }

            if (SelectionMode == StudentListSelectionMode.Selectable && !string.IsNullOrEmpty(student.AwayTypeGuardianNote))
            {
                awayTypeGuardianNote.Visibility = ViewStates.Visible;
                awayTypeGuardianNote.Text = student.AwayTypeGuardianNote;
            }
            else
            {
                awayTypeGuardianNote.Visibility = ViewStates.Gone;
            }

			return v;
		}

        /// <summary>
        /// Reads the row position from the checkbox Tag and stores the new checked state on that
        /// CheckItem; the position must still be inside the adapter's items.
        /// </summary>
        private void CheckedChanged(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            var position = (int)((CheckBox)sender).Tag;
            var student = GetItem(position);
            student.IsChecked = e.IsChecked;
        }

        /// <summary>
        /// Wraps each student in a new CheckItem with only Data set, in the same order; an empty
        /// input gives an empty list.
        /// </summary>
        internal static IList<CheckItem<WilmaStudentModel>> UIElements(IEnumerable<WilmaStudentModel> students) 
        {
            var selUsers = new List<CheckItem<WilmaStudentModel>>();
            foreach (var item in students)
			{
                selUsers.Add(new CheckItem<WilmaStudentModel>
				{
					Data = item,
				});
            }
            return selUsers;
        }

        /// <summary>
        /// None hides the checkbox and away details; Selectable shows them.
        /// </summary>
        public enum StudentListSelectionMode
        {
            None = 0,
            Selectable = 1,
        }
    }
}
