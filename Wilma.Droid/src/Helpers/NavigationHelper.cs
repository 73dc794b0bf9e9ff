/*
 * Opens the group and exam screens with intents built by NavigatorHelper for the given user,
 * passing the item id in the extras. Homework and diary dialogs are shown through the activity's
 * support fragment manager. A null group or a negative group id does nothing.
 */
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;
using Wilma.Core.Model;
using Wilma.Droid.Activities;
using Wilma.Droid.Fragments;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Exams;
using Wilma.Lib.V2.Services;

namespace Wilma.Droid.Helpers
{
    public static class NavigationHelper
    {
        public static void NavigateToGroupActivity(Context activity, UserModel person, CourseDetailModel group)
        {
            // A negative GroupId is ignored in the same way as a missing group.
            if (group != null && group.GroupId >= 0)
            {
                Bundle bundle = new Bundle();
                // Both group overloads pass the id under the key "itemid", so the two must stay in
                // step.
                bundle.PutInt("itemid", group.GroupId);
                Intent intent = NavigatorHelper.NewIntent(activity, person, typeof(GroupActivity));
                intent.PutExtras(bundle);
                activity.StartActivity(intent);
            }
        }

        public static void NavigateToGroupActivity(Context activity, UserModel person, int groupId)
        {
            if (groupId >= 0)
            {
                var bundle = new Bundle();
                bundle.PutInt("itemid", groupId);
                var intent = NavigatorHelper.NewIntent(activity, person, typeof(GroupActivity));
                intent.PutExtras(bundle);
                activity.StartActivity(intent);
            }
        }

        public static void NavigateToExam(FragmentActivity activity, UserModel person, ExamModel exam)
        {
            var bundle = new Bundle();
            // The exam id comes from ExamService.GetID and is passed under the key "examid".
            bundle.PutString("examid", ExamService.GetID(exam));
            Intent intent = NavigatorHelper.NewIntent(activity, person, typeof(ExamActivity));
            intent.PutExtras(bundle);
            activity.StartActivity(intent);
        }

        public static void ShowHomeworkDialog(FragmentActivity activity, UserModel person, int groupId, int rowNumber)
        {
            // The dialog gets its group and row through Args and is shown with its class name as
            // the tag; the diary dialog below works the same way.
            var dialog = new HomeworkDialogFragment();
            dialog.Arguments = HomeworkDialogFragment.Args(groupId, rowNumber);
            FragmentManager fragmentManager = activity.SupportFragmentManager;
            dialog.Show(fragmentManager, nameof(HomeworkDialogFragment));
        }

        public static void ShowDiaryDialog(FragmentActivity activity, UserModel person, int groupId, int rowNumber)
        {
            var dialog = new DiaryDialogFragment();
            dialog.Arguments = DiaryDialogFragment.Args(groupId, rowNumber);
            FragmentManager fragmentManager = activity.SupportFragmentManager;
            dialog.Show(fragmentManager, nameof(DiaryDialogFragment));
        }
    }
}
