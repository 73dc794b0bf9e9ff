/*
 * Lists URL entities by name and address and paints the address red when the entity is marked
 * invalid. The red colour is read once in the constructor. The address label's original colours
 * are captured from the first freshly inflated row and later used to reset rows that are valid.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Wilma.Core.Model;


namespace Wilma.Droid.Adapters
{
	public class SelectUrlAdapter : ArrayAdapter<WilmaUrlEntityModel>
	{
        Color? RedColor;
        Android.Content.Res.ColorStateList DefaultUrlColors;

        public SelectUrlAdapter(Context context, IList<WilmaUrlEntityModel> items)
            : base(context, 0, items)
        {
            var color = ContextCompat.GetColor(context, Resource.Color.red_500);
            RedColor = new Color(color);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var v = convertView ?? (Context as Activity).LayoutInflater.Inflate(Resource.Layout.UrlEntityItemView, parent, false);
			var nameLabel = v.FindViewById<TextView>(Resource.Id.nameLabel);
            var urlLabel = v.FindViewById<TextView>(Resource.Id.urlLabel);
            // Only a newly inflated row has untouched colours; a recycled one may already be red,
            // so it is never used for the capture.
            if (convertView == null && DefaultUrlColors == null)
                DefaultUrlColors = urlLabel.TextColors;

			var url = GetItem(position);

            nameLabel.Text = url.UrlEntity.Name;
            urlLabel.Text = url.UrlEntity.Url;

            // Valid rows restore the default text colour, since a recycled view can keep red from an
            // earlier invalid row.
            if (!url.IsUrlValid && RedColor.HasValue)
                urlLabel.SetTextColor(RedColor.Value);
            else if (DefaultUrlColors != null)
                urlLabel.SetTextColor(DefaultUrlColors);

            return v;
        }
    }
}
