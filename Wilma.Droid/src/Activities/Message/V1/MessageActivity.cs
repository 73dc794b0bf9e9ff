/*
 * Shows one message thread. It reads a message id from the launching intent, passes it to the view
 * model, and renders the conversation as generated HTML in a WebView. OnStart renders twice: first
 * from the cached message, then from the server copy. It then updates the reply menu and, for
 * unread messages, the unread count. Sending a reply, deleting and opening appointments go through
 * the view model, and every rebuild reads the shared mMessage field. A JavaScript bridge object
 * lets the page's recipients link open a popup, and connectivity events received while resumed
 * refresh the menu and the appointment button.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using AndroidX.Core.View;
using AndroidX.Fragment.App;
using Google.Android.Material.AppBar;
using Google.Android.Material.Button;
using Google.Android.Material.Dialog;
using Java.Interop;
using Wilma.Core.Helpers;
using Wilma.Core.ViewModels.Contracts.Messaging.V1;
using Wilma.Core.ViewModels.Messaging.V1;
using Wilma.Droid.Extensions;
using Wilma.Droid.Fragments;
using Wilma.Droid.Widgets;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Messaging.V1;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Activities.Message.V1
{
    /// <summary>
    /// The launching intent must carry extras, because OnCreate dereferences them with the
    /// null-forgiving operator; the message id is read from the int extra "itemid".
    /// </summary>
    [Activity(Label = "@string/NewMessageHintMessage")]
    public class MessageActivity : WilmaActivity<IMessageViewModel>
    {
        private WebView mMessageWebView = null!;
        private EditText mMessageQuickEdit = null!;
        private ImageButton mSendReplyButton = null!;
        /// <summary>
        /// Holds the "itemid" extra, or 0 when the key is absent; the reply menu item passes the
        /// same value on under the same key.
        /// </summary>
        private int mMessageID;
        /// <summary>
        /// Stays null until the cache or the server returns a message; BuildPage and the
        /// appointment handler do nothing while it is null.
        /// </summary>
        private MessageContentModel? mMessage;
        private View mQuickReplyBox = null!;
        private TextView mQuickReplyWarning = null!;
        private RelativeLayout mAppointmentBox = null!;
        private Button mAppointmentButton = null!;
        /// <summary>
        /// Stores SystemClock.ElapsedRealtime milliseconds from the last send click that got past
        /// the debounce check.
        /// </summary>
        private long _lastClickTime;
        private IMenuItem? _replyMenuItem;
        /// <summary>
        /// Stays false until UpdateReplyVisibility runs after the server fetch; the menu only shows
        /// a change after InvalidateOptionsMenu.
        /// </summary>
        private bool _showReply = false;
        /// <summary>
        /// Picks the colour scheme in buildConversation; it stays false unless the system reports
        /// night mode as on.
        /// </summary>
        private bool darkModeEnabled;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_message);
            InitToolbar(Resource.Id.toolbar, true, true);

            var extras = Intent.Extras;
            // GetInt returns 0 when "itemid" is missing, so a bad intent gives message id 0 rather
            // than an exception.
            mMessageID = extras!.GetInt("itemid");
            mAppointmentButton = FindViewById<Button>(Resource.Id.appointmentButton)!;
            // Hidden until loadAppointment decides from the view model's appointment state.
            mAppointmentButton.Visibility = ViewStates.Gone;
            mAppointmentBox = FindViewById<RelativeLayout>(Resource.Id.appointmentBox)!;
            // The banner and the button share one handler, which checks connectivity, the loaded
            // message and button visibility again on each click.
            mAppointmentBox.Click += AppointmentBox_Click;
            mAppointmentButton.Click += AppointmentBox_Click;
            mMessageWebView = FindViewById<WebView>(Resource.Id.messageWebView)!;

            // JavaScript is needed for the page's onload scroll and for the openRecipients
            // function, which calls the bridge object.
            mMessageWebView.Settings.JavaScriptEnabled = true;
            mMessageWebView.SetBackgroundColor(Color.Transparent);
            
            var recipientOpener = new MessageRecipientOpener(this);

            // The page passes the hidden recipients string here; it goes to RecipientPopupFragment
            // in a bundle under the key "recipients".
            recipientOpener.RecipientsOpened += (string recipients) =>
            {
                var popup = new RecipientPopupFragment();
                var args = new Bundle();
                args.PutString("recipients", recipients);
                popup.Arguments = args;
                var manager = SupportFragmentManager;
                popup.Show(manager, "RecipientPopupFragment");
            };

            // The name "app" must match the object the page script calls in openRecipients.
            mMessageWebView.AddJavascriptInterface(recipientOpener, "app");

            mMessageQuickEdit = FindViewById<EditText>(Resource.Id.messageQuickEdit)!;
            mSendReplyButton = FindViewById<ImageButton>(Resource.Id.sendMessageButton)!;
            mSendReplyButton.Click += SendReplyClick;
            mSendReplyButton.SetBackgroundResource(Android.Resource.Color.Transparent);

            mQuickReplyBox = FindViewById<View>(Resource.Id.quickReplyBox)!;
            mQuickReplyWarning = FindViewById<TextView>(Resource.Id.quickReplyWarning)!;
            
            // Masking with NightMask keeps only the night-mode bits of the configuration's UiMode.
            var nightModeFlags = Resources!.Configuration!.UiMode & UiMode.NightMask;

            // Must be set before OnStart, which loads the message for this id through the view
            // model.
            ViewModel.SelectedMessageId = mMessageID;
            
            // The activity itself is registered as the window-insets listener for the quick reply
            // box.
            ViewCompat.SetOnApplyWindowInsetsListener(mQuickReplyBox, this);

            // Any value other than NightNo or NightYes, such as NightUndefined, leaves
            // darkModeEnabled at its default of false.
            switch (nightModeFlags)
            {
                case UiMode.NightNo:
                    darkModeEnabled = false;
                    break;
                case UiMode.NightYes:
                    darkModeEnabled = true;
                    break;
            }
        }

        /// <summary>
        /// Returns quietly when offline, when no message is loaded, or when the view model hides
        /// the appointment button. Otherwise it starts AppointmentActivity with the message id and
        /// the selected user's id, packed by AppointmentClickedArgs. An exception anywhere in that
        /// path ends the handler without any message to the user.
        /// </summary>
        private void AppointmentBox_Click(object? sender, EventArgs e)
        {
            if (!ConnectivityHelper.Instance.IsConnected)
            {
                return;
            }

            if (mMessage == null)
            {
                return;
            }

            try
            {
                if (!ViewModel.AppointmentState.ButtonVisible)
                {
                    return;
                }

                var currentUser = ViewModel.SessionService.SelectedUserRole;
                
                var b = new AppointmentClickedArgs
                {
                    MessageID = mMessage.Id,
                    UserID = currentUser.Id
                };

                var acceptedIntent = NavigatorHelper.NewIntent(this, currentUser, typeof(AppointmentActivity));
                acceptedIntent.PutExtras(b.Args);
                StartActivity(acceptedIntent);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs again after every InvalidateOptionsMenu, so reply visibility and the
        /// connectivity-based enabled states are worked out afresh each time.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_message, menu);

            _replyMenuItem = menu.FindItem(Resource.Id.menuMessageReply);
            var removeMenuItem = menu.FindItem(Resource.Id.menuMessageRemove);
            _replyMenuItem?.SetVisible(_showReply);
            _replyMenuItem?.SetEnabled(ConnectivityHelper.Instance.IsConnected);
            if (removeMenuItem != null)
            {
                removeMenuItem.SetEnabled(ConnectivityHelper.Instance.IsConnected);
            }

            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Ignores a click that comes less than one second after the last accepted one. It hides
        /// the keyboard, skips blank text, sends the reply, clears the field, then refetches the
        /// message and rebuilds the page. For example, clicks at 5000 ms and 5600 ms differ by 600,
        /// so the second is dropped; a third click at 6100 ms differs by 1100 and goes through.
        /// </summary>
        private async void SendReplyClick(object? sender, EventArgs e)
        {
            if (SystemClock.ElapsedRealtime() - _lastClickTime < 1000)
            {
                // if last click is less than 1000ms (1 second) ago, do not continue method
                return;
            }

            // The time is recorded before the blank-text check, so even a click with an empty
            // field starts a new one-second window.
            _lastClickTime = SystemClock.ElapsedRealtime();
            
            // Hides the soft keyboard from whichever view has focus, if any.
            var imm = (InputMethodManager?) InputMethodManager.FromContext(this);
            var currentFocus = CurrentFocus;
            currentFocus?.Let(it => imm?.HideSoftInputFromWindow((it.WindowToken), HideSoftInputFlags.NotAlways));
            
            try
            {
                // Trimming means text made only of whitespace counts as empty and is not sent.
                var messageText = mMessageQuickEdit.Text!.Trim();
                if (string.IsNullOrEmpty(messageText))
                {
                    return;
                }

                // The user is read before the awaits so the page is rebuilt for the same role that
                // sent the reply.
                var userModel = ViewModel.SessionService.SelectedUserRole;
                await FetchDataWithErrorHandling(async () => await ViewModel.SendReply(messageText), default, nameof(SendReplyClick));

                // The field is cleared only after the send call has returned.
                mMessageQuickEdit.Text = string.Empty;
                
                // If the refetch leaves mMessage null, BuildPage returns without touching the
                // current page.
                mMessage = await FetchDataWithErrorHandling(async () => await ViewModel.GetMessageFromServer(), null, default, nameof(SendReplyClick));
                BuildPage(userModel);
            }
            catch (Exception exception)
            {
                exception.TrackError();
                // Any exception in the send path is reported and the user sees the localized
                // "something_went_wrong" toast.
                Toast.MakeText(this, LocalizationHelper.GetLocalizedText("something_went_wrong"), ToastLength.Long)!.Show();
            }
        }
        

        /// <summary>
        /// The parameter hides the field of the same name. Reply is offered only for a message the
        /// view model says was not sent by the current user, and never when there is no message.
        /// </summary>
        private void UpdateReplyVisibility(MessageContentModel? mMessage)
        {
            if (mMessage == null)
            {
                _showReply = false;
                return;
            }

            _showReply = !ViewModel.SentByMe(mMessage);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Subscribing only while resumed means a paused activity gets no connectivity events;
            // OnPause must stay the matching unsubscribe so the handler is never added twice.
            ConnectivityHelper.Instance.ConnectivityChanged += InstanceOnConnectivityChanged;
        }

        protected override void OnPause()
        {
            base.OnPause();

            ConnectivityHelper.Instance.ConnectivityChanged -= InstanceOnConnectivityChanged;
        }

        /// <summary>
        /// Invalidating the menu re-runs OnCreateOptionsMenu, which enables or disables reply and
        /// remove from the current connection state.
        /// </summary>
        private void InstanceOnConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            InvalidateOptionsMenu();
            if (mAppointmentButton != null)
            {
                mAppointmentButton.Enabled = e.HasNetworkAccess;
            }
        }

        /// <summary>
        /// Runs each time the activity becomes visible, including on return from the reply or
        /// appointment screens, so the message is reloaded then. The cached copy is shown first,
        /// then the server copy replaces it.
        /// </summary>
        protected override async void OnStart()
        {
            base.OnStart();

            try
            {
                var user = ViewModel.SessionService.SelectedUserRole;
                mMessage = await ViewModel.GetMessageFromCache();

                BuildPage(user);

                // The cached message is passed as the second argument, next to the server call.
                mMessage = await FetchDataWithErrorHandling(async () => await ViewModel.GetMessageFromServer(), 
                    mMessage, 
                    default,
                    nameof(OnStart));

                BuildPage(user);
                // Reply visibility depends on the server result, so the menu is invalidated
                // afterwards to show or hide the reply item.
                UpdateReplyVisibility(mMessage);
                InvalidateOptionsMenu();
                // A null message counts as not unread, so the unread count is refreshed only for a
                // loaded message flagged unread.
                if (mMessage?.Unread ?? false)
                {
                    await FetchDataWithErrorHandling(async () => await ViewModel.UnreadCount(), default, nameof(OnStart));
                }
            }
            catch (Exception exception)
            {
                // Failures here are only reported; the user sees whatever the page showed before
                // the error.
                exception.TrackError();
            }
        }

        /// <summary>
        /// Starts the async handler without waiting for it and tells Android at once that the item
        /// was handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            OnOptionsItemSelectedAsync(item);
            return true;
        }

        /// <summary>
        /// Reply opens NewMessageActivity with the same "itemid". Remove asks for confirmation in a
        /// dialog before deleting. Any other item, or an exception, falls through to the base
        /// handler.
        /// </summary>
        private async Task<bool> OnOptionsItemSelectedAsync(IMenuItem item)
        {
            try
            {
                var currentUser = ViewModel.SessionService.SelectedUserRole;
                switch (item.ItemId)
                {
                    case Resource.Id.menuMessageReply:
                        var intent = NavigatorHelper.NewIntent(this, currentUser, typeof(NewMessageActivity));
                        var bundle = new Bundle();
                        bundle.PutInt("itemid", mMessageID);
                        intent.PutExtras(bundle);
                        StartActivity(intent);
                        return true;
                
                    case Resource.Id.menuMessageRemove:
                        var alert = new MaterialAlertDialogBuilder(this);
                        alert.SetMessage(Resource.String.MessageRemoveMessage);
                        alert.SetTitle(Resource.String.MessageRemoveTitle);
                        // On confirmation it deletes through the view model, shows the success
                        // toast and closes the activity. If an exception is thrown, it shows the
                        // failure toast and reports the error.
                        alert.SetPositiveButton(Resource.String.Yes, async (sender, eventargs) =>
                        {
                            try
                            {
                                await FetchDataWithErrorHandling(async () => await ViewModel.Delete(), default, nameof(OnOptionsItemSelectedAsync));

                                var text = new Java.Lang.String(
                                    Resources!.GetText(Resource.String.MessageRemoveSuccess));
                                var duration = ToastLength.Short;
                                Toast.MakeText(this, new Java.Lang.String(text.ToString()), duration)?.Show();
                                Finish();
                            }
                            catch (Exception e)
                            {
                                var text = new Java.Lang.String(Resources!.GetText(Resource.String.MessageRemoveFail));
                                var duration = ToastLength.Short;
                                Toast.MakeText(this, new Java.Lang.String(text.ToString()), duration)?.Show();
                                e.TrackError();
                            }
                        });
                        alert.SetNegativeButton(Resource.String.cancel, (sender, eventargs) => { });
                        // The dialog is not shown once the activity is finishing or destroyed,
                        // because it would have no live window to attach to.
                        if (IsFinishing || IsDestroyed)
                        {
                            return true;
                        }

                        alert.Create()?.Show();
                        return true;
                }
            }
            catch
            {
                // ignored
            }

            return base.OnOptionsItemSelected(item);
        }


        /// <summary>
        /// Hides the appointment banner and stops when the view model says it is not visible.
        /// Otherwise it fills in the button, the two texts and the colour strip. Color.ParseColor
        /// accepts forms such as "#RRGGBB" and throws on text it cannot parse.
        /// </summary>
        private void loadAppointment()
        {
            var b = FindViewById<View>(Resource.Id.appointmentBoxColorStrip);
            var t = FindViewById<TextView>(Resource.Id.appointmentBoxTitleText);
            var s = FindViewById<TextView>(Resource.Id.appointmentBoxDescriptionText);

            var enrollStateVm = ViewModel.AppointmentState;

            mAppointmentBox.Visibility = enrollStateVm.AppointmentBannerVisible ? ViewStates.Visible : ViewStates.Gone;
            
            if (mAppointmentBox.Visibility != ViewStates.Visible)
            {
                return;
            }

            mAppointmentButton.Visibility = enrollStateVm.ButtonVisible ? ViewStates.Visible : ViewStates.Gone;
            mAppointmentButton.Text = enrollStateVm.ButtonText;
            
            // Later changes are kept in step by InstanceOnConnectivityChanged, which sets Enabled
            // from HasNetworkAccess.
            mAppointmentButton.Enabled = ConnectivityHelper.Instance.IsConnected;
            t.Text = enrollStateVm.MainText;
            s.Text = enrollStateVm.SecondaryText;
            
            b.SetBackgroundColor(Color.ParseColor(enrollStateVm.Color));
        }
        

        /// <summary>
        /// Does nothing while mMessage is null. Otherwise it sets the title from the subject and
        /// loads the conversation HTML. The quick reply box shows only when online and
        /// CollatedReplyVisible allows it; the warning shows only when its text is non-empty. The
        /// appointment banner is refreshed last.
        /// </summary>
        private void BuildPage(UserModel user)
        {

            if (mMessage == null)
            {
                return;
            }

            ToolbarText = mMessage.Subject;
            // With the asset base URL, relative links in the generated HTML resolve against the
            // app's bundled assets.
            mMessageWebView.LoadDataWithBaseURL("file:///android_asset/", buildConversation(user, mMessage), "text/html", "utf8", "");
            mQuickReplyBox.Visibility = ConnectivityHelper.Instance.IsConnected && MessageViewModel.CollatedReplyVisible(mMessage) ? ViewStates.Visible : ViewStates.Gone;

            var quickReplyWarningText = ViewModel.QuickReplyWarning;
            mQuickReplyWarning.Visibility = !string.IsNullOrEmpty(quickReplyWarningText) ? ViewStates.Visible : ViewStates.Gone;
            mQuickReplyWarning.Text = quickReplyWarningText;
            loadAppointment();
        }

        /// <summary>
        /// Builds one HTML page by string concatenation: a style block whose colours depend on
        /// darkModeEnabled, the page script, a header table with sender and recipients, and one
        /// bubble per entry in ViewModel.Conversation. For example, message headers get background
        /// #002E42 in dark mode and #0089D9 in light mode.
        /// </summary>
        private string buildConversation(UserModel user, MessageContentModel message)
        {
            var content = string.Empty;
            content += "<html>"; 
            content += "<meta name=\"viewport\" content=\"width=device-width,user-scalable=no\" />";
            content += "<head>";
            content += $@"<style type='text/css'>
                    img#bg {{ position : fixed; width : 100%; height : 100% ;  z-index : -999 }}
                    DIV.arrow {{ width : 0px ; height : 0px ; border : 10px solid transparent ; border-top-color : {(darkModeEnabled ? "#002E42" : "#0089D9")} ;  position: relative;  top : 35px; }}
                    DIV.arrow-left {{ left : 1px; }}
                    DIV.arrow-right {{ float: right; margin-right: 19px; margin-top: -19px ; }}
                    DIV.message {{ font-family : segoe ui; font-weight : semilight; position : relative; top : 0px; margin-right: 68px; margin-bottom: 10px; }}
                    DIV.message-sent {{ left: 40px; }}
                    DIV.message-received {{ left: 10px; }}
                    DIV.message-header {{ height : 38px; color : #fefefe; opacity:1; padding: 0px; overflow: hidden; background-color : {(darkModeEnabled ? "#002E42" : "#0089D9")}; border-top-left-radius: 12px; border-top-right-radius: 12px; }}
                    DIV.message-body {{ padding : 10px; font-size : 16px ; border : 1px solid {(darkModeEnabled ? "#002E42" : "#e7e7e7")}; border-top: none; border-bottom-left-radius: 12px; border-bottom-right-radius: 12px; background-color: {(darkModeEnabled ? "#3c3d3d":"#fefefe")};}}
                    DIV#wrapper {{ bottom : 10px ; width : 100% ; top : 10px ; position : fixed ; overflow : auto ;  }}
                    DIV.message-header SPAN {{ padding : 10px 10px 0 ; }}
                    {(darkModeEnabled ? ".message-content, DIV.message-body > *, DIV.message-body > *[style], DIV.message-body > * > *[style] { color: #f5f5f5 !important; } a { color: #e8ac33 }" : "")}
                    DIV.message-header SPAN.header-left {{ width : 95%; float : left ; font-size : 16px ;  text-overflow: ellipsis; white-space: nowrap; overflow: hidden; white-space: nowrap;}}
                    DIV.message SPAN.header-right {{ text-overflow: ellipsis; white-space: nowrap; overflow: hidden; white-space: nowrap; float : right ; font-size : 14px ; color : {(darkModeEnabled ? "white" : "black")}; }}
                    DIV.header-wrapper {{ margin-left: 10px; margin-right: 20px; margin-bottom: 10px; padding: 5px; border-radius: 10px; border: 2px solid #68A611; }}
                    .label {{ vertical-align: top; padding-right: 15px; }}
                    </style>";
            content += "</head>";
            if (darkModeEnabled)
            {
                content += "<body style=\"background-color: #050505; color: #f5f5f5;\">\n";
            }
            else
            {
                content += "<body style=\"background-color: #f5f5f5;\">\n";
            }
            // toBottom scrolls to the element with id "last"; openRecipients reads the hidden
            // input "recipient_str" and hands its value to the "app" bridge.
            content += @"<script>
                        window.onload=toBottom;
                        function toBottom()
                        {
                            document.getElementById('last').scrollIntoView();
                        }
                        function openRecipients() {
                            var elem = document.getElementById('recipient_str');
                            app.OpenRecipients(elem.value);
                        }
                        </script>";
            content += "<div id=\"wrapper\">";
            // The sender is HTML-escaped. The hidden input's value sits inside double quotes,
            // which is why CreateRecipientInputValue strips double quotes before escaping.
            content += $"<div class='header-wrapper'>" +
                              $"<table>" +
                              $"<tr><td class='label'>{LocalizationHelper.GetLocalizedText("sender_label")}</td><td>{Android.Text.Html.EscapeHtml(message.Sender)}</td></tr>" +
                              $"<tr><td class='label'>{LocalizationHelper.GetLocalizedText("recipients_label")}</td>{CreateRecipientsCell(message, user)}<input type='hidden' id='recipient_str' value=\"{CreateRecipientInputValue(message)}\">" +
                              $"</td></tr>" +
                              $"</table>" +
                              $"</div>";

            // iter counts entries so that only the last one gets id="last"; with three entries,
            // the one at iter 2 is marked.
            var iter = 0;
            foreach (var msg in ViewModel.Conversation)
            {
                var lastMessage = string.Empty;

                if (iter == ViewModel.Conversation.Count() - 1)
                {
                    lastMessage = @"id=""last""";
                }

                // Entries not sent by the current user get the right arrow and the "message-sent"
                // class, shifted 40px; the user's own entries get the left arrow and
                // "message-received", shifted 10px.
                if (!ViewModel.SentByMe(msg))
                {
                    content += "<div class=\"arrow arrow-right\" ></div>\n";
                    content += "<div " + lastMessage + " class=\"message message-sent\">\n";
                }
                else
                {
                    content += "<div class=\"arrow arrow-left\" ></div>\n";
                    content += "<div " + lastMessage + " class=\"message message-received\">\n";
                }

                content += "  <div class=\"message-header\">\n";
                content += "  <span class='header-left'>" + Android.Text.Html.EscapeHtml(msg.Sender) + "</span>\n";
                content += "  </div>\n";
                content += "  <div class=\"message-body\">\n";
                // The sent time goes inside the body, floated right by the header-right style.
                content += "  <span class='header-right'>" + MessageViewModel.SentTimeText(msg) + "</span>\n";
                if (!string.IsNullOrEmpty(msg.Subject))
                {
                    content += "  <p style=\" font-size : 18px ; \">" + Android.Text.Html.EscapeHtml(msg.Subject) + "</p>\n";
                }

                // The body is inserted as HTML, not escaped: its links are rewritten with the
                // user's WilmaUrl and "emoticons", then the result goes through CleanHtml.
                content += "  <p class=\"message-content\">" + WebViewHelper.CleanHtml(WebViewHelper.PatchLinks(msg.Body, user.WilmaUrl, "emoticons")) + "</p>\n";
                content += "  </div>\n";
                content += "</div>\n";
                iter++;
            }

            content += "</div>\n";
            content += "</body>\n";
            content += "</html>\n";

            return content;
        }

        /// <summary>
        /// With more than one recipient, the cell becomes a clickable summary. Otherwise it shows
        /// the escaped recipient, or the current user's name when Recipient is empty.
        /// </summary>
        private static string CreateRecipientsCell(MessageContentModel message, UserModel user)
        {
            if (MessageViewModel.RecipientCount(message) > 1)
            {
                return CreateRecipientsLink(message);
            }

            return @"<td>" + Android.Text.Html.EscapeHtml(string.IsNullOrEmpty(message.Recipient) ? user.Name : message.Recipient) + "</td>";
        }

        /// <summary>
        /// With Recipient "A" and four recipients in all, this gives "A + 3 " followed by the
        /// localized "recipients_others" text.
        /// </summary>
        private static string CreateRecipientsLinkValue(MessageContentModel message)
        {
            return $@"{Android.Text.Html.EscapeHtml(message.Recipient)} + {MessageViewModel.RecipientCount(message) - 1} {LocalizationHelper.GetLocalizedText("recipients_others")}";
        }

        /// <summary>
        /// A count above one gives a cell whose click runs openRecipients; otherwise the same
        /// summary text goes in a plain paragraph.
        /// </summary>
        private static string CreateRecipientsLink(MessageContentModel message)
        {
            if (MessageViewModel.RecipientCount(message) > 1)
            {
                return $@"<td onClick='openRecipients()'><a href='#'>{CreateRecipientsLinkValue(message)}</a></td>";
            }

            return $"<td><p>{CreateRecipientsLinkValue(message)}</p></td>";
        }

        /// <summary>
        /// Joins all recipients with ", " and removes double quotes, so the value cannot end the
        /// attribute early, then HTML-escapes the result.
        /// </summary>
        private static string CreateRecipientInputValue(MessageContentModel message)
        {
            return Android.Text.Html.EscapeHtml(string.Join(", ", message.Recipients).Replace("'", "\'").Replace("\"", string.Empty));
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so the WebView can expose an instance to page JavaScript; each
    /// call is forwarded to the RecipientsOpened delegate.
    /// </summary>
    public class MessageRecipientOpener : Java.Lang.Object
    {
        private Context _context;
        
        public MessageRecipientOpener(Context context)
        {
            _context = context;
        }
        
        /// <summary>
        /// Must be assigned before the page calls OpenRecipients; invoking the delegate while it is
        /// null throws.
        /// </summary>
        public Action<string> RecipientsOpened { get; internal set; }
        
        /// <summary>
        /// Export together with JavascriptInterface makes this method visible to page script as
        /// app.OpenRecipients.
        /// </summary>
        [Export]
        [JavascriptInterface]
        public void OpenRecipients(string recipients)
        {
            RecipientsOpened(recipients);
        }
    }
}
