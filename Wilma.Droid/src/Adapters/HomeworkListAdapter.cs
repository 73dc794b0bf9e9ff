/*
 * Binds homework and diary entries to list rows. The homework text, an optional diary note and an
 * optional date each show or hide their own view.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using Wilma.Core.Helpers;
using Wilma.Core.Model;
using Wilma.Droid.Activities;
using Wilma.Droid.Fragments;
using Wilma.Droid.Helpers;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid.Adapters
{
    public class HomeworkListAdapter : ArrayAdapter<CourseDataModel>
    {
        public HomeworkListAdapter(Context context, IList<CourseDataModel> list) : base(context, 0, list)
        {
        }

        public override View GetView(int position, View? convertView, ViewGroup parent)
        {
            // A recycled row keeps the visibility and line limit of its previous item, so each
            // branch below sets both states explicitly.
            var view = convertView ?? (Context as Android.App.Activity).LayoutInflater.Inflate(Resource.Layout.AdapterHomeworkItem, parent, false);
            
            var data = GetItem(position);

            var date = view.FindViewById<TextView>(Resource.Id.homewrok_date);
            var header = view.FindViewById<TextView>(Resource.Id.homework_text);
            var subtext = view.FindViewById<TextView>(Resource.Id.diary_note_text);

            if (!string.IsNullOrEmpty(data?.Homework?.Homework))
            {
                header.Text = data.Homework?.Homework; 
                header.Visibility = ViewStates.Visible;
            }
            else
            {
                header.Visibility = ViewStates.Gone;
            }
            
            // With a note, the homework text is cut to one line to make room. Without one, it may
            // use three lines.
            if(data.Diary != null && !string.IsNullOrEmpty(data.Diary?.Note))
            {
                    subtext.Visibility = ViewStates.Visible;
                    subtext.Text =  data.Diary?.Note;
                    header.SetMaxLines(1);
            }
            else
            {
                header.SetMaxLines(3);
                subtext.Visibility = ViewStates.Gone;
            }
            
            // When GetDiaryDate returns null, the date view is hidden. Otherwise the date is
            // formatted with the localized short date pattern "d".
            var diaryDate = data.GetDiaryDate();
           
            if (diaryDate is not null)
            {
                date.Visibility = ViewStates.Visible;
                date.Text = LocalizationHelper.GetLocalizedDate(diaryDate.Value, "d");
               
                return view;
            }
            else
            {
                date.Visibility = ViewStates.Gone;
                return view;
            }
        }
    }
}
