/*
 * Binds announcements to list rows showing title, sent date and subtitle. It rearranges the title
 * and date constraints when the system font scale is very large.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using AndroidX.ConstraintLayout.Widget;
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Adapters
{
    public class NewsListAdapter : ArrayAdapter<Announcement>
    {
        /// <summary>
        /// These fields are shared by all rows and overwritten on each bind, so afterwards they
        /// point at the views of the row bound most recently.
        /// </summary>
        private TextView mCaption;
        private TextView mTimeStamp;
        private TextView mDescription;
        

        public NewsListAdapter(Context context, List<Announcement> items) : base(context, 0, items)
        {
        }

        public override View GetView(int position, View? convertView, ViewGroup parent)
        {
            var view = convertView ?? (Context as Android.App.Activity).LayoutInflater.Inflate(Resource.Layout.AdapterNewsItem, parent, false);

            var item = GetItem(position);

            mCaption = view.FindViewById<TextView>(Resource.Id.title);
            mCaption.Text = item.Title;

            mTimeStamp = view.FindViewById<TextView>(Resource.Id.sent_date);
            mTimeStamp.Text = item.SentDateText;

            mDescription = view.FindViewById<TextView>(Resource.Id.text);
            mDescription.Text = item.Subtitle;

            /*big text*/
            var context = view.Context;
            var layout = view.FindViewById<ConstraintLayout>(Resource.Id.root_layout);
            // The set is cloned from the row's current constraints and reapplied on every bind, so
            // a recycled row is rewired whichever branch laid it out before.
            ConstraintSet set = new ConstraintSet();
            set.Clone(layout);
            // A scale of 2.5 takes the first branch. A scale of 2.0 or below, or a null
            // configuration, takes the second.
            if (context?.Resources?.Configuration?.FontScale > 2f)
            {
                set.Clear(Resource.Id.title, 7);
                set.Connect(Resource.Id.title, 3, Resource.Id.sent_date, 4, 8);
                set.Clear(Resource.Id.sent_date, 7);
                set.Connect(Resource.Id.sent_date, 6, 0, 6, 0);
            }
            else
            {
                set.Connect(Resource.Id.title, 7, Resource.Id.sent_date, 6, 0);
                set.Connect(Resource.Id.title, 3, 0, 3, 0);
                set.Connect(Resource.Id.sent_date, 7, 0, 7, 0);
            }
            set.ApplyTo(layout);

            return view;
        }
    }
}
