using static Wilma.Lib.V2.Constants.WilmaApi;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Contracts;

/// <summary>
/// Webpush notification datasource.
/// </summary>
public interface IPushNotificationDataSource
{
    /// <summary>
    /// Removes userAccount's webpush endpoint registration with a webpush endpoint url.
    /// </summary>
    /// <param name="client">IRestClient</param>
    /// <param name="userAccount">UserAccountModel</param>
    /// <param name="deviceType">Select Web always</param>
    /// <param name="channelUri">WebPush endpoint url</param>
    /// <returns>Task</returns>
    Task RemoveChannelAsync(IWilmaRestClient client, UserAccountModel userAccount, PushDeviceType deviceType, string channelUri);

    /// <summary>
    /// Sends userAccount's webpush endpoint url to the wilma server. JSON decodes the keys object keys to the Wilma JSON "auth", "p256dh" service.
    /// </summary>
    /// <param name="client">IRestClient</param>
    /// <param name="userAccount">UserAccountModel</param>
    /// <param name="deviceType">Select Web always</param>
    /// <param name="channelUri">WList of keys object keys to the Wilma JSON.</param>
    /// <returns>Task</returns>
    Task SendChannelAsync(IWilmaRestClient client, UserAccountModel userAccount, PushDeviceType deviceType, string channelUri);
}
