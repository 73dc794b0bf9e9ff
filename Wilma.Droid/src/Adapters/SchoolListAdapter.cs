/*
 * Shows each WilmaSchoolModel as a row holding its Title, reusing a recycled row when the list
 * supplies one.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Wilma.Lib.V2.Models;

namespace Wilma.Droid.Adapters
{
	public class SchoolListAdapter : ArrayAdapter<WilmaSchoolModel>
	{
		public SchoolListAdapter(Context context, IList<WilmaSchoolModel> list)
			: base(context, 0, list)
		{
		}

		/// <summary>
		/// Gets the view.
		/// </summary>
		/// <returns>The view.</returns>
		/// <param name="position">Position.</param>
		/// <param name="convertView">Convert view.</param>
		/// <param name="parent">Parent.</param>
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var school = GetItem(position);
			// New rows are inflated through the Context's LayoutInflater, which needs the adapter
			// to have been built with an Activity; a recycled row skips this.
			var v = convertView ?? (Context as Activity).LayoutInflater.Inflate(Resource.Layout.SchoolListItemView, parent, false);
			var caption = v.FindViewById<TextView>(Resource.Id.namespaceTextView);

			caption.Text = school.Title;
			
			return v;
		}
	}
}
