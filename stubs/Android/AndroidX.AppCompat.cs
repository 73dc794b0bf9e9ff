// Stand-in for AndroidX AppCompat (AndroidX.AppCompat.App, AndroidX.AppCompat.Widget): an alert
// dialog keeps its title, message, view and buttons; clicking a button runs its handler.
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Java.Lang;

namespace AndroidX.AppCompat.App
{
    /// <summary>
    /// The support action bar exists only after a non-null toolbar is set. Alert dialogs put their
    /// title, message, view and one button per slot into their content. A button click runs that
    /// slot's handler with its slot number and then dismisses the dialog.
    /// </summary>
    public class AppCompatActivity : FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) => SupportActionBar = toolbar == null ? null : new ActionBar();
    }

    public class ActionBar : Java.Lang.Object
    {
        /// <summary>
        /// Both display options are accepted and ignored, so the bar's look never changes here.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
        public void SetDisplayShowHomeEnabled(bool showHome) { }
    }

    public class AppCompatDelegate : Java.Lang.Object
    {
        public static int DefaultNightMode { get; set; } = -1;
    }

    public class AppCompatDialog : Dialog
    {
        public AppCompatDialog(Context context) : base(context) { }
    }

    public class AlertDialog : AppCompatDialog
    {
        private readonly Dictionary<int, Button> buttons = new();

        protected AlertDialog(Context context) : base(context) { }

        public Button GetButton(int whichButton) => buttons.TryGetValue(whichButton, out var button) ? button : null;

        public class Builder : Java.Lang.Object
        {
            private readonly Context context;
            private readonly Dictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> buttons = new();
            private string title;
            private string message;
            private View view;

            public Builder(Context context) => this.context = context;

            public Builder SetTitle(int titleId) => SetTitle(context.GetString(titleId));

            public Builder SetTitle(string title)
            {
                this.title = title;
                return this;
            }

            public Builder SetMessage(int messageId) => SetMessage(context.GetString(messageId));

            public Builder SetMessage(string message)
            {
                this.message = message;
                return this;
            }

            public Builder SetView(View view)
            {
                this.view = view;
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetButton(-1, context.GetString(textId), handler);
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(-1, text, handler);
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => SetButton(-2, context.GetString(textId), handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(-2, text, handler);

            public Builder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener) =>
                SetButton(-2, text, listener == null ? null : (sender, e) => listener.OnClick((IDialogInterface)sender, e.Which));

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(context);
                if (title != null)
                    dialog.SetContentView(new TextView(context) { Text = title });
                if (message != null)
                    dialog.SetContentView(new TextView(context) { Text = message });
                if (view != null)
                    dialog.SetContentView(view);
                foreach (var (which, (text, handler)) in buttons)
                {
                    var button = new Button(context) { Text = text };
                    button.Click += (sender, e) =>
                    {
                        handler?.Invoke(dialog, new DialogClickEventArgs(which));
                        dialog.Dismiss();
                    };
                    dialog.buttons[which] = button;
                    dialog.SetContentView(button);
                }
                return dialog;
            }

            private Builder SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                buttons[which] = (text, handler);
                return this;
            }
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Title { get; set; }
    }

    public class SwitchCompat : CompoundButton
    {
        public SwitchCompat(Context context) : base(context) { }
        public SwitchCompat(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class SearchView : LinearLayout
    {
        public SearchView(Context context) : base(context) { }
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;

        public bool Iconified { get; set; } = true;
        public string QueryHint { get; set; }
        /// <summary>
        /// The submit flag is ignored: unlike Android, a true value triggers no query submission
        /// here, only the text-change event, which fires even when the text is unchanged.
        /// </summary>
        public void SetQuery(string query, bool submit) => QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(true, query ?? string.Empty));

        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(bool handled, string newText) => NewText = newText;

            public string NewText { get; }
        }
    }
}
