// The Android host's part on the stand-in: see Program.cs.
using System.Collections.Concurrent;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.Tabs;
using Wilma.Droid;
using Wilma.Droid.Activities;

namespace ConsoleHost;

/// <summary>The UI thread's queue: continuations the app posts run when the host pumps them.</summary>
public class UiThread : SynchronizationContext
{
    /// <summary>
    /// Callbacks posted by the app wait here; being a blocking collection lets RunOne wait for work
    /// to arrive.
    /// </summary>
    private readonly BlockingCollection<(SendOrPostCallback, object)> queue = new();
    /// <summary>
    /// Changed only through Interlocked, so starts and completions reported from any thread keep an
    /// exact count.
    /// </summary>
    private int running;

    /// <summary>The app's async void methods (lifecycle, handlers) that have not finished yet.</summary>
    public int Running => running;

    public override void OperationStarted() => Interlocked.Increment(ref running);
    public override void OperationCompleted() => Interlocked.Decrement(ref running);

    /// <summary>
    /// Post only queues the callback, so continuations run on whatever thread calls RunOne, which
    /// is the one running Settle.
    /// </summary>
    public override void Post(SendOrPostCallback d, object state) => queue.Add((d, state));
    /// <summary>
    /// Send runs the callback immediately on the calling thread and does not wait its turn in the
    /// queue.
    /// </summary>
    public override void Send(SendOrPostCallback d, object state) => d(state);

    public bool RunOne(int timeoutMs)
    {
        // Waits up to timeoutMs for work; RunOne(100) returns false after about 100 ms when
        // nothing was posted.
        if (!queue.TryTake(out var work, timeoutMs)) return false;
        work.Item1(work.Item2);
        return true;
    }
}

/// <summary>
/// Plays Android for the app: one UI thread, the activity stack, intents, results and back; prints
/// the screen to Output and takes the user's commands.
/// </summary>
public class Host
{
    /// <summary>
    /// Drives the activity and application lifecycle callbacks, hands out request codes and
    /// results, and collects each activity's result.
    /// </summary>
    private readonly Instrumentation instrumentation = new();
    /// <summary>
    /// The back stack: the last entry is the visible activity.
    /// </summary>
    private readonly List<Activity> stack = [];
    /// <summary>
    /// Each activity started from another maps to its caller and request code, so its result can go
    /// back when it closes.
    /// </summary>
    private readonly Dictionary<Activity, (Activity Caller, int RequestCode)> callers = [];
    /// <summary>
    /// Counts how many of each activity's StartedActivities have been launched, so Settle launches
    /// each intent only once.
    /// </summary>
    private readonly Dictionary<Activity, int> handled = [];
    private WilmaApp app;
    /// <summary>
    /// Receives the token and push commands; the activities it starts are launched by Settle with
    /// no caller.
    /// </summary>
    private readonly Wilma.Droid.Services.AndroidNotificationListenerService messaging = new();

    public UiThread UiThread { get; } = new();
    /// <summary>
    /// Snapshot swaps this for a StringWriter while it prints.
    /// </summary>
    public TextWriter Output { get; set; } = Console.Out;
    public bool Closed { get; private set; }
    private Activity Top => stack.LastOrDefault();

    public void Start()
    {
        app = new WilmaApp();
        // The application's OnCreate runs before the first activity exists, in the same order as
        // on a device.
        instrumentation.CallApplicationOnCreate(app);
        Launch(new Intent(app, typeof(MainActivity)), null);
    }

    private void Launch(Intent intent, Activity caller)
    {
        // With ClearTop and an activity of the target's type already on the stack, every activity
        // above it is closed without delivering results.
        if ((intent.Flags & ActivityFlags.ClearTop) != 0 && stack.FirstOrDefault(a => a.GetType() == intent.Component) is { } existing)
        {
            while (Top != existing) Close(Top, deliver: false);
            // Without SingleTop the activity is made anew for the intent, as Android does.
            if ((intent.Flags & ActivityFlags.SingleTop) != 0)
            {
                // With SingleTop the existing instance is kept: it receives the new intent and is
                // resumed, and no activity is created.
                instrumentation.CallActivityOnNewIntent(existing, intent);
                instrumentation.CallActivityOnResume(existing);
                return;
            }
            Close(existing, deliver: false);
        }
        // intent.Component is a Type here, and the activity is built through its parameterless
        // constructor.
        var activity = (Activity)Activator.CreateInstance(intent.Component)!;
        activity.Intent = intent;
        var covered = Top;
        // The covered activity is paused before the new one is created, started and resumed.
        if (Top != null) instrumentation.CallActivityOnPause(Top);
        stack.Add(activity);
        handled[activity] = 0;
        // Only an activity launched by another gets a caller entry; activities launched for
        // notifications and pushes get none, so they return no result.
        if (caller != null) callers[activity] = (caller, instrumentation.GetRequestCode(intent));
        instrumentation.CallActivityOnCreate(activity, null);
        instrumentation.CallActivityOnStart(activity);
        instrumentation.CallActivityOnResume(activity);
        // The activity now covered is stopped, and started again when it shows once more.
        if (covered != null) instrumentation.CallActivityOnStop(covered);
    }

    private void Close(Activity activity, bool deliver = true)
    {
        // The closing activity is paused, stopped and destroyed, and the one below is started
        // before it receives the result and resumed after it, so OnActivityResult runs between the
        // two.
        instrumentation.CallActivityOnPause(activity);
        instrumentation.CallActivityOnStop(activity);
        instrumentation.CallActivityOnDestroy(activity);
        stack.Remove(activity);
        if (Top != null) instrumentation.CallActivityOnStart(Top);
        // A result is delivered only when delivery is wanted, the request code is not negative (a
        // plain start), and the caller is still on the stack.
        if (deliver && callers.TryGetValue(activity, out var from) && from.RequestCode >= 0 && stack.Contains(from.Caller))
        {
            var (code, data) = instrumentation.GetResult(activity);
            instrumentation.CallActivityOnActivityResult(from.Caller, from.RequestCode, code, data);
        }
        if (Top != null) instrumentation.CallActivityOnResume(Top);
    }

    /// <summary>Runs the UI thread until it is idle, starting and closing activities as the app asks.</summary>
    public void Settle()
    {
        // Settle gives up silently after 20 seconds without printing anything.
        var deadline = DateTime.Now.AddSeconds(20);
        string shown = null;
        var steady = 0;
        while (DateTime.Now < deadline)
        {
            // Any work run, any async void method still pending, or any web request in flight
            // counts as busy and restarts the idle count.
            if (UiThread.RunOne(100) || UiThread.Running > 0 || global::Web.Busy > 0) { shown = null; continue; }
            // An empty stack means the app has closed, and Closed tells the caller to stop.
            if (Top == null) { Output.WriteLine("(the app has closed)"); Closed = true; return; }
            // A finishing top is closed before any intents it started are looked at.
            if (Top.IsFinishing) { Close(Top); continue; }
            if (messaging.StartedActivities.Count > 0)
            {
                // Activities started by the messaging service are launched in the order they
                // arrived, one each turn.
                Launch(messaging.StartedActivities[0], null);
                messaging.StartedActivities.RemoveAt(0);
                continue;
            }
            var started = Top.StartedActivities;
            // handled[Top] is the index of the next unlaunched intent. For example, with three
            // started intents and handled at 1, intent 1 is launched and handled becomes 2.
            if (started.Count > handled[Top])
            {
                var intent = started[handled[Top]++];
                // stack[^1] is the current top, recorded as the caller; an intent without a
                // component is only reported.
                if (intent.Component != null) Launch(intent, stack[^1]);
                else Output.WriteLine($"(intent {intent} left to the system)");
                continue;
            }
            // Finishing activities below the top are closed as well, one per turn.
            if (stack.FirstOrDefault(a => a.IsFinishing) is { } finished) { Close(finished); continue; }
            // Work the app started off the UI thread may still change the screen: idle means the
            // screen stayed the same, and the server was asked nothing, for two more turns.
            var screen = Snapshot() + global::Web.Served;
            // Three equal snapshots in a row are needed. The first sets shown and resets steady to
            // 0, the second makes steady 1, and the third makes it 2 and returns.
            if (screen == shown && ++steady == 2) return;
            if (screen != shown) steady = 0;
            shown = screen;
        }
    }

    public void Run(string line)
    {
        // At most three words: the third keeps the rest of the line, spaces included, so "type
        // query hello world" gives Arg(2) = "hello world".
        var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        string Arg(int i) => words.Length > i ? words[i] : null;
        switch (words[0])
        {
            case "back":
                // The newest dialog is dismissed first, and back reaches the activity only when no
                // dialog is showing.
                if (Dialog.Showing.LastOrDefault() is { } open) open.Dismiss();
                else Top.OnBackPressed();
                break;
            case "tap":
                // The whole rest of the line is the target. It is matched first as a view id name,
                // then as the exact text of a visible TextView.
                var target = line[4..].Trim();
                var view = Find(v => Name(v.Id) == target) ?? Find(v => v is TextView t && t.Text == target)
                    ?? throw new ArgumentException($"no view '{target}'");
                view.PerformClick();
                break;
            case "type":
                if (Find(v => Name(v.Id) == Arg(1)) is not TextView field)
                {
                    // A search field in the options menu (the item's action view) takes the text as its query.
                    var search = Menu().FirstOrDefault(i => Name(i.ItemId) == Arg(1))?.ActionView as AndroidX.AppCompat.Widget.SearchView
                        ?? throw new ArgumentException($"no field '{Arg(1)}'");
                    search.SetQuery(Arg(2) ?? "", false);
                    break;
                }
                // A missing third word clears the field.
                field.Text = Arg(2) ?? "";
                break;
            case "check":
                // "check done 3 list" toggles the view done inside item 3 of the list with id
                // list; without a position, the whole screen is searched.
                var row = Arg(2)?.Split(' ') is { } at ? Row(int.Parse(at[0]), at.ElementAtOrDefault(1)) : null;
                var box = (row != null ? Find(row, v => Name(v.Id) == Arg(1)) : Find(v => Name(v.Id) == Arg(1))) as CompoundButton ?? throw new ArgumentException($"no switch '{Arg(1)}'");
                box.Checked = !box.Checked;
                break;
            // The pick cases are tried in order: an open time picker, an open date picker, an
            // autocomplete field by id, and then a spinner.
            case "pick" when Dialog.Showing.LastOrDefault() is TimePickerDialog clock:
                var time = TimeOnly.Parse(Arg(1));
                clock.UpdateTime(time.Hour, time.Minute);
                break;
            case "pick" when Dialog.Showing.LastOrDefault() is DatePickerDialog calendar:
                var date = DateOnly.Parse(Arg(1));
                // Android's date picker counts months from 0, so March (3) is passed as 2.
                calendar.UpdateDate(date.Year, date.Month - 1, date.Day);
                break;
            case "pick" when Find(v => Name(v.Id) == Arg(1)) is AutoCompleteTextView dropDown:
                dropDown.ListSelection = int.Parse(Arg(2));
                dropDown.PerformCompletion();
                break;
            case "pick":
                (Find(v => Name(v.Id) == Arg(1)) as Spinner ?? throw new ArgumentException($"no spinner '{Arg(1)}'")).SetSelection(int.Parse(Arg(2)));
                break;
            case "item":
                // "item 2 list button" takes item 2 of the list whose id is list and taps its view
                // button; "item 2" clicks item 2 of the first list shown.
                var position = int.Parse(Arg(1));
                var names = Arg(2)?.Split(' ', StringSplitOptions.RemoveEmptyEntries) ?? [];
                // A list is a view with an adapter, or an autocomplete field whose popup is
                // showing, and it is found by id when one is given.
                var list = Find(v => (names.Length == 0 || Name(v.Id) == names[0]) && (Listed(v) || v is AutoCompleteTextView { IsPopupShowing: true }))
                    ?? throw new ArgumentException("no list");
                // A third word taps the view of that id inside the item.
                var itemRow = names.Length < 2 ? null : Row(position, names[0]);
                // The item's view is built by Row; otherwise the click goes through the list
                // type's own path.
                if (itemRow != null) (Find(itemRow, v => Name(v.Id) == names[1]) ?? throw new ArgumentException($"no view '{names[1]}' in the item")).PerformClick();
                else if (list is RecyclerView recycler) recycler.FindViewHolderForAdapterPosition(position).ItemView.PerformClick();
                else if (list is AutoCompleteTextView suggestions) { suggestions.ListSelection = position; suggestions.PerformCompletion(); }
                else if (list is AdapterView adapterView) adapterView.PerformItemClick(null, position, position);
                break;
            case "tab":
                // The first visible TabLayout is used; an index with no tab returns null and
                // selects nothing.
                var tabs = (TabLayout)Find(v => v is TabLayout) ?? throw new ArgumentException("no tabs");
                tabs.GetTabAt(int.Parse(Arg(1)))?.Select();
                break;
            case "menu":
                // An item matches by id name, or by its full title taken from the rest of the line
                // after "menu ".
                var item = Menu().FirstOrDefault(i => Name(i.ItemId) == Arg(1) || i.TitleFormatted?.ToString() == line[5..].Trim())
                    ?? throw new ArgumentException($"no menu item '{Arg(1)}'");
                Top.OnOptionsItemSelected(item);
                break;
            case "dialog":
                // The button is searched for by its exact text, newest dialog first.
                var text = line[7..].Trim();
                var button = Dialog.Showing.Reverse().Select(d => Find(d.Window.DecorView, v => v is Button b && b.Text == text)).FirstOrDefault(b => b != null)
                    ?? throw new ArgumentException($"no dialog button '{text}'");
                button.PerformClick();
                break;
            case "token":
                messaging.OnNewToken(Arg(1));
                break;
            case "push":
                // "push type=msg id=5" gives {type: msg, id: 5}; a word without '=' maps to an
                // empty value, and a repeated key throws from ToDictionary.
                var data = line[5..].Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");
                messaging.OnMessageReceived(new Firebase.Messaging.RemoteMessage(data));
                break;
            case "notification":
                // The index is the one printed by Print. The notification is cancelled before its
                // content intent is sent, so it leaves the list as a tapped notification does.
                var notification = Notifications()[int.Parse(Arg(1))];
                Notifications(cancel: notification.Id);
                notification.Notification.ContentIntent.Send();
                break;
            default:
                throw new ArgumentException($"unknown command '{words[0]}'");
        }
    }

    /// <summary>The notifications posted, as the status bar lists them; a tapped one is taken away.</summary>
    private StatusBarNotification[] Notifications(int? cancel = null)
    {
        var manager = (NotificationManager)app.GetSystemService(Context.NotificationService);
        if (cancel != null) manager.Cancel(cancel.Value);
        // Returns the notifications still active after any cancel.
        return manager.GetActiveNotifications();
    }

    /// <summary>
    /// Takes the first visible list with an adapter, or the one with that id.
    /// </summary>
    private View List(string id) => Find(v => (id == null || Name(v.Id) == id) && Listed(v)) ?? throw new ArgumentException("no list");

    /// <summary>A list that shows items: one with an adapter, as the printing lists them.</summary>
    private static bool Listed(View v) => v is AdapterView { RawAdapter: not null } || v is RecyclerView recycler && recycler.GetAdapter() != null;

    /// <summary>Item n of a list (the first list shown, or the one with that id) as the list shows it.</summary>
    private View Row(int position, string id) => List(id) is RecyclerView recycler
        ? recycler.FindViewHolderForAdapterPosition(position).ItemView
        : ((AdapterView)List(id)).RawAdapter.GetView(position, null, (AdapterView)List(id));

    private List<IMenuItem> Menu()
    {
        // The menu is rebuilt on every call through both create and prepare, so it reflects the
        // activity's current state; hidden items are dropped.
        var menu = new MenuBuilder();
        Top.OnCreateOptionsMenu(menu);
        Top.OnPrepareOptionsMenu(menu);
        return Enumerable.Range(0, menu.Size()).Select(menu.GetItem).Where(i => i.IsVisible).ToList();
    }

    /// <summary>
    /// Dialogs are searched newest first, then the top activity's window.
    /// </summary>
    private View Find(Func<View, bool> match) =>
        Dialog.Showing.Reverse().Select(d => Find(d.Window.DecorView, match)).FirstOrDefault(v => v != null) ?? Find(Top.Window.DecorView, match);

    private static View Find(View view, Func<View, bool> match)
    {
        // A view that is not visible hides its whole subtree from the search.
        if (view == null || view.Visibility != ViewStates.Visible) return null;
        if (match(view)) return view;
        // The search is depth-first and returns the first match in child order.
        return view is ViewGroup group ? Enumerable.Range(0, group.ChildCount).Select(i => Find(group.GetChildAt(i), match)).FirstOrDefault(v => v != null) : null;
    }

    /// <summary>
    /// Id 0 means the view has no id and gives null; any other id gives its resource entry name.
    /// </summary>
    private static string Name(int id) => id == 0 ? null : Android.Content.Res.Resources.System.GetResourceEntryName(id);

    /// <summary>
    /// While this is set, Print leaves toasts and tracked errors queued, so Settle's comparisons do
    /// not use up what the next real print should show.
    /// </summary>
    private bool snapshot;

    private string Snapshot()
    {
        var output = Output;
        // Print writes to Output, so swapping it captures one screen as text; the finally block
        // puts the writer back even if printing throws.
        Output = new StringWriter();
        snapshot = true;
        try { Print(); return Output.ToString(); }
        finally { Output = output; snapshot = false; }
    }

    public void Print()
    {
        var top = Top;
        var title = (top as WilmaActivity)?.ToolbarText;
        // The header is the activity's type name, followed by its toolbar text in quotes when
        // there is any.
        Output.WriteLine($"=== {top.GetType().Name}{(string.IsNullOrWhiteSpace(title) ? "" : $" \"{title.Trim()}\"")}");
        if (top is FragmentActivity fragmentActivity)
        {
            var fragments = Fragments(fragmentActivity.SupportFragmentManager).ToList();
            if (fragments.Count > 0) Output.WriteLine("fragments: " + string.Join(", ", fragments));
        }
        Print(top.Window.DecorView, 0);
        var menu = Menu();
        if (menu.Count > 0) Output.WriteLine("menu: " + string.Join(", ", menu.Select(i => $"{Name(i.ItemId)} \"{i.TitleFormatted}\"")));
        // The numbering matches the index that the notification command takes.
        foreach (var (shown, i) in Notifications().Select((n, i) => (n.Notification, i)))
            Output.WriteLine($"--- notification {i} ({shown.ChannelId}): {shown.Extras.GetString(Notification.ExtraTitle)} | {shown.Extras.GetString(Notification.ExtraText)}");
        while (!snapshot && Toast.Shown.TryDequeue(out var toast)) Output.WriteLine($"--- toast: {toast}");
        // Tracked errors are printed only when the HOST_DEBUG variable is set.
        while (!snapshot && Environment.GetEnvironmentVariable("HOST_DEBUG") != null && Microsoft.AppCenter.Crashes.Crashes.Errors.TryDequeue(out var error))
            Output.WriteLine($"--- tracked error: {error.Exception}");
        foreach (var dialog in Dialog.Showing)
        {
            Output.WriteLine("--- dialog");
            Print(dialog.Window.DecorView, 1);
        }
    }

    private static IEnumerable<string> Fragments(FragmentManager manager) =>
        manager.Fragments.SelectMany(f => Fragments(f.ChildFragmentManager).Prepend(f.GetType().Name));

    private void Print(View view, int depth)
    {
        if (view == null || view.Visibility != ViewStates.Visible) return;
        // Two spaces per level of depth.
        var pad = new string(' ', depth * 2);
        var id = Name(view.Id);
        var label = id == null ? "" : $"[{id}] ";
        // The first matching case prints the view and returns without visiting its children.
        // CompoundButton comes before EditText and TextView, since both are TextViews too.
        switch (view)
        {
            case CompoundButton box:
                Output.WriteLine($"{pad}{label}({(box.Checked ? "x" : " ")}) {box.Text}");
                return;
            case EditText edit:
                Output.WriteLine($"{pad}{label}<{edit.Text}>{(string.IsNullOrEmpty(edit.Hint) ? "" : $" ({edit.Hint})")}");
                if (edit is AutoCompleteTextView { Adapter: { } choices })
                    for (var i = 0; i < choices.Count; i++) Output.WriteLine($"{pad}  {i}: {Texts(choices.GetView(i, null, null))}");
                return;
            // Buttons with an id are printed even without text; buttons without an id fall to the
            // TextView case when they have text.
            case Button or ImageButton when label != "":
                Output.WriteLine($"{pad}{label}<{(view as TextView)?.Text?.Trim()}>");
                return;
            case TextView text when !string.IsNullOrWhiteSpace(text.Text):
                Output.WriteLine($"{pad}{label}{(text is Button ? $"<{text.Text.Trim()}>" : text.Text.Trim())}");
                return;
            case Android.Webkit.WebView web when web.Data != null:
                // Style and script blocks and every tag become line breaks; the remaining lines
                // are decoded, trimmed, stripped of empties and joined with " | ".
                var page = System.Text.RegularExpressions.Regex.Replace(web.Data, "<(style|script)[^>]*>.*?</\\1>|<[^>]+>", "\n", System.Text.RegularExpressions.RegexOptions.Singleline);
                Output.WriteLine($"{pad}{label}page: " + string.Join(" | ", System.Net.WebUtility.HtmlDecode(page).Split('\n').Select(l => l.Trim()).Where(l => l != "")));
                return;
            case TabLayout tabs:
                Output.WriteLine($"{pad}{label}tabs: " + string.Join(" | ", Enumerable.Range(0, tabs.TabCount).Select(i => $"{i}: {tabs.GetTabAt(i).Text}")));
                return;
            case AdapterView list when list.RawAdapter is IAdapter adapter:
                Output.WriteLine($"{pad}{label}list of {adapter.Count}:");
                for (var i = 0; i < adapter.Count; i++) Output.WriteLine($"{pad}  {i}: {Texts(adapter.GetView(i, null, list))}");
                return;
            case RecyclerView recycler when recycler.GetAdapter() is { } items:
                Output.WriteLine($"{pad}{label}list of {items.ItemCount}:");
                for (var i = 0; i < items.ItemCount; i++) Output.WriteLine($"{pad}  {i}: {Texts(recycler.FindViewHolderForAdapterPosition(i).ItemView)}");
                return;
        }
        if (view is ViewGroup group)
            for (var i = 0; i < group.ChildCount; i++) Print(group.GetChildAt(i), depth + (id == null ? 0 : 1));
    }

    /// <summary>
    /// Flattens a list item into its visible texts: a checked CheckBox labelled Read gives "(x) |
    /// Read", since it is both a CompoundButton and a TextView.
    /// </summary>
    private static string Texts(View view)
    {
        var texts = new List<string>();
        void Walk(View v)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return;
            if (v is CompoundButton box) texts.Add(box.Checked ? "(x)" : "( )");
            if (v is TextView t && !string.IsNullOrWhiteSpace(t.Text)) texts.Add(t.Text.Trim().Replace('\n', ' '));
            if (v is ViewGroup g) for (var i = 0; i < g.ChildCount; i++) Walk(g.GetChildAt(i));
        }
        Walk(view);
        return string.Join(" | ", texts);
    }
}
