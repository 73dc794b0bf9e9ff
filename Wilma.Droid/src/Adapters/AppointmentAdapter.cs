/*
 * Builds rows for appointments in a detailed layout. Participating items get a highlighted
 * background. Time, enrollment and info text are shown only when present. updateTextView hides
 * empty fields and clears their text, and the info label follows the info field's visibility, so a
 * recycled row never shows values from an earlier appointment.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.Messaging.V1;
using Resource = Wilma.Droid.Resource;

namespace Wilma.Droid.Adapters
{
    public class AppointmentAdapter : ArrayAdapter<AppointmentModel>
    {
        public AppointmentAdapter(Context context, IList<AppointmentModel> list) : base(context, 0, list)
        {

        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? (this.Context as Android.App.Activity).LayoutInflater.Inflate(Resource.Layout.item_appointment_detailed, parent, false);
            var model = base.GetItem(position);

            // The background is set for participating items and cleared otherwise, so a
            // recycled row does not keep the participating look of an earlier item.
            if (model.IsParticipating)
            {
                view.Background = AndroidX.Core.Content.ContextCompat.GetDrawable(Context, Resource.Drawable.item_participating_background);

            }
            else
            {
                view.Background = null;
            }
            // Each text field goes through updateTextView, which decides both its text and whether
            // it takes up space in the row.
            var textview = view.FindViewById<TextView>(Resource.Id.appointment_id_time_led_placeholder);
            updateTextView(textview ,model.TimeSingleRow);
           
            textview = view.FindViewById<TextView>(Resource.Id.appointment_id_enrollment_led_placeholder);
            updateTextView(textview, model.EnrollmentSingleRow);

            // The info label is null-checked because the layout may not contain it; the info field
            // below is not checked.
            var textview_infolbl= view.FindViewById<TextView>(Resource.Id.appointment_TextView_InfoLabel);
            if (textview_infolbl != null)
            {
                string infoHeading = LocalizationHelper.GetLocalizedText("info");

                // A colon is added only when the localized heading lacks one, so "Info" becomes
                // "Info:" and "Info:" stays as it is.
                textview_infolbl.Text = infoHeading.EndsWith(":") ? infoHeading : infoHeading + ":";
                // The label is hidden by the same empty test that updateTextView applies to the
                // info text, so a label never appears without its value.
                textview_infolbl.Visibility = string.IsNullOrEmpty(model.Info) ? ViewStates.Gone : ViewStates.Visible;
            }
            textview = view.FindViewById<TextView>(Resource.Id.appointment_id_info_led_placeholder);
            updateTextView(textview, model.Info);

            return view;
        }


        /// <summary>
        /// Non-empty text makes the view visible and sets the text. Null or empty text hides the
        /// view and sets an empty string, so a reused row cannot keep old text.
        /// </summary>
        void updateTextView(TextView view, string text)
        {
                if (!string.IsNullOrEmpty(text))
                {
                    view.Visibility = ViewStates.Visible;
                    view.Text = text;
                    
                }
                else
                {
                    view.Visibility = ViewStates.Gone;
                    view.Text = string.Empty;
                }
        }
    }


}
