/*
 * Shows an error response as a Material alert dialog with a close button, an optional login button
 * and an optional error-code line under the message. The dialog body is built in code as a
 * vertical layout of text views. The dialog itself is created and shown on the main thread.
 * Nothing is shown unless the context is an activity that is neither finishing nor destroyed. Any
 * exception while building the dialog is reported to crash tracking together with the message text
 * and is not rethrown.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Widget;
using Google.Android.Material.Dialog;
using Microsoft.Maui.ApplicationModel;
using Wilma.Core.Utils;
using Wilma.Lib.V2.Helpers;
using Wilma.Utils.Crashlytics.Crashes;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace Wilma.Droid.Helpers
{
    internal class ErrorDialogHandler : IDialogHandler
    {
        private readonly Context _context;

        public ErrorDialogHandler(Context context)
        {
            _context = context;
        }

        public void ShowDialog(ExceptionHandlerResponse response)
        {
            // A dialog needs an activity window, so an application or service context shows
            // nothing.
            if (_context is not Activity activity)
            {
                return;
            }

            // A finishing or destroyed activity can no longer host a window, so no dialog is
            // attempted.
            if (activity.IsFinishing || activity.IsDestroyed)
            {
                return;
            }

            try
            {
                MaterialAlertDialogBuilder builder = new(activity);
                builder
                    .SetTitle(response.MessageTitle)
                    .SetNegativeButton(LocalizationHelper.GetLocalizedText("close"), CancelClickHandler);
                // The login button is added only when the response asks for it; its handler opens
                // MainActivity.
                if (response.ShowLogin)
                {
                    builder.SetPositiveButton(LocalizationHelper.GetLocalizedText("login_button"), LoginClickHandler);
                }

                var linearLayout = new LinearLayout(activity);
                var message = new TextView(activity);
                message.SetPadding(5, 5, 5, 5);
                TextViewCompat.SetTextAppearance(message, Resource.Style.AlertTextAppearance);
                message.Text = response.MessageDescription;
                message.SetTextSize(ComplexUnitType.Sp, 16);
                linearLayout.AddView(message);
                // The code line is added only for a non-empty error id; for example, id 42 shows
                // the localized error-code noun followed by ": 42".
                if (!string.IsNullOrEmpty(response.ErrorId))
                {
                    var errorId = new TextView(activity);
                    errorId.SetPadding(5, 8, 5, 5);
                    errorId.Text = LocalizationHelper.GetLocalizedText("WilmaErrorCodeNoun") + ": " + response.ErrorId;

                    // Before API 23 TextView.SetTextAppearance needs a context argument, so a
                    // separate compat style is applied there.
                    if (Build.VERSION.SdkInt < BuildVersionCodes.M)
                    {
                        errorId.SetTextAppearance(activity, Resource.Style.ErrorIdTextAppearance_Compat);
                    }
                    else
                    {
                        errorId.SetTextAppearance(Resource.Style.ErrorIdTextAppearance);
                    }

                    errorId.SetTextSize(ComplexUnitType.Sp, 12);
                    linearLayout.AddView(errorId);
                }

                linearLayout.Orientation = Orientation.Vertical;
                linearLayout.SetPadding(50, 40, 50, 10);
                builder.SetView(linearLayout);
                // Create and Show run later on the main thread, outside this try block.
                MainThread.BeginInvokeOnMainThread(() => builder.Create().Show());
            }
            catch (System.Exception ex)
            {
                Crashes.TrackError(ex, new Dictionary<string, string>() { { "alert-message", response.MessageDescription } });
            }
        }

        /// <summary>
        /// Opens MainActivity from the stored context and then closes the dialog; with no context
        /// it only closes the dialog.
        /// </summary>
        private void LoginClickHandler(object sender, DialogClickEventArgs e)
        {
            if (_context is null)
            {
                (sender as AlertDialog)?.Dismiss();
                return;
            }

            Intent intent = new(_context, typeof(Activities.MainActivity));
            _context.StartActivity(intent);
            (sender as AlertDialog)?.Dismiss();
        }

        private void CancelClickHandler(object sender, DialogClickEventArgs e)
        {
            (sender as AlertDialog)?.Dismiss();
        }
    }
}
