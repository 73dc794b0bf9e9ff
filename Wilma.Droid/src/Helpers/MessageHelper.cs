/*
 * Shows short confirmation and error messages with an icon. A Snackbar is used where a host view
 * can be found, and a toast built from the toast_notification layout otherwise. The short-message
 * overloads choose by Android version: from API 30 (R) they show a 3.5 second Snackbar, and below
 * that they show the custom toast. The error method always tries a Snackbar on the content view
 * first, and falls back to the toast only when no view exists, logging an analytics event for that
 * case. Each public method returns quietly for a null, finishing or destroyed activity, and
 * reports any exception to crash tracking.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.Core.Graphics.Drawable;
using AndroidX.Fragment.App;
using Google.Android.Material.Snackbar;
using Microsoft.Maui.ApplicationModel;
using Toast = Android.Widget.Toast;
using Wilma.Utils.Crashlytics.Analytics;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Helpers
{
    public static class MessageHelper
    {
        public static void ShowShortMessage(Android.App.Activity activity, int iconResourceId, string message, ToastLength toastLength = ToastLength.Short)
        {
            if (activity == null || activity.IsFinishing || activity.IsDestroyed)
            {
                return;
            }

            try
            {
                var notificationView = LayoutInflater.From(activity).Inflate(Resource.Layout.toast_notification,
                    null); // Doesn't need root

                if (Build.VERSION.SdkInt >= BuildVersionCodes.R)
                {
                    // The MainView id is tried first, and the window's root view is the fallback.
                    var view = activity.FindViewById<View>(Resource.Id.MainView) ?? activity?.Window?.DecorView.RootView;
                    if (view != null)
                    {
                        ShowSnackBar(iconResourceId, message, activity, view);
                    }
                    else
                    {
                        // When neither view exists, the message is not shown; only an analytics
                        // event records the activity state.
                        Analytics.TrackEvent("No_view_for_short_message", new Dictionary<string, string>()
                            { { "Activity.IsDestroyed", activity?.IsDestroyed.ToString() }, { "Activity.IsFinishing", activity?.IsFinishing.ToString() } });
                    }
                }
                else
                {
                    ShowToast(iconResourceId, message, toastLength, notificationView, activity);
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        public static void ShowShortMessage(Fragment fragment, int iconResourceId, string message, ToastLength toastLength = ToastLength.Short)
        {
            // The liveness check uses the platform's current activity, not the fragment's host;
            // that activity also styles the Snackbar or inflates the toast.
            var activity = Platform.CurrentActivity;

            if (activity == null || activity.IsFinishing || activity.IsDestroyed)
            {
                return;
            }

            try
            {
                if (Build.VERSION.SdkInt >= BuildVersionCodes.R)
                {
                    // RequireView throws when the fragment has no view, and that exception is
                    // caught and tracked below.
                    var view = fragment.RequireView();
                    if (view != null)
                    {
                        ShowSnackBar(iconResourceId, message, activity, view);
                    }
                }
                else
                {
                    var notificationView =
                        LayoutInflater.From(activity).Inflate(Resource.Layout.toast_notification, null);
                    ShowToast(iconResourceId, message, toastLength, notificationView, activity);
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        public static void ShowErrorMessage(Android.App.Activity activity, int iconResourceId, string message, ToastLength toastLength = ToastLength.Long)
        {
            if (activity == null || activity.IsFinishing || activity.IsDestroyed)
            {
                return;
            }

            try
            {
                // The framework content view is tried first, then the window's decor view.
                var view = activity.FindViewById(Android.Resource.Id.Content) ??
                           activity.Window?.DecorView;
                if (view != null)
                {
                    // Only Short maps to LengthShort; any other value, including Long, gives
                    // LengthLong.
                    var duration = toastLength == ToastLength.Short
                        ? Snackbar.LengthShort
                        : Snackbar.LengthLong;

                    var snackbar = Snackbar.Make(view, message ?? string.Empty, duration);

                    // snackbar_text is the id of the Snackbar's message view; if it is not found,
                    // the text keeps the default Snackbar styling and has no icon.
                    var messageLabel = snackbar.View.FindViewById(Resource.Id.snackbar_text) as TextView;

                    if (messageLabel != null)
                    {
                        messageLabel.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(activity, Resource.Color.colorNotificationTextColor)));
                        var drawable = ContextCompat.GetDrawable(activity, iconResourceId);
                        
                        if (drawable != null)
                        {
                            // Mutate gives this drawable its own state, so the tint does not
                            // change other drawables loaded from the same resource.
                            drawable = drawable.Mutate();
                            // The icon is tinted with colorIconTint here, while ShowSnackBar tints
                            // it with the text color.
                            DrawableCompat.SetTint(drawable, ContextCompat.GetColor(activity, Resource.Color.colorIconTint));
                            messageLabel.SetCompoundDrawablesWithIntrinsicBounds(drawable, null, null, null);
                            
                            // 8 dp is converted to pixels, for example 16 px at a display density
                            // of 2.0.
                            int iconPadding = (int) TypedValue.ApplyDimension(ComplexUnitType.Dip, 8, activity.Resources.DisplayMetrics);
                            messageLabel.CompoundDrawablePadding = iconPadding;
                            messageLabel.Gravity = GravityFlags.CenterVertical;
                        }
                    }
                    snackbar.Show();
                    return;
                }

                // This is reached only when neither the content view nor the decor view exists.
                Analytics.TrackEvent("No_view_for_error_message", new Dictionary<string, string>()
                    { { "Activity.IsDestroyed", activity.IsDestroyed.ToString() }, { "Activity.IsFinishing", activity.IsFinishing.ToString() } });
                var notificationView =
                    LayoutInflater.From(activity).Inflate(Resource.Layout.toast_notification, null);
                ShowToast(iconResourceId, message, toastLength, notificationView, activity);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
        
        /// <summary>
        /// The layout must contain toast_icon and toast_text. If either is missing, the null view
        /// throws here, and the calling method catches that exception.
        /// </summary>
        private static void ShowToast(int iconResourceId, string message, ToastLength toastLength, View layout, Android.App.Activity activity)
        {
            var image = layout.FindViewById<ImageView>(Resource.Id.toast_icon);
            image.SetImageResource(iconResourceId);
            var text = layout.FindViewById<TextView>(Resource.Id.toast_text);
            text.Text = message;

            var toast = new Toast(activity);
            toast.SetGravity(GravityFlags.Bottom, 0, 0);
            toast.Duration = toastLength;   
            toast.View = layout;
            toast.Show();
        }
        
        /// <summary>
        /// Unlike ShowErrorMessage, the duration is a fixed 3500 ms whatever length was asked for,
        /// and the icon takes the text color.
        /// </summary>
        private static void ShowSnackBar(int iconResourceId, string message, Android.App.Activity activity, View view)
        {
            if (view != null)
            {
                const int duration = 3500;
                var snackbar = Snackbar.Make(view, message ?? string.Empty, duration);
                var messageLabel = snackbar.View.FindViewById(Resource.Id.snackbar_text) as TextView;
                
                if (messageLabel != null)
                {
                    messageLabel.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(activity, Resource.Color.colorNotificationTextColor)));
                    var drawable = ContextCompat.GetDrawable(activity, iconResourceId);
                    
                    if (drawable != null)
                    {
                        drawable = drawable.Mutate();
                        DrawableCompat.SetTint(drawable, ContextCompat.GetColor(activity, Resource.Color.colorNotificationTextColor));
                        messageLabel.SetCompoundDrawablesWithIntrinsicBounds(drawable, null, null, null);
                        
                        int iconPadding = (int) TypedValue.ApplyDimension(ComplexUnitType.Dip, 8, activity.Resources.DisplayMetrics);
                        messageLabel.CompoundDrawablePadding = iconPadding;
                        messageLabel.Gravity = GravityFlags.CenterVertical;
                    }
                }
                snackbar.Show();
            }
        }
    }
}
