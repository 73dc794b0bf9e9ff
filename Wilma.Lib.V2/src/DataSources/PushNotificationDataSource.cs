/*
 * Registers or unregisters a device's push channel by posting to /notifyuri with the account's
 * form key, the channel string and the device type. Adding and removing build the same request and
 * differ only in the Remove flag.
 */
using System;
using System.Threading.Tasks;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Requests.PushNotification;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;
using static Wilma.Lib.V2.Constants.WilmaApi;

namespace Wilma.Lib.V2.DataSources
{
    public class PushNotificationDataSource : IPushNotificationDataSource
    {
        public async Task RemoveChannelAsync(IWilmaRestClient client, UserAccountModel userAccount, PushDeviceType deviceType, string channelUri)
        {
            // Removing without a channel throws, whereas sending with no channel quietly does
            // nothing.
            if (String.IsNullOrEmpty(channelUri))
            {
                throw new Exception("RemoveChannelAsync: no token available");
            }

            var request = new PushNotificationPostRequest("/notifyuri")
            {
                FormKey = userAccount.FormKey,
                PrimaryChannel = channelUri,
                Remove = true,
                DeviceType = deviceType
            };
            await client.PostAsync(request);
        }

        public async Task SendChannelAsync(IWilmaRestClient client, UserAccountModel userAccount, PushDeviceType deviceType, string channelUri)
        {
            // An empty channel makes this a no-op, so nothing is registered until a token exists.
            if (String.IsNullOrEmpty(channelUri)) return;

            var request = new PushNotificationPostRequest("/notifyuri")
            {
                FormKey = userAccount.FormKey,
                PrimaryChannel = channelUri,
                DeviceType = deviceType
            };
            await client.PostAsync(request);
        }
    }
}
