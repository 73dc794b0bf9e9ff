/*
 * Lists WilmaClassModel items by writing each item's Title into the class name text view of an
 * item layout.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Adapters
{

    public class ClassListAdapter : ArrayAdapter<WilmaClassModel>
    {

        public ClassListAdapter(Context context, IList<WilmaClassModel> list):base(context,0,list)
        {
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var classmodel = base.GetItem(position);
            // The row layout is inflated only when no recycled view is given, so scrolling reuses
            // rows and only their text changes.
            var view = convertView ?? (this.Context as Android.App.Activity).LayoutInflater.Inflate(Resource.Layout.item_class_list, parent, false);
            var txt_view = view.FindViewById<TextView>(Resource.Id.adapter_WilmaClassModel_TextView_classname);
            txt_view.Text = classmodel.Title;
            return view;
        }
    }
}
