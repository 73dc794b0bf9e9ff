// Stand-in for AndroidX Core (AndroidX.Core.App, .Content, .Content.Resources, .Graphics.Drawable,
// .Text, .View, .View.Accessibility, .Widget): the compat helpers forward to the plain views and
// resources; a notification keeps its channel, title, text and content intent.
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using AndroidX.Core.View.Accessibility;
using Java.Interop;
using Java.Lang;

namespace AndroidX.Core.App
{
    /// <summary>
    /// Permission requests, colours and text appearance are forwarded to the plain activity,
    /// context and view. Notification builders keep only the channel, title, text and content
    /// intent. HTML becomes plain text. Several drawable and accessibility helpers take their
    /// arguments and do nothing.
    /// </summary>
    public class ActivityCompat : Content.ContextCompat
    {
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
    }

    public class NotificationCompat : Java.Lang.Object
    {
        public abstract class Style : Java.Lang.Object
        {
        }

        public class BigTextStyle : Style
        {
            public BigTextStyle BigText(string cs) => this;
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Notification notification = new Notification();

            public Builder(Context context, string channelId) => notification.ChannelId = channelId;

            public Builder SetSmallIcon(int icon) => this;

            public Builder SetContentTitle(string title)
            {
                notification.Extras.PutString(Notification.ExtraTitle, title);
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Extras.PutString(Notification.ExtraText, text);
                return this;
            }

            /// <summary>
            /// Style, auto-cancel, colour and sound are not kept, so a built notification carries
            /// none of them.
            /// </summary>
            public Builder SetStyle(Style style) => this;
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Builder SetColor(int argb) => this;
            public Builder SetSound(Android.Net.Uri sound) => this;

            public Builder SetContentIntent(PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            public Notification Build() => notification;
        }
    }
}

namespace AndroidX.Core.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id, null);
        public static ColorStateList GetColorStateList(Context context, int id) => ColorStateList.ValueOf(new Color(GetColor(context, id)));
        /// <summary>
        /// Returns a new empty drawable whatever the id, where Android loads the resource;
        /// ResourcesCompat and RoundedBitmapDrawableFactory below do the same.
        /// </summary>
        public static Drawable GetDrawable(Context context, int id) => new Drawable();
        [return: GeneratedEnum]
        public static Permission CheckSelfPermission(Context context, string permission) => Permission.Granted;
    }
}

namespace AndroidX.Core.Content.Resources
{
    public class ResourcesCompat : Java.Lang.Object
    {
        public static Drawable GetDrawable(Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => new Drawable();
    }
}

namespace AndroidX.Core.Graphics.Drawable
{
    public class DrawableCompat : Java.Lang.Object
    {
        public static void SetTint(Android.Graphics.Drawables.Drawable drawable, int tint) { }
    }

    public class RoundedBitmapDrawable : Android.Graphics.Drawables.Drawable
    {
        public bool Circular { get; set; }
    }

    public class RoundedBitmapDrawableFactory : Java.Lang.Object
    {
        public static RoundedBitmapDrawable Create(Android.Content.Res.Resources res, Bitmap src) => new RoundedBitmapDrawable();
    }
}

namespace AndroidX.Core.Text
{
    public class HtmlCompat : Java.Lang.Object
    {
        public const int FromHtmlModeLegacy = 0;

        /// <summary>
        /// Removes every tag and decodes entities into flat text, whereas Android keeps styling
        /// spans and turns tags such as br into line breaks, which this drops.
        /// </summary>
        public static ICharSequence FromHtml(string source, int flags) =>
            new Java.Lang.String(System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(source ?? string.Empty, "<[^>]*>", string.Empty)));
    }
}

namespace AndroidX.Core.View
{
    public interface IMenuProvider : IJavaObject, IJavaPeerable
    {
        void OnCreateMenu(IMenu menu, MenuInflater menuInflater);
        bool OnMenuItemSelected(IMenuItem menuItem);
        void OnPrepareMenu(IMenu menu) { }
        void OnMenuClosed(IMenu menu) { }
    }

    public interface IMenuHost : IJavaObject, IJavaPeerable
    {
        void AddMenuProvider(IMenuProvider provider, Lifecycle.ILifecycleOwner owner, Lifecycle.Lifecycle.State state);
        void InvalidateMenu();
    }

    public interface IOnApplyWindowInsetsListener : IJavaObject, IJavaPeerable
    {
    }

    public class MenuItemCompat : Java.Lang.Object
    {
        public static void SetContentDescription(IMenuItem item, string contentDescription) { }
    }

    public class AccessibilityDelegateCompat : Java.Lang.Object
    {
        public virtual void OnInitializeAccessibilityNodeInfo(Android.Views.View host, AccessibilityNodeInfoCompat info) { }
        public virtual bool PerformAccessibilityAction(Android.Views.View host, int action, Bundle? args) => false;
    }

    public class ViewCompat : Java.Lang.Object
    {
        public static void SetOnApplyWindowInsetsListener(Android.Views.View v, IOnApplyWindowInsetsListener listener) { }
        public static void RequestApplyInsets(Android.Views.View view) { }
        public static void SetAccessibilityDelegate(Android.Views.View v, AccessibilityDelegateCompat @delegate) { }
        public static void SetAccessibilityHeading(Android.Views.View view, bool isHeading) => view.AccessibilityHeading = isHeading;
        public static void SetAccessibilityPaneTitle(Android.Views.View view, string accessibilityPaneTitle) { }
        public static void SetStateDescription(Android.Views.View view, string stateDescription) { }
        public static bool IsImportantForAccessibility(Android.Views.View view) => view.ImportantForAccessibility != ImportantForAccessibility.No;
        public static int AddAccessibilityAction(Android.Views.View view, string label, IAccessibilityViewCommand command) => 0;
    }
}

namespace AndroidX.Core.View.Accessibility
{
    public interface IAccessibilityViewCommand : IJavaObject, IJavaPeerable
    {
        bool Perform(Android.Views.View view, AccessibilityViewCommandCommandArguments arguments);
    }

    public abstract class AccessibilityViewCommandCommandArguments : Java.Lang.Object
    {
    }

    public class AccessibilityNodeInfoCompat : Java.Lang.Object
    {
        public const int ActionClick = 16;

        public string ClassName { get; set; }
        public bool Clickable { get; set; }
        public bool LongClickable { get; set; }
        public string ContentDescription { get; set; }
        public string RoleDescription { get; set; }
        public string Text { get; set; }

        public void AddAction(AccessibilityActionCompat action) { }
        public void AddAction(int action) { }
        public bool RemoveAction(AccessibilityActionCompat action) => true;

        public class AccessibilityActionCompat : Java.Lang.Object
        {
            public static AccessibilityActionCompat ActionClick { get; } = new AccessibilityActionCompat(AccessibilityNodeInfoCompat.ActionClick, null);
            public static AccessibilityActionCompat ActionLongClick { get; } = new AccessibilityActionCompat(32, null);

            public AccessibilityActionCompat(int actionId, string label) { }
        }
    }
}

namespace AndroidX.Core.Widget
{
    public class TextViewCompat : Java.Lang.Object
    {
        public static void SetTextAppearance(TextView textView, int resId) => textView.SetTextAppearance(resId);
    }
}
