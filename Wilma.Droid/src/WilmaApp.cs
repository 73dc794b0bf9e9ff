using Android.Content;
using Autofac;
using Wilma.Core;
using Wilma.Core.Utils;
using Wilma.Droid.Helpers;
using Wilma.Droid.Services;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Droid;

/// <summary>
/// The Application Android creates first: builds the container from the core module and the
/// Android platform services, initialises the localisation and platform helpers, and creates the
/// notification channel that pushes are posted to, and readies push for this device. IsInitialized is the once-per-process flag of
/// MainActivity's start.
/// </summary>
[Application(Label = "@string/ApplicationName")]
public class WilmaApp : Application
{
    public static bool IsInitialized { get; set; }

    public override void OnCreate()
    {
        base.OnCreate();
        Microsoft.Maui.ApplicationModel.Platform.Init(this);

        IoC.Container = BuildContainer(this);
        LocalizationHelper.Init(IoC.Resolve<ILocalizationService>());
        PlatformInfoHelper.Init(IoC.Resolve<IPlatformInfo>());

        var notificationManager = (NotificationManager)GetSystemService(NotificationService);
        notificationManager.CreateNotificationChannel(new NotificationChannel(AndroidNotificationListenerService.CHANNEL_ID, GetString(Resource.String.ApplicationName), NotificationImportance.Default));

        // Push registers this device as an Android one, usable while the app may notify.
        var push = IoC.Resolve<IPushNotificationService>();
        push.Init(WilmaApi.PushDeviceType.Android);
        _ = push.SetCanEnablePushNotification(notificationManager.AreNotificationsEnabled());
    }

    public static IContainer BuildContainer(Context context)
    {
        long.TryParse(Microsoft.Maui.ApplicationModel.AppInfo.Current.BuildString, out var versionCode);
        var builder = new ContainerBuilder();
        builder.RegisterModule<WilmaCoreModule>();
        builder.RegisterType<LocalizationService>().As<ILocalizationService>().SingleInstance();
        builder.RegisterInstance(new AndroidPlatformInfo(versionCode)).As<IPlatformInfo>();
        builder.Register(_ => new ErrorDialogHandler(Microsoft.Maui.ApplicationModel.Platform.CurrentActivity ?? context)).As<IDialogHandler>();
        return builder.Build();
    }
}
