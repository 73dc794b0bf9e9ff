using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Wilma.Core.ViewModels.Exceptions;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Core.Services;

/// <summary>
/// Service for handling the subscribing and unsubscribing from wilma push notifications.
/// </summary>
public class PushNotificationService : IPushNotificationService

{
    /// <summary>
    /// These strings are the settings keys for stored values, so renaming one leaves earlier saved
    /// values unread.
    /// </summary>
    public static readonly string PushNotificationsEnabledKey = "PushNotificationsEnabled";
    public static readonly string PushNotificationUsableKey = "PushNotificationUsable";
    public static readonly string PushNotificationReasonKey = "PushNotificationReasonKey";
    private readonly IRestClientProvider _restClientProvider;
    private readonly IPushNotificationDataSource _pushNotificationDataSource;
    private readonly ISettingsService _settingsService;
    private ITokenHandler _tokenHandler;
    private WilmaApi.PushDeviceType _deviceType;

    /// <summary>
    /// Initializes a new instance of the <see cref="PushNotificationService"/> class.
    /// </summary>
    /// <param name="restClientProvider">IRestclientProvider instance.</param>
    /// <param name="pushNotificationDataSource">IPushNotificationDataSource instance.</param>
    /// <param name="settingsService">ISettingsService instance.</param>
    /// <param name="tokenHandler">IToken handler for getting the module's token.</param>
    public PushNotificationService(IRestClientProvider restClientProvider, IPushNotificationDataSource pushNotificationDataSource, ISettingsService settingsService, ITokenHandler tokenHandler)
    {
        _restClientProvider = restClientProvider;
        _pushNotificationDataSource = pushNotificationDataSource;
        _settingsService = settingsService;
        _tokenHandler = tokenHandler;
    }

    /// <inheritdoc />
    public async Task<bool> GetCanEnablePushNotification()
    {
        try
        {
            // Any failure to read the flag, such as a value never written, counts as not usable.
            return await this._settingsService.ReadFromSettings<bool>(PushNotificationUsableKey);
        }
        catch
        {
            return false;
        }
    }

    /// <inheritdoc/>
    public async Task<string?> GetStoredToken()
    {
        return await _tokenHandler.LoadToken();
    }

    /// <inheritdoc />
    public async Task<bool> GetPushNotificationsState()
    {
        // Web device types always report push as on, without reading stored settings.
        if (this._deviceType == WilmaApi.PushDeviceType.Web)
        {
            return true;
        }

        try
        {
            // Usable on this device and not switched off (never chosen counts as on).
            if (await GetCanEnablePushNotification())
            {
                return await _settingsService.ReadFromSettings<SubscriptionState>(PushNotificationsEnabledKey) != SubscriptionState.Unsubscribed;
            }
        }
        catch
        {
            return false;
        }
        return false;
    }

    /// <inheritdoc />
    public void Init(WilmaApi.PushDeviceType deviceType)
    {
        // Unknown is rejected so that later calls always have a concrete platform to register
        // with.
        if (deviceType == WilmaApi.PushDeviceType.Unknown)
        {
            throw new ArgumentException("deviceType");
        }

        this._deviceType = deviceType;
    }

    /// <inheritdoc />
    public async Task SetCanEnablePushNotification(bool onOff)
    {
        await this._settingsService.WriteToSettings<bool>(PushNotificationUsableKey, onOff);
    }

    /// <inheritdoc />
    public async Task SetPushNotificationsState(bool onOff)
    {
        // The state is stored as an enum rather than a bool, so a third value, Unknown, can be
        // told apart from an explicit choice.
        await this._settingsService.WriteToSettings<SubscriptionState>(PushNotificationsEnabledKey, onOff ? SubscriptionState.Subscribed : SubscriptionState.Unsubscribed);
    }

    /// <summary>
    /// Subscribe to Wilma push notification.
    /// </summary>
    /// <param name="userAccountModel">UserAccountModel to read wilma url and session from.</param>
    /// <returns>An awaitable <see cref="Task"/>.</returns>
    /// <exception cref="NotInitializedException">Service was not initialized with Init(...).</exception>
    public async Task Subscribe(UserAccountModel userAccountModel)
    {
        // Every failure here, including a missing Init, is only reported to crash tracking, so
        // callers never see Subscribe fail.
        try
        {
            // Init never stores Unknown, so this value means no valid Init call has been made on
            // this instance.
            if (this._deviceType == WilmaApi.PushDeviceType.Unknown)
            {
                throw new NotInitializedException(nameof(PushNotificationService));
            }

            var token = await this._tokenHandler.LoadToken();
            // Without a device token there is nothing to register, so this returns quietly with no
            // server call.
            if(string.IsNullOrEmpty(token))
            {
                return;
            }

            var restClient = this._restClientProvider.GetSessionRestClient(userAccountModel);

            await this._pushNotificationDataSource.SendChannelAsync(restClient, userAccountModel, this._deviceType, token);

        }
        catch (Exception e)
        {
            // userAccountModel may be null at this point, so the URL is read with ?. and may be
            // reported as null.
            Crashes.TrackError(e, new Dictionary<string, string>
            {
                { "Source", "PushNotification.Subscribe" },
                { "WilmaUrl", userAccountModel?.WilmaUrl }
            });
        }
    }

    /// <summary>
    /// Unsubscribe to Wilma push notification.
    /// </summary>
    /// <param name="userAccountModel">UserAccountModel to read wilma url and session from.</param>
    /// <returns>An awaitable <see cref="Task"/>.</returns>
    public async Task Unsubscribe(UserAccountModel userAccountModel)
    {
        // Unlike Subscribe, errors here are neither caught nor reported and reach the caller, and
        // the device type is not checked.
        var token = await this._tokenHandler.LoadToken();
        if (string.IsNullOrEmpty(token))
        {
            return;
        }

        var restClient = this._restClientProvider.GetSessionRestClient(userAccountModel);

        await this._pushNotificationDataSource.RemoveChannelAsync(restClient, userAccountModel, this._deviceType, token);
    }

    /// <summary>
    /// Unknown is first, so it holds the value 0 and is what default(SubscriptionState) gives.
    /// </summary>
    internal enum SubscriptionState
    {
        Unknown,
        Unsubscribed,
        Subscribed
    }
}
