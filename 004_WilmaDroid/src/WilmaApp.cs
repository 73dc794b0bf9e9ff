using Android.Content;
using Autofac;
using Wilma.Core;
using Wilma.Core.Utils;
using Wilma.Droid.Helpers;
using Wilma.Droid.Services;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid;

/// <summary>
/// The Application Android creates first: builds the container from the core module and the
/// Android platform services, initialises the localisation and platform helpers, and creates the
/// notification channel that pushes are posted to. IsInitialized is the once-per-process flag of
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

        long.TryParse(Microsoft.Maui.ApplicationModel.AppInfo.Current.BuildString, out var versionCode);
        var localizationService = new LocalizationService();
        var platformInfo = new AndroidPlatformInfo(versionCode);
        LocalizationHelper.Init(localizationService);
        PlatformInfoHelper.Init(platformInfo);

        var builder = new ContainerBuilder();
        builder.RegisterModule<WilmaCoreModule>();
        builder.RegisterInstance(localizationService).As<ILocalizationService>();
        builder.RegisterInstance(platformInfo).As<IPlatformInfo>();
        builder.Register(_ => new ErrorDialogHandler(Microsoft.Maui.ApplicationModel.Platform.CurrentActivity ?? (Context)this)).As<IDialogHandler>();
        IoC.Container = builder.Build();

        var channel = new NotificationChannel(AndroidNotificationListenerService.CHANNEL_ID, GetString(Resource.String.ApplicationName), NotificationImportance.Default);
        ((NotificationManager)GetSystemService(NotificationService)).CreateNotificationChannel(channel);
    }
}
