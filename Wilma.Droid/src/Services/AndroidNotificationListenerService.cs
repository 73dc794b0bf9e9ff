/*
 * Receives Firebase Cloud Messaging events and turns each data message into a local Android
 * notification. OnMessageReceived copies string values from the message's data map into a
 * WilmaNotificationData. SendNotification then builds a notification whose tap opens MainActivity
 * with that object serialized to JSON. Its title is a string resource read through a context
 * switched to the app's chosen language by LocalizationService.LocaleUpdateResources. New
 * registration tokens go to the ITokenHandler resolved from the IoC container.
 */
using System;
using System.Linq;
using System.Text;
using Android.App;
using System.Net.Http;
using System.Net.Http.Json;
using Wilma.Lib.V2.Models;
using Microsoft.Maui.ApplicationModel;
using Android.Media;
using Android.OS;
using Firebase.Messaging;
using Newtonsoft.Json;
using Android.Content;
using Wilma.Lib.V2.Helpers;
using AndroidX.Core.App;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Droid.Services
{
    /// <summary>
    /// Exported = false keeps other apps from starting the service; the intent filter matches
    /// Firebase's messaging event.
    /// </summary>
    [Service(Name = "fi.dorrolor.wilma.AndroidNotificationListenerService",
        Exported = false), IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class AndroidNotificationListenerService : FirebaseMessagingService
    {
        public static string CHANNEL_ID = "CHANNEL_ID";
        public override void OnNewToken(string token)
        {
            Core.IoC.Resolve<ITokenHandler>().SaveToken(token);
        }

        public override void OnMessageReceived(RemoteMessage remoteMessage)
        {
            // Absent keys leave their variable null. Empty or missing m_id and o_id become 0, and
            // Convert.ToInt32 also turns a null id or type into 0, so a missing type gives
            // UserLevel value 0.
            var message = remoteMessage.Data;

            message.TryGetValue("message", out var msg);
            message.TryGetValue("url", out var url);
            message.TryGetValue("m_id", out var m_id);
            message.TryGetValue("o_id", out var o_id);
            message.TryGetValue("id", out var id);
            message.TryGetValue("type", out var type);

            var notificationData = new WilmaNotificationData() { 
                MessageText = msg, 
                MessageID = string.IsNullOrEmpty(m_id) ? 0 : Convert.ToInt64(m_id), 
                ObservationID = string.IsNullOrEmpty(o_id) ? 0 : Convert.ToInt32(o_id), 
                UserID = Convert.ToInt32(id), 
                UserLevel =(Enumerators.UserLevel)Convert.ToInt32(type), 
                WilmaUrl = url 
            };
            SendNotification(notificationData);
        }

        Android.Content.Context SetContextLanguage()
        {
            try
            {
                return LocalizationService.LocaleUpdateResources(Microsoft.Maui.ApplicationModel.Platform.AppContext, (Wilma.Lib.V2.Constants.Enumerators.Languages)LocalizationHelper.SelectedLanguage); // App language may differ from device language
            }
            catch (Exception ex)
            {
                // Any failure, including a language value the switch does not map, falls back to
                // the unlocalized application context.
                return Microsoft.Maui.ApplicationModel.Platform.AppContext;
            }
        }

        private void SendNotification(WilmaNotificationData notificationData)
        {
            NotificationManager notificationManager = (NotificationManager)GetSystemService(NotificationService);
            if (notificationManager == null)
            {
                return;
            }

            if (Build.VERSION.SdkInt >= BuildVersionCodes.N //Checking Android's version
                && !notificationManager.AreNotificationsEnabled()) //Checking if the app's notification permission is active
            {
                return;
            }

            NotificationCompat.Builder builder;

            var intent = new Intent(this, typeof(Wilma.Droid.Activities.MainActivity));
            // The JSON payload travels in the "notification" extra; ClearTop closes any activities
            // above an existing MainActivity in the task.
            intent.PutExtra("notification", JsonConvert.SerializeObject(notificationData));
            intent.AddFlags(ActivityFlags.ClearTop);

            // UpdateCurrent with request code 0 lets a newer message replace the extras of an
            // earlier pending intent; Immutable is added only from API 23, where the flag exists.
            var pendingFlags = PendingIntentFlags.UpdateCurrent;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                pendingFlags |= PendingIntentFlags.Immutable;
            }

            var pendingIntent = PendingIntent.GetActivity(this, 0, intent, pendingFlags);

            string isNotification = string.Empty;
            try
            {
                // If the resource lookup throws, the title stays an empty string.
                isNotification = SetContextLanguage().GetString(Wilma.Droid.Resource.String.isNotificationEnabled);
            }
            catch { }

            builder = new NotificationCompat.Builder(this, CHANNEL_ID)
                .SetSmallIcon(Resource.Drawable.ic_notification)
                .SetColor(AndroidX.Core.Content.ContextCompat.GetColor(Android.App.Application.Context, Resource.Color.wilma_color))
                .SetContentTitle(isNotification)
                .SetContentText(notificationData.MessageText)
                .SetStyle(new NotificationCompat.BigTextStyle().BigText(notificationData.MessageText))
                .SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
                .SetAutoCancel(true)
                .SetContentIntent(pendingIntent);

            // The fixed id 0 makes each new message replace the notification already shown rather
            // than add another.
            notificationManager.Notify(0, builder.Build());
        }
    }
}
