/*
 * Shows one announcement, chosen by an "itemid" int extra, as generated HTML in a WebView whose
 * colours follow the system light or dark mode. OnCreate reads the id, finds the views and picks
 * colours. OnStart reads the cached content and passes it to FetchDataWithErrorHandling together
 * with the network call. If that yields nothing, the activity closes; otherwise buildPage renders
 * the announcement. Title, subtitle and creator are HTML-escaped, and the body passes through
 * WebViewHelper.PatchLinks with the user's Wilma URL.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System;
using System.Text;
using Wilma.Core.Helpers;
using Wilma.Core.ViewModels;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Models;
using Wilma.Utils.Crashlytics.Crashes;
using AndroidX.Core.View;

namespace Wilma.Droid.Activities;

[Activity(Label = "@string/Announcements")]
public class NewsActivity : WilmaActivity<IAnnouncementViewModel>
{
    /// <summary>
    /// These defaults are replaced in OnCreate. hyperlinkColor stays the CSS keyword "unset" in
    /// light mode, so links there inherit the body colour.
    /// </summary>
    private string htmlBackgroundColor = "#f5f5f5";
    private string htmlFontColor = "#ffffff";
    private string hyperlinkColor = "unset";

    private int mNewsId;
    private Announcement mNewsItem;
    private WebView mWebView;
    private FrameLayout _webViewContainer;

    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.NewsContent);
        InitToolbar(Resource.Id.toolbar, true);

        var extras = Intent.Extras;
        // GetInt returns 0 when the key is absent.
        mNewsId = extras.GetInt("itemid");

        mWebView = FindViewById<global::Android.Webkit.WebView>(Resource.Id.AnnouncementView);
        _webViewContainer = FindViewById<FrameLayout>(Resource.Id.webViewContainer);

        ToolbarText = " ";
        mWebView.SetBackgroundColor(Color.Transparent);

        // The activity itself handles window insets for the web view container.
        ViewCompat.SetOnApplyWindowInsetsListener(_webViewContainer, this);

        // Masking with NightMask isolates the night-mode bits, and only NightYes selects the dark
        // palette, for example a "#050505" background with white text.
        var currentNightMode = Resources.Configuration.UiMode & UiMode.NightMask;
        htmlBackgroundColor = currentNightMode == UiMode.NightYes ? "#050505" : "#f5f5f5";
        htmlFontColor = currentNightMode == UiMode.NightYes ? "white" : "black";
        if (currentNightMode == UiMode.NightYes)
        {
            hyperlinkColor = "#e8ac33";
        }
    }


    protected override async void OnStart()
    {
        base.OnStart();
        try
        {
            var currentUser = ViewModel.SessionService.SelectedUserRole;
            ViewModel.Initialize(currentUser);
            // The cached copy is fetched first so it can be handed to the fetch helper along with
            // the network call.
            var cachedAnnouncementContent = await ViewModel.GetAnnouncementContentFromCache(mNewsId);
            var result = await FetchDataWithErrorHandling(
             () => ViewModel.GetAnnouncementContent(mNewsId),
             cachedAnnouncementContent);
            mNewsItem = result;
            // A null result closes the screen instead of rendering an empty page.
            if (mNewsItem == null) Finish();
            else
            {
                // The asset base URL lets relative references in the generated page resolve to the
                // app's bundled assets.
                mWebView.LoadDataWithBaseURL("file:///android_asset/"
                      , buildPage(mNewsItem, currentUser)
                      , "text/html"
                      , "utf8"
                      , "");
            }
        }
        catch (Exception ex)
        {
            // Any failure while loading is logged and the screen is closed.
            Crashes.TrackError(ex);
            Finish();
        }
    }

    private string buildPage(Announcement announcement, UserModel person)
    {
        // Only the plain-text fields are escaped; Content is HTML and is inserted after link
        // patching, not escaped.
        return $@"<html>
                <meta name=""viewport"" content=""width=device-width,user-scalable=no"" />
                <head>{CreateStyle()}</head>
                <body style=""background-color: {htmlBackgroundColor};"">
                    <div class=""announcement"">

                        <h2>{Android.Text.Html.EscapeHtml(announcement.Title)}</h2>
                        <p>{Android.Text.Html.EscapeHtml(announcement.Subtitle)}</p>
                        {WebViewHelper.PatchLinks(announcement.Content, person.WilmaUrl, "emoticons")}
                        <p>
                        {Android.Text.Html.EscapeHtml(announcement.Creator)}
                        </p>   
                        </div>
                </body>
            </html>";
    }

    /// <summary>
    /// Doubled braces in the interpolated string produce literal CSS braces.
    /// </summary>
    private string CreateStyle()
    {
        StringBuilder s = new StringBuilder($@"<style type='text/css' >
            img#bg {{ position : fixed; width : 100%; height : 80% ;  z-index : -999 }}
            DIV.announcement {{ font-family : segoe ui; color: {htmlFontColor}; }}
            body  {{ color: {htmlFontColor};}}");
        // With the values set above hyperlinkColor is never empty, so the link rule is always
        // added.
        if (!String.IsNullOrEmpty(hyperlinkColor))
        {
            s.Append($"a {{ color: {hyperlinkColor};}}");
        }
        s.Append("</style>");
        return s.ToString();
    }
}
