// The Android host's part on the stand-in, and no more: it creates the app, runs activities through
// their lifecycle on one UI thread, starts the activity each intent names, hands results back, goes
// back on finish or back, prints the screen shown after each step, and takes the user's taps and
// typed text from standard input. The school-server replacement runs in the same process.
using System.Net.Sockets;
using ConsoleHost;

var url = $"http://127.0.0.1:{Environment.GetEnvironmentVariable("PORT") ?? "5080"}";
Environment.SetEnvironmentVariable("WILMA_URL_LIST_DOMAIN", Environment.GetEnvironmentVariable("WILMA_URL_LIST_DOMAIN") ?? url);
Environment.SetEnvironmentVariable("ESSENTIALS_STORAGE_DIR", Environment.GetEnvironmentVariable("ESSENTIALS_STORAGE_DIR")
    ?? Path.Combine(Path.GetTempPath(), "wilma-example"));
Environment.SetEnvironmentVariable("SENTRY_DSN", Environment.GetEnvironmentVariable("SENTRY_DSN") ?? "");
new Thread(() => typeof(SchoolServer.Store).Assembly.EntryPoint!.Invoke(null, [new[] { "--urls", url }])) { IsBackground = true }.Start();
for (var i = 0; i < 100; i++)
{
    try { using var probe = new TcpClient("127.0.0.1", new Uri(url).Port); break; }
    catch (SocketException) { Thread.Sleep(100); }
}

var host = new Host();
SynchronizationContext.SetSynchronizationContext(host.UiThread);
host.Start();
Console.WriteLine("Commands: tap <id|text>, item <n> [list id [view id]], type <id> <text>, check <id> [n [list id]], pick <drop-down id> <n> | pick <HH:mm or yyyy-MM-dd>, tab <n>, menu <id|title>, dialog <button text>, back, token <t>, push <key=value ...>, notification <n>, quit");
host.Settle();
host.Print();
while (Console.ReadLine() is { } line && line.Trim() != "quit")
{
    if (line.Trim().Length == 0) continue;
    try { host.Run(line.Trim()); }
    catch (Exception e) { Console.WriteLine($"! {e.GetType().Name}: {e.Message}"); }
    host.Settle();
    if (host.Closed) break;
    host.Print();
}
Environment.Exit(0);

