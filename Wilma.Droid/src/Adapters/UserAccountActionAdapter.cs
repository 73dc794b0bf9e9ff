/*
 * Shows each AccountActionEntity as a row, with its Name as the caption and its IconId as the
 * image, inflating a row only when no recycled one is given.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Wilma.Lib.V2.Net;

using Wilma.Lib.V2.Constants;


namespace Wilma.Droid.Adapters
{
    public class UserAccountActionAdapter : ArrayAdapter<AccountActionEntity>
    {
        public UserAccountActionAdapter(Context context, List<AccountActionEntity> accountActions) : base (context, 0, accountActions)
        {
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var v = convertView ?? (Context as Activity).LayoutInflater.Inflate(Resource.Layout.AccountActionItemView, parent, false);
            var caption = v.FindViewById<TextView>(Resource.Id.captionLabel);
            var icon = v.FindViewById<ImageView>(Resource.Id.iconView);

            var accountAction = GetItem(position);

            caption.Text = accountAction.Name;
            // IconId goes straight to SetImageResource, so it must be a drawable resource id.
            icon.SetImageResource(accountAction.IconId);
            return v;
        }
    }
}
