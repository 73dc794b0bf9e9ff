// Stand-in for AndroidX Fragment (AndroidX.Fragment.App): a fragment manager that applies a
// committed transaction on the main thread's next turn (at once where there is no main-thread
// queue, or on CommitNow / ExecutePendingTransactions), takes its fragments through creation
// (OnCreate, OnCreateView, OnViewCreated), and moves them with their activity through start,
// resume, pause and stop; a fragment taken out is paused and loses its view, back pops the back
// stack; their options menus join the activity's.
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using AndroidX.Activity;
using AndroidX.Activity.Result;
using AndroidX.Activity.Result.Contract;
using AndroidX.Lifecycle;
using LifecycleState = AndroidX.Lifecycle.Lifecycle.State;

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : ComponentActivity
    {
        private FragmentManager supportFragmentManager;

        public FragmentManager SupportFragmentManager => supportFragmentManager ??= new FragmentManager(this, null);

        // Back pops the fragment back stack first, as the fragment manager's callback does on Android.
        public FragmentActivity() => OnBackPressedDispatcher.AddCallback(this, new BackStackCallback(this));

        private class BackStackCallback(FragmentActivity activity) : OnBackPressedCallback(true)
        {
            public override bool Enabled { get => activity.SupportFragmentManager.BackStackEntryCount > 0; set { } }
            public override void HandleOnBackPressed() => activity.SupportFragmentManager.PopBackStack();
        }

        protected override void OnStart()
        {
            base.OnStart();
            SupportFragmentManager.ExecutePendingTransactions();
            SupportFragmentManager.Dispatch(LifecycleState.Started);
        }

        protected override void OnPostResume()
        {
            base.OnPostResume();
            SupportFragmentManager.Dispatch(LifecycleState.Resumed);
        }

        protected override void OnPause()
        {
            SupportFragmentManager.Dispatch(LifecycleState.Started);
            base.OnPause();
        }

        protected override void OnStop()
        {
            SupportFragmentManager.Dispatch(LifecycleState.Created);
            base.OnStop();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            foreach (var fragment in SupportFragmentManager.AllFragments().Where(f => f.HasOptionsMenu))
                fragment.OnCreateOptionsMenu(menu, MenuInflater);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item) =>
            base.OnOptionsItemSelected(item) || SupportFragmentManager.AllFragments().Any(f => f.HasOptionsMenu && f.OnOptionsItemSelected(item));
    }

    public class Fragment : Java.Lang.Object, ILifecycleOwner
    {
        private FragmentManager childFragmentManager;
        private readonly LifecycleRegistry lifecycle;

        public Fragment() => lifecycle = new LifecycleRegistry(this);

        public Bundle Arguments { get; set; }
        public FragmentActivity Activity { get; internal set; }
        public Context Context => Activity;
        public Resources Resources => RequireContext().Resources;
        public View View { get; internal set; }
        public string Tag { get; internal set; }
        public bool IsAdded { get; internal set; }
        public bool IsResumed => lifecycle.Current == LifecycleState.Resumed;
        public bool IsVisible => IsAdded && View != null && View.Visibility == ViewStates.Visible;
        public bool HasOptionsMenu { get; set; }
        public Lifecycle.Lifecycle Lifecycle => lifecycle;
        /// <summary>
        /// The fragment itself stands for its view's lifecycle owner here. In AndroidX that owner
        /// is separate, follows the view's creation and destruction, and is unavailable when there
        /// is no view.
        /// </summary>
        public ILifecycleOwner ViewLifecycleOwner => this;
        public FragmentManager ChildFragmentManager => childFragmentManager ??= new FragmentManager(null, this);
        internal int ContainerId { get; set; }

        /// <summary>
        /// In this stub the lifecycle moves only when an override calls these base methods. In
        /// AndroidX it moves around the callbacks whatever the override does, and a missing base
        /// call throws.
        /// </summary>
        public virtual void OnCreate(Bundle? savedInstanceState) => lifecycle.Current = LifecycleState.Created;
        public virtual View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle? savedInstanceState) { }
        public virtual void OnStart() => lifecycle.Current = LifecycleState.Started;
        public virtual void OnResume() => lifecycle.Current = LifecycleState.Resumed;
        public virtual void OnPause() => lifecycle.Current = LifecycleState.Started;
        public virtual void OnStop() => lifecycle.Current = LifecycleState.Created;
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnDestroyView() => lifecycle.Current = LifecycleState.Created;
        public virtual void OnDestroy() => lifecycle.Current = LifecycleState.Destroyed;
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public string GetString(int resId) => RequireContext().GetString(resId);
        public FragmentActivity RequireActivity() => Activity ?? throw new Java.Lang.IllegalStateException();
        public Context RequireContext() => Context ?? throw new Java.Lang.IllegalStateException();
        public View RequireView() => View ?? throw new Java.Lang.IllegalStateException();
        public void StartActivity(Intent intent) => RequireContext().StartActivity(intent);

        /// <summary>
        /// The contract is ignored in this stub. AndroidX uses it to build what is launched and to
        /// turn the result into the callback's argument.
        /// </summary>
        public ActivityResultLauncher RegisterForActivityResult(ActivityResultContract contract, IActivityResultCallback callback) =>
            new ActivityResultLauncher(() => RequireContext(), callback);
    }

    public class DialogFragment : Fragment
    {
        private Dialog dialog;
        private FragmentManager shownIn;

        public Dialog Dialog => dialog;

        public virtual Dialog OnCreateDialog(Bundle? savedInstanceState) => new Dialog(RequireContext());

        // As on Android, the dialog is made once the fragment is created, before its view and its
        // start, and its closing by any means (a button, back) dismisses the fragment.
        internal void CreateDialog()
        {
            dialog = OnCreateDialog(null);
            if (dialog != null)
                dialog.Dismissed = Closed;
        }

        public virtual void OnDismiss(Android.Content.IDialogInterface dialog) { }

        public virtual void Show(FragmentManager manager, string tag)
        {
            Show(manager.BeginTransaction(), tag);
        }

        public virtual int Show(FragmentTransaction transaction, string tag)
        {
            shownIn = transaction.manager;
            // The add is applied at once here, while AndroidX's Show commits the transaction,
            // which runs later.
            var id = transaction.Add(0, this, tag).CommitNow();
            // The fragment's own view is the dialog's content, as on Android.
            if (View != null && View.Parent == null)
                dialog?.SetContentView(View);
            dialog?.Show();
            return id;
        }

        public virtual void Dismiss()
        {
            if (dialog?.IsShowing == true)
                dialog.Dismiss();
            else
                Closed();
        }

        private void Closed()
        {
            OnDismiss(dialog);
            if (IsAdded)
                (shownIn ?? Activity.SupportFragmentManager).BeginTransaction().Remove(this).Commit();
        }

        public virtual void DismissAllowingStateLoss() => Dismiss();
    }

    public class FragmentManager : Java.Lang.Object
    {
        private readonly FragmentActivity activity;
        private readonly Fragment parent;
        private readonly List<Fragment> fragments = new();
        private readonly Stack<(string Name, List<Fragment> Fragments)> backStack = new();
        private int commits;

        internal FragmentManager(FragmentActivity activity, Fragment parent)
        {
            this.activity = activity;
            this.parent = parent;
        }

        private FragmentActivity Host => parent?.Activity ?? activity;

        public IList<Fragment> Fragments => fragments.ToList();
        public bool IsDestroyed => Host?.IsDestroyed ?? false;
        /// <summary>
        /// Always false here, unlike AndroidX, where it is true once the host has saved its state.
        /// </summary>
        public bool IsStateSaved => false;

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public Fragment FindFragmentById(int id) => fragments.LastOrDefault(f => f.ContainerId == id);
        public Fragment FindFragmentByTag(string tag) => fragments.LastOrDefault(f => f.Tag == tag);
        private readonly Queue<Action> pending = new();

        // As on Android, a commit runs later on the main thread (the host's UI queue, where there
        // is one), or at once when asked to.
        internal int Schedule(Func<int> apply)
        {
            var id = commits++;
            pending.Enqueue(() => apply());
            if (SynchronizationContext.Current is { } mainThread)
                mainThread.Post(_ => ExecutePendingTransactions(), null);
            else
                ExecutePendingTransactions();
            return id;
        }

        public int BackStackEntryCount => backStack.Count;

        public bool ExecutePendingTransactions()
        {
            var ran = pending.Count > 0;
            while (pending.TryDequeue(out var apply))
                apply();
            return ran;
        }

        public void PopBackStack()
        {
            // The pop takes effect at once here. In AndroidX, PopBackStack only queues it until
            // the main thread's loop next runs.
            if (backStack.Count > 0)
                Restore(backStack.Pop().Fragments);
        }

        public bool PopBackStackImmediate(string name, int flags)
        {
            // Pending transactions are not run before the pop here, unlike AndroidX's
            // PopBackStackImmediate, which runs them first.
            if (!backStack.Any(entry => entry.Name == name))
                return false;
            while (backStack.Peek().Name != name)
                backStack.Pop();
            if ((flags & 1) != 0)
                Restore(backStack.Pop().Fragments);
            else
                Restore(backStack.Peek().Fragments);
            return true;
        }

        private void Restore(List<Fragment> previous)
        {
            foreach (var fragment in fragments.Except(previous).ToList())
                Detach(fragment);
            foreach (var fragment in previous.Except(fragments).ToList())
                Attach(fragment, fragment.ContainerId, fragment.Tag);
        }

        internal int Apply(List<(bool Add, int ContainerId, Fragment Fragment, string Tag, bool Replace)> ops, string backStackName, bool addToBackStack)
        {
            if (addToBackStack)
                backStack.Push((backStackName, fragments.ToList()));
            foreach (var op in ops)
            {
                if (op.Replace)
                    foreach (var fragment in fragments.Where(f => f.ContainerId == op.ContainerId).ToList())
                        Detach(fragment);
                if (op.Add)
                    Attach(op.Fragment, op.ContainerId, op.Tag);
                else
                    Detach(op.Fragment);
            }
            return commits++;
        }

        // The activity's lifecycle reaches its fragments and theirs: each is moved up to Started or
        // Resumed, or back to Started or Created, once.
        internal void Dispatch(LifecycleState state)
        {
            foreach (var fragment in fragments.ToList())
            {
                var current = fragment.Lifecycle.CurrentState;
                if (state != LifecycleState.Resumed && current.IsAtLeast(LifecycleState.Resumed))
                    fragment.OnPause();
                if (state == LifecycleState.Created && current.IsAtLeast(LifecycleState.Started))
                    fragment.OnStop();
                else if (state != LifecycleState.Created && !current.IsAtLeast(LifecycleState.Started))
                    fragment.OnStart();
                if (state == LifecycleState.Resumed && !fragment.Lifecycle.CurrentState.IsAtLeast(LifecycleState.Resumed))
                    fragment.OnResume();
                fragment.ChildFragmentManager.Dispatch(state);
            }
        }

        internal IEnumerable<Fragment> AllFragments() => fragments.ToList().SelectMany(f => f.ChildFragmentManager.AllFragments().Prepend(f));

        // A pager shows one page: the fragment is placed in the pager itself, the page shown before
        // is paused and taken out. As on Android, a page shown again keeps its view and is resumed.
        internal void ShowPage(Fragment page, Fragment previous, ViewGroup pager)
        {
            if (previous != null)
                Detach(previous, keepView: true);
            if (page.View == null)
            {
                Attach(page, pager.Id, "f" + pager.Id, pager);
                return;
            }
            fragments.Add(page);
            page.IsAdded = true;
            pager.AddView(page.View);
            if (Host?.Lifecycle.CurrentState.IsAtLeast(LifecycleState.Resumed) == true)
                page.OnResume();
        }

        private void Attach(Fragment fragment, int containerId, string tag, ViewGroup pager = null)
        {
            var host = Host;
            fragment.Activity = host;
            fragment.ContainerId = containerId;
            fragment.Tag = tag;
            fragment.IsAdded = true;
            fragments.Add(fragment);
            if (host == null)
                return;
            var container = pager ?? (containerId == 0 ? null : (parent?.View ?? host.Window.DecorView).FindViewById(containerId) as ViewGroup);
            // A fragment back from the back stack keeps its state and only gets a new view.
            if (!fragment.Lifecycle.CurrentState.IsAtLeast(LifecycleState.Created))
            {
                fragment.OnCreate(null);
                (fragment as DialogFragment)?.CreateDialog();
            }
            fragment.View = fragment.OnCreateView(LayoutInflater.From(host), container, null);
            if (fragment.View != null)
            {
                container?.AddView(fragment.View);
                fragment.OnViewCreated(fragment.View, null);
            }
            if (host.Lifecycle.CurrentState.IsAtLeast(LifecycleState.Started))
                fragment.OnStart();
            if (host.Lifecycle.CurrentState.IsAtLeast(LifecycleState.Resumed))
                fragment.OnResume();
        }

        // A fragment taken out is paused and loses its view, as on Android; a pager's page out of sight only pauses.
        internal void Detach(Fragment fragment, bool keepView = false)
        {
            if (fragment.Lifecycle.CurrentState.IsAtLeast(LifecycleState.Resumed))
                fragment.OnPause();
            if (fragment.View != null && !keepView)
                fragment.OnDestroyView();
            fragments.Remove(fragment);
            if (fragment.View?.Parent is ViewGroup container)
                container.RemoveView(fragment.View);
            fragment.IsAdded = false;
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        internal readonly FragmentManager manager;
        private readonly List<(bool Add, int ContainerId, Fragment Fragment, string Tag, bool Replace)> ops = new();
        private bool addToBackStack;
        private string backStackName;

        internal FragmentTransaction(FragmentManager manager) => this.manager = manager;

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            ops.Add((true, containerViewId, fragment, tag, false));
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            ops.Add((true, containerViewId, fragment, tag, true));
            return this;
        }

        internal FragmentTransaction Remove(Fragment fragment)
        {
            ops.Add((false, fragment.ContainerId, fragment, fragment.Tag, false));
            return this;
        }

        /// <summary>
        /// The animations are ignored here, while AndroidX stores them and plays them on the views
        /// the transaction adds and removes.
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit) => this;

        public FragmentTransaction AddToBackStack(string name)
        {
            addToBackStack = true;
            backStackName = name;
            return this;
        }

        /// <summary>
        /// The id is a running count even without AddToBackStack, unlike AndroidX, whose commit
        /// gives a negative number when the transaction is not on the back stack.
        /// </summary>
        public int Commit() => manager.Schedule(CommitNow);
        public int CommitNow() => manager.Apply(ops, backStackName, addToBackStack);
    }
}
