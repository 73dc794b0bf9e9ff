/*
 * Shows a dialog with the homework and diary note for one lesson row of a course group. The group
 * id and row number come from the fragment arguments, which the static Args helper builds; a
 * missing value becomes -1, and the dialog then closes. OnCreateDialog inflates the views and
 * binds whatever fields are already held. OnStart starts a load that tries the view model's cache,
 * falls back to the server when the cache has no text for the row, stores the fields, and rebinds
 * on the UI thread. Cancellation, errors or a missing row dismiss the dialog, and OnDestroy
 * cancels the pending load.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Google.Android.Material.Dialog;
using AndroidX.AppCompat.App;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using AndroidX.Fragment.App;
using Wilma.Core.Model;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Helpers;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Fragments
{
    public class DiaryDialogFragment : WilmaDialogFragment<IGroupDetailViewModel>
    {
        private const string CourseIdKey = "GroupIdKey";
        private const string RowNumberKey = "RowNumberKey";

        private CancellationTokenSource? _cts;

        private int _groupId;
        private int _rowNumber;

        private TextView? _date;
        private TextView? _teacher;
        private TextView? _course;
        private TextView? _homeworkTitle;
        private TextView? _homeworkText;
        private TextView? _diaryTitle;
        private TextView? _diaryText;

        private string? _courseTeachers;
        private string? _courseText;
        private bool _hasDiary;
        private bool _hasHomework;
        private string? _homeworkTextString;
        private string? _diaryTextString;
        private string? _dateText;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            FromArgs(Arguments);
            // A new token source is made on each create, and OnDestroy cancels and clears it.
            _cts = new CancellationTokenSource();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            // The ids are written under the same keys that FromArgs and Args use.
            outState.PutAll(Args(_groupId, _rowNumber));

            base.OnSaveInstanceState(outState);
        }

        public override void OnDestroy()
        {
            _cts?.Cancel();
            _cts?.Dispose();
            _cts = null;
            base.OnDestroy();
        }

        public override void OnStart()
        {
            base.OnStart();
            // The task is not awaited, so LoadDataAsync must catch its own exceptions. If the
            // source is already gone, the load runs without cancellation.
            _ = LoadDataAsync(_cts?.Token ?? CancellationToken.None);
        }

        private async Task LoadDataAsync(CancellationToken token)
        {
            try
            {
                // -1 is the value FromArgs gives for a missing argument.
                if (_groupId == -1 || _rowNumber == -1 || !IsAdded || Activity == null)
                {
                    InternalDismissAllowingStateLoss();
                    return;
                }

                // First try to get cached data
                var group = await ViewModel.GetGroupDetailsCache(_groupId);
                
                // If cached data is not sufficient, fetch from server
                if (!IsGroupDetailOk(group))
                {
                    // Checking here avoids a server request once the dialog has been destroyed.
                    token.ThrowIfCancellationRequested();
                    group = await ViewModel.GetGroupDetailsAsync(_groupId);
                }

                token.ThrowIfCancellationRequested();

                // This check is repeated because server data can also lack text for the row, and
                // the fragment may have been detached while the awaits were pending.
                if (!IsGroupDetailOk(group) || !IsAdded || Activity == null)
                {
                    InternalDismissAllowingStateLoss();
                    return;
                }

                _courseText = group.CourseName;
                // Teachers named "A" and "B" become "A, B"; a null teacher list gives an empty
                // string.
                _courseTeachers = string.Join(", ", group.Teachers?.Select(x => x.TeacherName) ?? Array.Empty<string>());
                
                var course = group.CourseDataModel?.FirstOrDefault(x => x.RowNumber == _rowNumber);
                if (course == null)
                {
                    InternalDismissAllowingStateLoss();
                    return;
                }

                _dateText = course?.Homework?.DateText;
                _homeworkTextString = course?.Homework?.Homework;
                _diaryTextString = course?.Diary?.Note;
                // Whitespace-only text counts as absent, so its section is hidden in
                // BindDataToViews.
                _hasDiary = !string.IsNullOrWhiteSpace(_diaryTextString);
                _hasHomework = !string.IsNullOrWhiteSpace(_homeworkTextString);

                if (IsAdded && Activity != null)
                {
                    // Binding goes through RunOnUiThread because the code after an await may not
                    // be on the UI thread.
                    Activity.RunOnUiThread(BindDataToViews);
                }
            }
            catch (OperationCanceledException)
            {
                // Every catch branch dismisses the dialog, but only the final general branch
                // reports to crash tracking.
                if (IsAdded) InternalDismissAllowingStateLoss();
            }
            catch (HttpRequestException)
            {
                if (IsAdded) InternalDismissAllowingStateLoss();
            }
            catch (BaseException)
            {
                if (IsAdded) InternalDismissAllowingStateLoss();
            }
            catch (Exception exception)
            {
                Crashes.TrackError(exception);
                if (IsAdded) InternalDismissAllowingStateLoss();
            }
        }

        /// <summary>
        /// Dismissal is also routed to the UI thread, because the load's catch blocks call it. It
        /// does nothing when the fragment has no activity.
        /// </summary>
        private void InternalDismissAllowingStateLoss()
        {
            (Activity as Activity)?.RunOnUiThread(DismissAllowingStateLoss);
        }

        /// <summary>
        /// Returns true only if the list is non-empty and an entry with the current row number has
        /// non-blank homework or diary text. Example: row 3 with only a diary note passes, while
        /// row 3 with both blank fails and triggers the server fetch.
        /// </summary>
        private bool IsGroupDetailOk(CourseDetailModel? group) =>
            group?.CourseDataModel?.Any() == true &&
            (group?.CourseDataModel?.Any(x => x.RowNumber == _rowNumber && !string.IsNullOrWhiteSpace(x.Homework?.Homework)) == true
             || group?.CourseDataModel?.Any(x => x.RowNumber == _rowNumber && !string.IsNullOrWhiteSpace(x.Diary?.Note)) == true);

        /// <summary>
        /// A null bundle and a missing key both give -1.
        /// </summary>
        private void FromArgs(Bundle? arguments)
        {
            if (arguments == null)
            {
                _groupId = -1;
                _rowNumber = -1;
            }
            else
            {
                _groupId = arguments.GetInt(CourseIdKey, -1);
                _rowNumber = arguments.GetInt(RowNumberKey, -1);
            }
        }

        public override Dialog OnCreateDialog(Bundle? savedInstanceState)
        {
            // The Material builder is used through the AppCompat builder type so that SetView and
            // SetNegativeButton can be chained.
            var builder = (AndroidX.AppCompat.App.AlertDialog.Builder)new MaterialAlertDialogBuilder(Activity!);

            var root = Activity!.LayoutInflater.Inflate(Resource.Layout.dialog_diary, null);
            _teacher = root.FindViewById<TextView>(Resource.Id.diaryTeacher);
            _date = root.FindViewById<TextView>(Resource.Id.diaryDate);
            _course = root.FindViewById<TextView>(Resource.Id.diaryCourse);
            _homeworkText = root.FindViewById<TextView>(Resource.Id.diaryHomeworkText);
            _homeworkTitle = root.FindViewById<TextView>(Resource.Id.diaryHomeworkTitle);
            _diaryText = root.FindViewById<TextView>(Resource.Id.diaryDiaryText);
            _diaryTitle = root.FindViewById<TextView>(Resource.Id.diaryDiaryTitle);
            
            // Bind cached data if available
            BindDataToViews();

            // The close button dismisses through CancelClickHandler. Binding just above this call
            // uses whatever fields are already stored; before the first load finishes they are
            // empty and both sections are hidden.
            builder.SetView(root)
                .SetNegativeButton(LocalizationHelper.GetLocalizedText("close"), CancelClickHandler);

            var dialog = builder.Create();

            // The root gets a localized description and announces it, so screen readers report the
            // dialog when it opens.
            root.ContentDescription = LocalizationHelper.GetLocalizedText("homework");
            root.SendAccessibilityEvent(EventTypes.Announcement);

            return dialog;
        }

        /// <summary>
        /// This runs from OnCreateDialog and again after loading. The null-forgiving uses below
        /// assume OnCreateDialog has already set the title and text views.
        /// </summary>
        private void BindDataToViews()
        {
            if (!IsAdded || Activity == null)
            {
                return;
            }

            _teacher?.SetText(_courseTeachers ?? string.Empty, TextView.BufferType.Normal);
            _course?.SetText(_courseText ?? string.Empty, TextView.BufferType.Normal);
            _homeworkText?.SetText(_homeworkTextString ?? string.Empty, TextView.BufferType.Normal);
            _date?.SetText(_dateText ?? string.Empty, TextView.BufferType.Normal);
            _diaryText?.SetText(_diaryTextString ?? string.Empty, TextView.BufferType.Normal);

            // A title and its text are shown or hidden together, based on the flags set during
            // loading.
            _homeworkTitle!.Visibility = _hasHomework ? ViewStates.Visible : ViewStates.Gone;
            _homeworkText!.Visibility = _hasHomework ? ViewStates.Visible : ViewStates.Gone;
            _diaryTitle!.Visibility = _hasDiary ? ViewStates.Visible : ViewStates.Gone;
            _diaryText!.Visibility = _hasDiary ? ViewStates.Visible : ViewStates.Gone;
        }

        private void CancelClickHandler(object? sender, DialogClickEventArgs e)
        {
            Dismiss();
        }

        /// <summary>
        /// Callers pass this bundle as the dialog's arguments; its keys are the ones FromArgs
        /// reads.
        /// </summary>
        public static Bundle Args(int courseId, int rowNumber)
        {
            var args = new Bundle();
            args.PutInt(CourseIdKey, courseId);
            args.PutInt(RowNumberKey, rowNumber);

            return args;
        }
    }
}
