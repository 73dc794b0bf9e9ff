using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Autofac;
using Wilma.Droid;
using Wilma.Droid.Services;
using Wilma.Lib.V2.Helpers;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Wilma.Tests;

/// <summary>
/// What the tests share: settings pointed at this machine, the school-server replacement started
/// once on loopback, and the app's container as WilmaApp builds it. The tests run one at a time,
/// since the app's start sets process-wide state.
/// </summary>
public static class TestHost
{
    private static readonly Lazy<string> server = new(StartServer);

    public static string Url => server.Value;

    [ModuleInitializer]
    internal static void Init()
    {
        Environment.SetEnvironmentVariable("WILMA_URL_LIST_DOMAIN", $"http://127.0.0.1:{ServerPort}");
        Environment.SetEnvironmentVariable("ESSENTIALS_STORAGE_DIR", Directory.CreateTempSubdirectory("wilma-tests").FullName);
        Environment.SetEnvironmentVariable("SENTRY_DSN", "");
        new Android.App.Application();
        LocalizationHelper.Init(new LocalizationService());
    }

    private static readonly int ServerPort = FreePort();

    public static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    public static IContainer BuildContainer() => WilmaApp.BuildContainer(Android.App.Application.Context);

    private static string StartServer()
    {
        var url = $"http://127.0.0.1:{ServerPort}";
        new Thread(() => typeof(Ctx).Assembly.EntryPoint!.Invoke(null, [new[] { "--urls", url }])) { IsBackground = true }.Start();
        for (var i = 0; i < 100; i++)
        {
            try
            {
                using var client = new TcpClient("127.0.0.1", ServerPort);
                return url;
            }
            catch (SocketException)
            {
                Thread.Sleep(100);
            }
        }
        throw new TimeoutException("The school server did not start.");
    }
}
