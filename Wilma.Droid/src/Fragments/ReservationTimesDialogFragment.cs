/*
 * Shows a Material alert dialog with three reservation time strings (available, reserved and used)
 * and a flag that switches the dialog into an under-limit style. Callers build the arguments with
 * Args and assign them to Arguments before showing the fragment. OnCreateDialog reads the same
 * four keys back, fills the inflated layout and adds one close button that dismisses the dialog.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Dialog;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid.Fragments
{
    public class ReservationTimesDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        /// <summary>
        /// Bundle keys shared by Args and OnCreateDialog; renaming a key on one side only makes the
        /// getters return null strings or false.
        /// </summary>
        private const string PARAM_AVAILABLE = "PARAM_AVAILABLE";
        private const string PARAM_RESERVED = "PARAM_RESERVED";
        private const string PARAM_USED = "PARAM_USED";
        private const string PARAM_ISUNDERMINUS = "PARAM_ISUNDERMINUS";
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            string available = Arguments.GetString(PARAM_AVAILABLE);
            string reserved = Arguments.GetString(PARAM_RESERVED);
            string used = Arguments.GetString(PARAM_USED);
            bool isUnderMinus = Arguments.GetBoolean(PARAM_ISUNDERMINUS);

            MaterialAlertDialogBuilder builder = new MaterialAlertDialogBuilder(Activity);
            // Inflated with a null parent because the dialog builder, not a view group, hosts the
            // layout through SetView.
            View view = Activity.LayoutInflater.Inflate(Resource.Layout.reservation_times_dialogfragment, null);
            TextView timeAvailable = view.FindViewById<TextView>(Resource.Id.timeAvailable);
            TextView timeReserved = view.FindViewById<TextView>(Resource.Id.timeReserved);
            TextView timeUsed = view.FindViewById<TextView>(Resource.Id.timeUsed);
            LinearLayout underReservationOuterLayout = view.FindViewById<LinearLayout>(Resource.Id.underReservationOuterLayout);
            View dialogLineView = view.FindViewById<View>(Resource.Id.dialogLineView);

            timeAvailable.Text = available;
            timeReserved.Text = reserved;
            timeUsed.Text = used;

            // The flag switches three things together: the extra under-reservation section, the
            // divider background and the colour of the available time. The else branch resets each
            // of them, so the two states stay symmetric.
            if (isUnderMinus)
            {
                underReservationOuterLayout.Visibility = ViewStates.Visible;
                dialogLineView.SetBackgroundResource(Resource.Drawable.dialogUnderReservationBackground);
                timeAvailable.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(this.Context, Resource.Color.underLimitCalendarDay)));
            }
            else
            {
                underReservationOuterLayout.Visibility = ViewStates.Gone;
                dialogLineView.SetBackgroundResource(Resource.Drawable.dividerColor);
                timeAvailable.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(this.Context, Resource.Color.dialogAvailableTime)));
            }

            // The close label comes from the localization helper under the key close, and clicking
            // it goes through CancelClickHandler.
            builder
                .SetView(view)
                .SetNegativeButton(LocalizationHelper.GetLocalizedText("close"), CancelClickHandler);
            return builder.Create();
        }

        private void CancelClickHandler(object sender, DialogClickEventArgs e)
        {
            Dismiss();
        }

        /// <summary>
        /// Packs the values under the same keys that OnCreateDialog reads, for assignment to
        /// Arguments before Show is called.
        /// </summary>
        public static Bundle Args(string available, string reserved, string used, bool isUnderMinus)
        {
            var bundle = new Bundle();
            bundle.PutString(PARAM_AVAILABLE, available);
            bundle.PutString(PARAM_RESERVED, reserved);
            bundle.PutString(PARAM_USED, used);
            bundle.PutBoolean(PARAM_ISUNDERMINUS, isUnderMinus);
            return bundle;
        }
    }
}
