/*
 * Shows one homework entry in a Material alert dialog, identified by a group id and row number
 * taken from Arguments. OnCreateDialog inflates the views and binds whatever text is already
 * loaded. OnStart then launches an async load that reads group details from cache and falls back
 * to the server when the cached row lacks homework text. The load copies course, teachers, date
 * and homework into fields and rebinds them on the UI thread. Missing arguments, a missing row,
 * cancellation or a failure dismiss the dialog instead of showing partial data. The cancellation
 * source lives from OnCreate to OnDestroy, where it is cancelled.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Google.Android.Material.Dialog;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Utils.Crashlytics.Crashes;
using Android.Views.Accessibility;

namespace Wilma.Droid.Fragments
{
    public class HomeworkDialogFragment
        : WilmaDialogFragment<IGroupDetailViewModel>
    {
        /// <summary>
        /// The same keys are used by Args to write and by FromArgs to read.
        /// </summary>
        private const string CourseIdKey = "GroupIdKey";
        private const string RowNumberKey = "RowNumberKey";

        private CancellationTokenSource _cts;
        private int _groupId;
        private int _rowNumber;

        private Android.Widget.TextView _date;
        private Android.Widget.TextView _teacher;
        private Android.Widget.TextView _course;
        private Android.Widget.TextView _homeworkText;

        private string _courseTeachers;
        private string _courseText;
        private string _homeworkTextString;
        private string _homeworkDateText;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The ids are always read from Arguments, even after recreation.
            FromArgs(Arguments);
            _cts = new CancellationTokenSource();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            outState.PutAll(Args(_groupId, _rowNumber));
            base.OnSaveInstanceState(outState);
        }

        public override void OnDestroy()
        {
            // Cancelling before disposing lets a pending load hit its next cancellation check and
            // dismiss.
            _cts?.Cancel();
            _cts?.Dispose();
            _cts = null;
            base.OnDestroy();
        }

        public override void OnStart()
        {
            base.OnStart();
            // The load is not awaited; LoadDataAsync handles its own errors, and each start begins
            // a fresh load.
            _ = LoadDataAsync(_cts.Token);
        }

        private async Task LoadDataAsync(CancellationToken token)
        {
            try
            {
                // -1 marks a missing argument, as set by FromArgs.
                if (_groupId == -1 || _rowNumber == -1 || !IsAdded || Activity == null)
                {
                    InternalDismissAllowingStateLoss();
                    return;
                }

                var group = await ViewModel.GetGroupDetailsCache(_groupId);

                // The server is queried only when the cache lacks non-blank homework for this row.
                if (!IsGroupDetailOk(group))
                {
                    token.ThrowIfCancellationRequested();
                    group = await ViewModel.GetGroupDetailsAsync(_groupId);
                }

                // Checked after the awaits so that a destroyed dialog stops before touching any
                // state.
                token.ThrowIfCancellationRequested();

                if (!IsGroupDetailOk(group) || !IsAdded || Activity == null)
                {
                    InternalDismissAllowingStateLoss();
                    return;
                } else {
                    _courseText = group.CourseName;
                    // Null teachers give an empty string; two teachers become "A, B".
                    _courseTeachers = string.Join(", ", group.Teachers?.Select(x => x.TeacherName) ?? Array.Empty<string>());

                    // CourseDataModel is non-null here because IsGroupDetailOk passed.
                    var item = group.CourseDataModel.FirstOrDefault(x => x.RowNumber == _rowNumber);
                    if(item == null)
                    {
                        InternalDismissAllowingStateLoss();
                        return;
                    }
                    _homeworkDateText = item?.Homework?.DateText;
                    _homeworkTextString = item?.Homework?.Homework;

                    if (IsAdded && Activity != null)
                    {
                        // The awaits may resume off the UI thread, so view binding is posted to
                        // it.
                        Activity.RunOnUiThread(BindDataToViews);
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation, HTTP and BaseException failures dismiss without reporting; the
                // IsAdded check avoids dismissing a detached dialog.
                if (IsAdded)
                    InternalDismissAllowingStateLoss();
            }
            catch (HttpRequestException)
            {
                if (IsAdded)
                    InternalDismissAllowingStateLoss();
            }
            catch (BaseException)
            {
                if (IsAdded)
                    InternalDismissAllowingStateLoss();
            }
            catch (Exception ex)
            {
                // Unexpected failures are reported before the dialog is dismissed.
                Crashes.TrackError(ex);

                if (IsAdded)
                    InternalDismissAllowingStateLoss();
            }
        }

        /// <summary>
        /// Posts the dismissal to the UI thread because it can run after awaits; if there is no
        /// activity, nothing happens.
        /// </summary>
        private void InternalDismissAllowingStateLoss()
        {
            (Activity as global::Android.App.Activity)?.RunOnUiThread(DismissAllowingStateLoss);
        }

        private bool IsGroupDetailOk(Core.Model.CourseDetailModel group)
        {
            // True only when the list is non-empty and holds this row with non-blank homework; for
            // example, a row whose homework is "  " returns false and triggers a server fetch.
            return group?.CourseDataModel?.Any() == true &&
                group.CourseDataModel.Any(x => x.RowNumber == _rowNumber && !string.IsNullOrWhiteSpace(x.Homework?.Homework));
        }

        private void FromArgs(Bundle arguments)
        {
            // Null Arguments give the -1 values, which make LoadDataAsync dismiss at once.
            if (arguments == null)
            {
                _groupId = -1;
                _rowNumber = -1;
                return;
            }

            // Missing keys also default to -1.
            _groupId = arguments.GetInt(CourseIdKey, -1);
            _rowNumber = arguments.GetInt(RowNumberKey, -1);
        }

        public override global::Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var builder = new MaterialAlertDialogBuilder(Activity);

            var view = Activity.LayoutInflater.Inflate(
                Resource.Layout.fragment_homework, null);

            _teacher = view.FindViewById<Android.Widget.TextView>(Resource.Id.empty_state_image_text);
            _date = view.FindViewById<Android.Widget.TextView>(Resource.Id.date_textview);
            _course = view.FindViewById<Android.Widget.TextView>(Resource.Id.course_textview);
            _homeworkText = view.FindViewById<Android.Widget.TextView>(Resource.Id.homework_text);

            // The fields are usually still null here, so the views start empty until LoadDataAsync
            // rebinds them.
            BindDataToViews();

            builder.SetView(view)
                ?.SetNegativeButton(
                    LocalizationHelper.GetLocalizedText("close"),
                    CancelClickHandler);

            var dialog = builder.Create();

            // Gives the dialog view a spoken label and announces it to accessibility services.
            view.ContentDescription = LocalizationHelper.GetLocalizedText("homework");
            view.SendAccessibilityEvent(EventTypes.Announcement);

            return dialog;
        }


        private void BindDataToViews()
        {
            // Guards against a late callback touching views after the fragment is detached.
            if(!IsAdded || Activity == null)
            {
                return;
            }

            _teacher?.SetText(_courseTeachers ?? string.Empty, Android.Widget.TextView.BufferType.Normal);
            _course?.SetText(_courseText ?? string.Empty, Android.Widget.TextView.BufferType.Normal);
            _homeworkText?.SetText(_homeworkTextString ?? string.Empty, Android.Widget.TextView.BufferType.Normal);
            _date?.SetText(_homeworkDateText ?? string.Empty, Android.Widget.TextView.BufferType.Normal);
        }

        private void CancelClickHandler(object sender,
            Android.Content.DialogClickEventArgs e)
        {
            // Runs from a user click, so the plain Dismiss is used rather than the state-loss
            // variant.
            Dismiss();
        }

        /// <summary>
        /// Callers pass this bundle as Arguments; FromArgs reads it back, with -1 for any missing
        /// key.
        /// </summary>
        public static Bundle Args(int courseId, int rowNumber)
        {
            var bundle = new Bundle();
            bundle.PutInt(CourseIdKey, courseId);
            bundle.PutInt(RowNumberKey, rowNumber);
            return bundle;
        }
    }
}
