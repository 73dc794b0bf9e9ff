/*
 * Checks whether the push notification state can be set and whether notifications are enabled, and
 * switches them on or off. It also subscribes notification channels or unsubscribes push
 * notifications.
 */
using Wilma.Core.Services.Contracts;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface ISettingsViewModel
    {
        ISessionService SessionService { get; }
        Task<bool> CanSetPushNotificationsState();
        Task<bool> ArePushNotificationsEnabled();
        Task SetPushNotificationsState(bool onOff);
        Task SubscribeNotificationChannels();
        Task UnsubscribePushNotifications();
    }
}
