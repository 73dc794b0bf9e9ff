/*
 * Exposes push-notification settings by forwarding to the push service and subscribes or
 * unsubscribes every server known to the session. Each server is handled in its own try block, so
 * a failure on one is reported to crash tracking and the loop moves on to the rest.
 */
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Core.ViewModels
{
    public class SettingsViewModel(
        ISessionService sessionService,
        IPushNotificationService pushNotificationService)
        : ISettingsViewModel
    {
        private readonly IPushNotificationService _pushNotificationService = pushNotificationService;
        public ISessionService SessionService { get; } = sessionService;

        public async Task<bool> CanSetPushNotificationsState() => await _pushNotificationService.GetCanEnablePushNotification();

        public async Task<bool> ArePushNotificationsEnabled() => await _pushNotificationService.GetPushNotificationsState();

        public async Task SetPushNotificationsState(bool onOff) => await _pushNotificationService.SetPushNotificationsState(onOff);

        /// <summary>
        /// Subscribes servers one after another; an exception is tracked and does not stop the
        /// remaining subscriptions.
        /// </summary>
        public async Task SubscribeNotificationChannels()
        {
            var userModels = SessionService.GetServers();
            foreach (var userModel in userModels)
            {
                try
                {
                    await _pushNotificationService.Subscribe(userModel);
                }
                catch (Exception e)
                {
                    Crashes.TrackError(e);
                }
            }
        }

        /// <summary>
        /// Mirrors SubscribeNotificationChannels for unsubscribing, with the same per-server error
        /// handling.
        /// </summary>
        public async Task UnsubscribePushNotifications()
        {
            var userModels = SessionService.GetServers();
            foreach (var userModel in userModels)
            {
                try
                {
                    await _pushNotificationService.Unsubscribe(userModel);
                }
                catch (Exception e)
                {
                    Crashes.TrackError(e);
                }
            }
        }
    }
}
