using Autofac;
using Wilma.Lib.V2.DataSources;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.Services;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core;

/// <summary>
/// Registers the view models, services and data sources of the core and the library by their
/// interfaces. Services that hold shared state (sessions, accounts, HTTP clients, settings) are
/// single instances.
/// </summary>
public class WilmaCoreModule : Module
{
    private static readonly string[] Roles =
        ["ViewModel", "Service", "DataSource", "Provider", "Factory", "Manager", "Handler", "Processor", "Persistence", "Authenticator"];

    protected override void Load(ContainerBuilder builder)
    {
        builder.RegisterAssemblyTypes(typeof(WilmaCoreModule).Assembly, typeof(UserAccountManager).Assembly)
            .Where(t => Roles.Any(t.Name.Contains))
            .AsSelf()
            .AsImplementedInterfaces();

        builder.RegisterGeneric(typeof(GenericCache<>)).As(typeof(IGenericCache<>));
        // The thread screen and its details fragment each resolve it and must share the loaded thread.
        builder.RegisterType<ViewModels.Messaging.V2.MessageThreadViewModelV2>()
            .As<ViewModels.Contracts.Messaging.V2.IMessageThreadViewModelV2>().SingleInstance();
        builder.RegisterType<RestClientProvider>().As<IRestClientProvider>().SingleInstance();
        builder.RegisterType<UserAccountManager>().As<IUserAccountManager>().SingleInstance();
        builder.RegisterType<Services.PushNotificationService>().As<IPushNotificationService>().SingleInstance();
        builder.RegisterType<Services.SessionService>().As<Services.Contracts.ISessionService>().SingleInstance();
        builder.Register(_ => new SettingsService(new SettingsStorageProvider(), new SecureStorageProvider()))
            .As<ISettingsService>().SingleInstance();
    }
}
