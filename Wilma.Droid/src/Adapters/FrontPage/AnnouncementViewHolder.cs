/*
 * Holds the four text views of a front-page announcement row so a binder can fill them without
 * repeated lookups; the click callback is passed on to FrontPageViewHolder unchanged.
 */
using Android.Webkit;
using Android.Widget;
using Java.Interop;

using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using System;
using Wilma.Lib.V2.Models.Messaging.V2;

namespace Wilma.Droid.Adapters.FrontPage;

    public class AnnouncementViewHolder : FrontPageViewHolder
    {
        public TextView? Topic;
        public TextView? Description;
        public TextView? Timestamp;
        public TextView? Creator;

    /// <summary>
    /// Each lookup runs once per inflated row; FindViewById yields null when the id is absent from
    /// the layout, which is why the fields are nullable.
    /// </summary>
    public AnnouncementViewHolder(View itemView, Action<int> listener) : base(itemView, listener)
        {
        Topic = itemView.FindViewById<TextView>(Resource.Id.textViewPersonalAnnouncementTopic);
        Description = itemView.FindViewById<TextView>(Resource.Id.textViewPersonalAnnouncementDescription);
        Timestamp = itemView.FindViewById<TextView>(Resource.Id.textViewPersonalAnnouncementTimeStamp);
        Creator = itemView.FindViewById<TextView>(Resource.Id.textViewPersonalAnnouncementCreator);
    }
}
