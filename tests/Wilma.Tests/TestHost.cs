using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Autofac;
using Wilma.Core;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Tests;

/// <summary>
/// What the tests share: settings pointed at this machine, the school-server replacement started
/// once on loopback, and the app's container built from the core module.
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
        LocalizationHelper.Init(new FixedLanguage());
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

    public static IContainer BuildContainer()
    {
        var builder = new ContainerBuilder();
        builder.RegisterModule<WilmaCoreModule>();
        return builder.Build();
    }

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

    private class FixedLanguage : ILocalizationService
    {
        public string GetLocalizedText(string key) => key;
        public int SelectedLanguage() => 3;
    }
}
