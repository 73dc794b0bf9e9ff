using Android.Content;
using Android.Views;
using Android.Widget;
using IO.Norvinia.Markwon;

namespace Wilma.Droid.Markdown
{
    // Opens a link in an app that can handle it, or tells the user that none can
    public sealed class DefaultBrowserLinkResolver : Java.Lang.Object, ILinkResolver
    {
        public void Resolve(View view, string link)
        {
            try
            {
                var context = view.Context;
                var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(link));
                // NewTask is needed because the view's context may not be an activity.
                intent.AddFlags(ActivityFlags.NewTask);
                context.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                // Only the case of no matching app is handled. A malformed link or any other
                // failure propagates to the caller.
                Toast.MakeText(view.Context, "No app can handle this link", ToastLength.Short).Show();
            }
        }
    }
}
