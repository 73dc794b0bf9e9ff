/*
 * Lists editable reservations, one row per ReservationModel, showing start and end times. A date
 * caption is added when a time falls on a different day than the adapter's reference date. The
 * rows themselves cannot be selected. Instead, the start-time container, end-time container and
 * delete icon carry the reservation Id in their Tag, and their click handlers look that
 * reservation up in the same list and pass it to the hosting activity through
 * IReservationdEditorListener. The same listener decides whether a row shows its error frame, so
 * the activity passed in must implement that interface or construction fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Widget;
using Wilma.Lib.V2.Models.EarlyEdu;
using Android.Views;
using Android.App;
using Android.Content.Res;
using Wilma.Droid.Activities;
using Wilma.Droid.Extensions;
using Android.Graphics.Drawables;
using Wilma.Lib.V2.DataSources.Json;
using AndroidX.Fragment.App;
using Resource = Wilma.Droid.Resource;

namespace Wilma.Droid.Adapters
{
    public class ReservationEditAdapter : ArrayAdapter<ReservationModel>
    {
        private readonly IList<ReservationModel> _reservations;
        /// <summary>
        /// Reference day: start and end dates on this day show only a time.
        /// </summary>
        private readonly DateTime _todayDate;
        private readonly IReservationdEditorListener _listener;

        public ReservationEditAdapter(FragmentActivity context, DateTime dateTime, IList<ReservationModel> items) : base(context, 0, items)
        {
            _reservations = items;
            _todayDate = dateTime;
            try
            {
                // Any failed cast is rethrown as InvalidCastException naming the activity class,
                // so a host without the interface fails at construction rather than on its first
                // click.
                _listener = ((IReservationdEditorListener)context);
            }
            catch
            {
                throw new InvalidCastException(context.LocalClassName + " must implement IReservationdEditorListener");
            }
        }

        /// <summary>
        /// Rows never react to list selection; only the tagged child views respond to input.
        /// </summary>
        public override bool IsEnabled(int position)
        {
            return false;
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Views are recycled, so everything below is re-bound on each call, including
            // handlers, tags and the error background.
            var view = convertView ?? ((Context as Activity).LayoutInflater.Inflate
                                                            (Resource.Layout.ReservationItemEdit, parent, false));

            var txtReservationStartTime = view.FindViewById<TextView>(Resource.Id.reservationStartTime);
            var txtReservationStarDate = view.FindViewById<TextView>(Resource.Id.reservationStartDateCaption);

            var txtReservationEndTime = view.FindViewById<TextView>(Resource.Id.reservationEndTime);

            var textEndDate = view.FindViewById<TextView>(Resource.Id.reservationEndDateCaption);
            var errorFlag = view.FindViewById<View>(Resource.Id.errorFlag);


            var item = GetItem(position);

            SetErrorState(errorFlag, item);

            var startTimeContainer = view.FindViewById<View>(Resource.Id.reservationStartTimeContainer);
            // Removing before adding keeps a recycled view at one subscription. The handler is a
            // shared method, so the Tag alone identifies the reservation.
            startTimeContainer.Click -= EditStartTimeClick;
            startTimeContainer.Click += EditStartTimeClick;
            startTimeContainer.Tag = item.Id;

            // Formatted with the invariant culture as 24-hour hours and minutes.
            txtReservationStartTime.Text = item.StartDate.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture) ?? "";  //convert in needed time format
            
            //Date
            if(item.StartDate.Date.Equals(_todayDate.Date) || item.StartDate.Date.Equals(DateTime.MinValue))
            {
                // The caption is hidden when the start falls on the reference day or equals
                // DateTime.MinValue. For example, a start on the day after the reference day shows
                // both the HH:mm time and a dd.MM.yyyy caption.
                txtReservationStarDate.Visibility = ViewStates.Gone;
                txtReservationStarDate.Text = string.Empty;
            }
            else {
                txtReservationStarDate.Visibility = ViewStates.Visible;
                txtReservationStarDate.Text = item.StartDate.ToString("dd.MM.yyyy") ?? "";  //convert in needed time format
            }



            var endTimeContainer = view.FindViewById<View>(Resource.Id.reservationEndTimeContainer);
            endTimeContainer.Click -= EditEndTimeClick;
            endTimeContainer.Click += EditEndTimeClick;
            endTimeContainer.Tag = item.Id;

            txtReservationEndTime.Text = item.EndDate.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture) ?? "";  //convert in needed time format
            // The end time stays disabled while the start date is DateTime.MinValue.
            txtReservationEndTime.Enabled = !item.StartDate.Date.Equals(DateTime.MinValue);

            //Date
            if (item.EndDate.Date.Equals(_todayDate.Date) || item.EndDate.Date.Equals(DateTime.MinValue))
            {
                // Same rule as the start-date caption: hidden on the reference day or for
                // DateTime.MinValue.
                textEndDate.Visibility = ViewStates.Gone;
                textEndDate.Text = string.Empty;
            }
            else
            {
                textEndDate.Visibility = ViewStates.Visible;
                textEndDate.Text = item.EndDate.ToString("dd.MM.yyyy") ?? "";  //convert in needed time format
            }
            
            var btnDelete = view.FindViewById<ImageView>(Resource.Id.reservationDeleteBtn);
            btnDelete.Tag = item.Id;
            // Same remove-then-add pattern as the time containers.
            btnDelete.Click -= Delete_btn_click; 
            btnDelete.Click += Delete_btn_click;

           return view;
        }
        private bool SaveHasFailed(ReservationModel item) => _listener.SaveHasFailed(item);

        /// <summary>
        /// Does nothing when either argument is null. Otherwise the background is cleared
        /// explicitly, so a recycled row never keeps a previous item's error frame.
        /// </summary>
        private void SetErrorState(View errorBox, ReservationModel item)
        {
            if (item == null || errorBox == null)
                return;

            if (SaveHasFailed(item))
                errorBox.SetBackgroundResource(Resource.Drawable.rounded_corner);
            else
                errorBox.Background = null;
        }

        private void Delete_btn_click(object sender, EventArgs e)
        {
            // Tag holds the Id stored in GetView. The lookup returns null when no reservation in
            // the list has that Id, and the result is passed to the listener as is.
            var presenceId = (int) (sender as ImageView).Tag;
            var presence = _reservations.FirstOrDefault(p => p.Id.Equals(presenceId));
            _listener.DeleteClicked(presence);
        }

        private void EditEndTimeClick(object sender, EventArgs e)
        {
            var itemId = (int)(sender as View).Tag;
            var presence = _reservations.FirstOrDefault(p => p.Id.Equals(itemId));
            _listener.EndTimeClicked(presence);
        }

        private void EditStartTimeClick(object sender, EventArgs e)
        {
            var itemId = (int)(sender as View).Tag;
            var presence = _reservations.FirstOrDefault(p => p.Id.Equals(itemId));
            _listener.StartTimeClicked(presence);
        }
    }
}
