/*
 * Shows a recipients text in a Material alert dialog with a close button. The text comes from the
 * fragment's Arguments under "recipients", is read in OnCreate, and goes into the popup layout's
 * message box when OnCreateDialog builds the dialog.
 */
using AndroidX.Fragment.App;
using AndroidX.AppCompat.App;
using Google.Android.Material.Dialog;
using Android.Views;
using Android.Widget;
using AndroidX.Activity;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.ViewModels.Contracts;
using Java.Lang;
using Android.OS;
using Android.Content;

namespace Wilma.Droid.Fragments
{
    public class RecipientPopupFragment : DialogFragment
    {
        private string _recipients;

        public override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _recipients = Arguments?.GetString("recipients");
        }

        public override View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public override Android.App.Dialog OnCreateDialog(Bundle? savedInstanceState)
        {
            // The Material builder is used through the AppCompat AlertDialog.Builder type.
            var builder = (AlertDialog.Builder)new MaterialAlertDialogBuilder(Activity);

            // No parent is given because the dialog hosts the view itself.
            var contactingUserView = Activity.LayoutInflater.Inflate(Resource.Layout.wilma_contact_popup, null);
            var messageBox = contactingUserView.FindViewById<TextView>(Resource.Id.message_box);
            messageBox.Text = _recipients;

            builder.SetView(contactingUserView)
                .SetNegativeButton(LocalizationHelper.GetLocalizedText("close"), (sender, args) =>
                {
                    // Close dismisses this fragment and its dialog together.
                    Dismiss();
                });

            return builder.Create();
        }
    }
}
