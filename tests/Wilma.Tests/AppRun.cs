using ConsoleHost;
using Wilma.Droid;

namespace Wilma.Tests;

/// <summary>
/// The app started by the console host on a storage folder of its own, against the school-server
/// replacement: a test types the user's commands and reads the screen the host prints.
/// </summary>
public sealed class AppRun : IDisposable
{
    private readonly string storage;
    private readonly string previousStorage = Environment.GetEnvironmentVariable("ESSENTIALS_STORAGE_DIR");
    private readonly SynchronizationContext previousContext = SynchronizationContext.Current;
    private readonly StringWriter output = new();
    private Host host;

    public AppRun(string storage = null)
    {
        _ = TestHost.Url;
        this.storage = storage ?? Directory.CreateTempSubdirectory("wilma-app").FullName;
        Environment.SetEnvironmentVariable("ESSENTIALS_STORAGE_DIR", this.storage);
        // A new process: what an earlier run left on screen is gone.
        WilmaApp.IsInitialized = false;
        foreach (var dialog in Android.App.Dialog.Showing) dialog.Dismiss();
        Android.Widget.Toast.Shown.Clear();
        var notifications = new Android.App.NotificationManager();
        foreach (var shown in notifications.GetActiveNotifications()) notifications.Cancel(shown.Id);
        host = new Host { Output = output };
        SynchronizationContext.SetSynchronizationContext(host.UiThread);
        host.Start();
        Show();
    }

    /// <summary>A first start that adds the seed account and lands on the front page.</summary>
    public static AppRun SignedIn(string username, string password, string mfaCode = null)
    {
        var app = new AppRun();
        app.Do("tap btnSelectUrl");
        app.Do("item 0");
        app.Do($"type etLoginUsername {username}");
        app.Do($"type etLoginPassword {password}");
        app.Do("tap btnLogin");
        if (mfaCode != null)
        {
            app.Do($"type MfaCodeEditText {mfaCode}");
            app.Do("tap VerifyMfaLoginButton");
        }
        return app;
    }

    /// <summary>The last screen the host printed.</summary>
    public string Screen { get; private set; }

    public string Do(string command)
    {
        // A screen still filling in may not show the view a command names yet: look again.
        for (var tries = 1; ; tries++)
        {
            try
            {
                host.Run(command);
                break;
            }
            catch (ArgumentException) when (tries < 3)
            {
                Show();
            }
        }
        // A screen shown again reloads what it shows: let it.
        if (command == "back") Show();
        return Show();
    }

    /// <summary>The app started again as a new process would, on the same stored settings.</summary>
    public AppRun Restart()
    {
        Dispose();
        return new AppRun(storage);
    }

    private string Show()
    {
        host.Settle();
        output.GetStringBuilder().Clear();
        host.Print();
        return Screen = output.ToString();
    }

    public void Dispose()
    {
        SynchronizationContext.SetSynchronizationContext(previousContext);
        Environment.SetEnvironmentVariable("ESSENTIALS_STORAGE_DIR", previousStorage);
    }
}
