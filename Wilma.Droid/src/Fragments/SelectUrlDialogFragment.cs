/*
 * Shows a searchable list of Wilma URLs and reports the one the user taps through OnUrlSelected.
 * Each text change filters the known entries. When nothing matches, the typed text becomes a
 * single https address marked valid or invalid, so an address outside the list can still be
 * chosen. Every filter pass builds a new adapter and replaces mAdapter, so taps read positions
 * from the list currently on screen. Cancel only dismisses and raises no event.
 */
using AndroidX.Fragment.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Dialog;
using Wilma.Core.Model;
using Wilma.Droid.Adapters;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Fragments
{
    public class SelectUrlDialogFragment : DialogFragment
    {
        public delegate void UrlSelectedHandler(object sender, WilmaUrlEntity UrlEntity);

        public event UrlSelectedHandler? OnUrlSelected;

        private SelectUrlAdapter mAdapter;
        private ListView mSelectUrlListView;
        private EditText mSearchText;

        private List<WilmaUrlEntityModel> mUrls;

        public SelectUrlDialogFragment(Context addAccountActivity, List<WilmaUrlEntity> urls)
        {
            // Entries from the caller are all marked valid, and only typed addresses are checked.
            mUrls = urls.Select(i => new WilmaUrlEntityModel(i, isUrlValid: true)).ToList(); ;

            mAdapter = new SelectUrlAdapter(addAccountActivity, mUrls);
        }

        public override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public override Dialog OnCreateDialog(Bundle? savedInstanceState)
        {
            AndroidX.AppCompat.App.AlertDialog.Builder builder = new MaterialAlertDialogBuilder(Activity);

            var dialogView = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_url, null);
            mSelectUrlListView = dialogView.FindViewById<ListView>(Resource.Id.selecturl);
            mSelectUrlListView.Adapter = mAdapter;
            mSelectUrlListView.ItemClick += UrlItemClick;

            mSearchText = dialogView.FindViewById<EditText>(Resource.Id.username);
            mSearchText.TextChanged += SearchText_TextChanged;

            builder.SetView(dialogView).SetNegativeButton(LocalizationHelper.GetLocalizedText("cancel"), CancelClickHandler);

            return builder.Create();
        }

        private void SearchText_TextChanged(object sender, TextChangedEventArgs e)
        {
            string text = mSearchText.Text.Trim();
            filterText(text);
        }

        private void filterText(string text)
        {
            // Matching is a case-insensitive substring test on name or URL. An empty search
            // matches every entry, so a cleared box shows the full list again.
            var filteredItems = mUrls.Where(url => url.UrlEntity.Name.ToLower().Contains(text.ToLower()) || url.UrlEntity.Url.ToLower().Contains(text.ToLower())).ToList();
            if (!filteredItems.Any())
            {
                var customUrl = text;
                if (!customUrl.StartsWith("https://"))
                {
                    if (customUrl.StartsWith("http://"))
                    {
                        customUrl = customUrl.Remove(0, "http://".Length);
                    }

                    customUrl = "https://" + customUrl;
                }

                bool isUrlValid;
                try
                {
                    bool uriResult = Uri.TryCreate(customUrl, UriKind.Absolute, out Uri uri)
                                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                                && (uri.HostNameType == UriHostNameType.Dns
                                    ? uri.Host.Split(".").Length > 1 && uri.Host.Split(".").Last().Length > 0
                                    : true);

                    isUrlValid = uriResult;
                }
                catch (Exception)
                {
                    isUrlValid = false;
                }
                // In this case the typed address is the only item, named with the localized
                // unknown-Wilma text.
                filteredItems.Add(new WilmaUrlEntityModel(new WilmaUrlEntity { Url = customUrl, Name = LocalizationHelper.GetLocalizedText("UnknownWilma") }, isUrlValid));
            }

            mAdapter = new SelectUrlAdapter(Activity, filteredItems);
            mSelectUrlListView.Adapter = mAdapter;
        }

        private void UrlItemClick(object? sender, AdapterView.ItemClickEventArgs e)
        {
            var clickedUrl = mAdapter.GetItem(e.Position);
            // An invalid typed address keeps the dialog open and shows a hostname error instead of
            // raising the event.
            if (clickedUrl != null && !clickedUrl.IsUrlValid)
            {
                Toast.MakeText(RequireContext(), Resource.String.invalid_hostname_error, ToastLength.Long)?.Show();
                return;
            }

            OnUrlSelected?.Invoke(this, clickedUrl.UrlEntity);
            Dismiss();
        }

        private void CancelClickHandler(object? sender, DialogClickEventArgs e)
        {
            Dismiss();
        }
    }
}
