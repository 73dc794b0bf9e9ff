/*
 * Contract for push notifications. Init takes a device type, and an account can be subscribed or
 * unsubscribed. It also gets or sets an on-off state and an enable-permission flag, and reads the
 * stored token.
 */
using System;
using System.Threading.Tasks;
using Wilma.Lib.V2.Constants;
using static Wilma.Lib.V2.Constants.WilmaApi;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IPushNotificationService
{
	void Init(PushDeviceType deviceType);

	Task Subscribe(UserAccountModel conn);

	Task Unsubscribe(UserAccountModel conn);

	Task SetPushNotificationsState(bool onOff);

	Task<bool> GetPushNotificationsState();

	Task SetCanEnablePushNotification(bool v);

	Task<bool> GetCanEnablePushNotification();

	Task<String?> GetStoredToken();
}
