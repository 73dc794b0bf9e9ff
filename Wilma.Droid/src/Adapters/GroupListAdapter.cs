/*
 * Binds course groups to list rows, showing each group's caption and its teachers joined into one
 * comma-separated line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using Wilma.Droid.Helpers;
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Adapters
{
    public class GroupListAdapter : ArrayAdapter<CourseGroupModel>
    {
        public GroupListAdapter(Context context, IList<CourseGroupModel> list) : base(context, 0, list)
        {
        }

        public override View GetView(int position, View? convertView, ViewGroup parent)
        {
            var group = GetItem(position);

            // Reuses the recycled row when one is given; otherwise it inflates through the
            // context, which must be an Activity for the cast to yield a layout inflater.
            var view = convertView ?? (Context as Android.App.Activity).LayoutInflater.Inflate(Resource.Layout.AdapterGroupItem, parent, false);

            view.FindViewById<TextView>(Resource.Id.header).Text = group.Caption;

            var teachers = view.FindViewById<TextView>(Resource.Id.subtext);
            // Two teachers give "A, B", and null Teachers gives an empty line.
            teachers.Text = string.Join(", ", group.Teachers?.Select(x => x.TeacherName) ?? Array.Empty<string>());

            return view;
        }
    }
}
