/*
 * Binds ScheduleModel items to list rows. Each row shows a time, a caption with optional detail in
 * parentheses, and rooms and teachers. It also shows a badge whose colour and alarm icon follow
 * the ongoing status that ScheduleViewModel reports. Update swaps the whole data set and notifies
 * the list so it redraws. GetView reuses a recycled row when one is given, so each varying view
 * property is set in every branch, and the row gets a combined content description for screen
 * readers.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using System.Linq;
using Android.Widget;
using AndroidX.Core.Content;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;
using Wilma.Core.ViewModels;
using Android.Views.Accessibility;
using Wilma.Core;


namespace Wilma.Droid.Adapters
{
	public class ScheduleListAdapter : ArrayAdapter<ScheduleModel>
	{
		public ScheduleListAdapter(Context context, IList<ScheduleModel> list)
			: base(context, 0, list)
		{
		}

		/// <summary>
		/// Updates list.
		/// </summary>
		/// <param name="list"></param>
		public void Update(IList<ScheduleModel> list)
		{
			// Clear, AddAll and NotifyDataSetChanged run in this order to replace the contents and
			// then redraw; list.ToArray() needs a non-null list.
			this.Clear();
			this.AddAll(list.ToArray());
			this.NotifyDataSetChanged();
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
			var schedule = GetItem(position);
			// A non-null convertView is a recycled row; otherwise a new row is inflated, which
			// needs the adapter's Context to be an Activity.
			var v = convertView ?? (Context as Android.App.Activity).LayoutInflater.Inflate(Resource.Layout.ScheduleItemView, parent, false);

			var time = v.FindViewById<TextView>(Resource.Id.timeView);
			var caption = v.FindViewById<TextView>(Resource.Id.captionView);
			var teacher = v.FindViewById<TextView>(Resource.Id.teacherView);
			var badge = v.FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.badgeView);
			var endTimeView = v.FindViewById<ImageView>(Resource.Id.endTimeView);
			var secondaryLogo = v.FindViewById<ImageView>(Resource.Id.secondaryLogo);
			var color = v.FindViewById<View>(Resource.Id.colorView);

			var tbuffer = ScheduleViewModel.Time(schedule);

			var statusChange = ScheduleViewModel.IsOnGoing(schedule);

			int bgcolor;

			// OnGoing gets indigo and an alarm icon, Ended gets grey and an alarm-off icon, and
			// any other status gets the blue colour and an alarm-on icon.
			if (statusChange == Enumerators.OnGoingStatus.OnGoing)
			{
				bgcolor = new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.indigo_500_custom));
				endTimeView.SetImageResource(Resource.Drawable.ic_alarm_white_24dp);
			}
			else if (statusChange == Enumerators.OnGoingStatus.Ended)
			{
				bgcolor = new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.grey_500));
				endTimeView.SetImageResource(Resource.Drawable.ic_alarm_off_white_24dp);
			}
			else
			{
				bgcolor = new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.blue_500_wilma));
				endTimeView.SetImageResource(Resource.Drawable.ic_alarm_on_white_24dp);
			}

			badge.SetCardBackgroundColor(bgcolor);

			if (color != null)
			{
				if (!string.IsNullOrEmpty(schedule.Color))
				{
					color.Visibility = ViewStates.Visible;
					// ParseColor throws for a string that is not a colour format it recognises.
					var col = Android.Graphics.Color.ParseColor(schedule.Color);
					color.SetBackgroundColor(col);
				}
				else
				{
					color.Visibility = ViewStates.Invisible;
				}
			}

			// True only when the item has a Group whose CourseId is 0; a null schedule or Group
			// makes the lifted comparison false.
			var drawSecondaryLogo = schedule?.Group?.CourseId == 0;
			if (secondaryLogo != null)
				secondaryLogo.Visibility = drawSecondaryLogo ? ViewStates.Visible : ViewStates.Invisible;

			//for course cancellations, the time is empty
			//since javascript parses an empty time to midnight date, tbuffer is not empty when empty time is given
			//(time is non-empty but contains empty string)
			time.Text = tbuffer;

			var classInfo = ScheduleViewModel.FullCaption(schedule);
			var className = ScheduleViewModel.Caption(schedule);
			// For caption "Math" and info "7A" the text is "Math  (7A)" with two spaces; empty
			// info leaves "Math " with a trailing space.
			caption.Text = className + " " + (!string.IsNullOrEmpty(classInfo) ? " (" + classInfo + ")" : "");

			var rooms = ScheduleViewModel.Rooms(schedule);
			var teachers = ScheduleViewModel.Teachers(schedule);

			// Rooms and teachers become "R1 / T1" when both are present, otherwise whichever one
			// is non-empty, otherwise an empty string.
			string contentDescriptionRooms = string.Empty;
			if (!string.IsNullOrEmpty(rooms) && !string.IsNullOrEmpty(teachers))
			{
				contentDescriptionRooms = string.Join(" / ", new[] { rooms, teachers });
			}
			else if (!string.IsNullOrEmpty(rooms))
			{
				contentDescriptionRooms = rooms;
			}
			else if (!string.IsNullOrEmpty(teachers))
			{
				contentDescriptionRooms = teachers;
			}

			teacher.Text = contentDescriptionRooms;

			// The description joins time, caption text and the rooms/teachers text with spaces.
			// The delegate below is set to null for rows without the secondary logo, so a recycled
			// row does not keep the clickable flag from an earlier item.
			v.ContentDescription = $"{tbuffer} {caption.Text} {contentDescriptionRooms}";
			// Set the accessibility delegate for better screen reader handling
			v.SetAccessibilityDelegate(drawSecondaryLogo ? new ListItemAccessibilityDelegate() : null);

			v.ImportantForAccessibility = ImportantForAccessibility.Yes;

			return v;
		}
	}
}
