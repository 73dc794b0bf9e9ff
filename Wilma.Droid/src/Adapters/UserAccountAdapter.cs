/*
 * Shows saved user accounts as rows with the Wilma URL, the username and an account icon that is
 * black when LoginStatus is Active and grey otherwise. AddContentDescription then builds a screen
 * reader text for the same row from the username, the URL and a localized status phrase.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Adapters
{
    public class UserAccountAdapter : ArrayAdapter<UserAccountModel>
    {
        public UserAccountAdapter(Context context, IList<UserAccountModel> list)
            : base(context, 0, list)
        {
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var v = convertView ?? (Context as Activity).LayoutInflater.Inflate(Resource.Layout.WilmaAccountItemView, parent, false);
            var server = GetItem(position);

            v.FindViewById<TextView>(Resource.Id.accountLabel).Text = server.WilmaUrl;
            v.FindViewById<TextView>(Resource.Id.usernameTextbox).Text = server.Username;

            var image = v.FindViewById<ImageView>(Resource.Id.accountImage);


            AddContentDescription(v, server);



            if (server.LoginStatus == Wilma.Lib.V2.Constants.Enumerators.LoginStatus.Active)
            {
                image.SetImageResource(Resource.Drawable.ic_account_circle_black_24dp);
            }
            else
            {
                image.SetImageResource(Resource.Drawable.ic_account_circle_grey600_24dp);
            }

            return v;
        }
        private void AddContentDescription(View view, UserAccountModel server)
        {
            // Returns without setting a description when either the view or the account is null.
            if (view == null)
                return;

            if (server == null)
                return;
            // The status phrase is looked up by key: account_status_active for Active,
            // account_status_not_signed_in for every other status.
            var loginStatus = server.LoginStatus == Wilma.Lib.V2.Constants.Enumerators.LoginStatus.Active
                ? LocalizationHelper.GetLocalizedText("account_status_active")
                : LocalizationHelper.GetLocalizedText("account_status_not_signed_in");
            // The interpolated string keeps the CR-LF pairs and the run of spaces after each, so
            // the description reads username, URL, then the status label and phrase.
            view.ContentDescription = $"{server.Username} \r\n                {server.WilmaUrl} \r\n                {LocalizationHelper.GetLocalizedText("account_status_description")} {loginStatus}";
        }
    }

}
