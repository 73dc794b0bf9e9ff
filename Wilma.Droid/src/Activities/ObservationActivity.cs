/*
 * Shows the lesson notes picked by the launching intent in a read-only details screen, and offers
 * edit, delete and clearance actions from the toolbar menu. OnCreate looks up the views and parses
 * the intent arguments; OnStart then loads the notes, keeps the matching ones in _observations and
 * sets _editable. It then fills the views through UpdateData and calls InvalidateOptionsMenu so
 * OnCreateOptionsMenu re-decides which actions show. Menu visibility depends on connectivity, the
 * selected user role, _editable and the clearance state of the loaded notes, and is rebuilt
 * whenever connectivity changes while the screen is resumed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Google.Android.Material.Dialog;
using Newtonsoft.Json;
using Wilma.Core.Helpers;
using Wilma.Core.ViewModels;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Fragments;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Utils.Crashlytics.Crashes;
using static Android.Views.View;
using UserLevel = Wilma.Lib.V2.Constants.Enumerators.UserLevel;

namespace Wilma.Droid.Activities
{
    [Activity(Label = "@string/ObservationsTitleLabel")]
    public class ObservationActivity : WilmaActivity<ILessonNoteDetailsViewModel>
    {
        private TextView mCaption;
        private TextView mType;
        private TextView mType2;
        private TextView mTime;
        private TextView mTeacher;
        private TextView mNote;
        private View mColorBar;
        /// <summary>
        /// Parsed once in OnCreate; OnStart reads its idx list to pick which notes to show.
        /// </summary>
        private OpenClearObservationsArgs mArgs;

        /// <summary>
        /// Stays 0 unless the arguments carry a non-zero student id; it is passed to the remove,
        /// editability and edit calls.
        /// </summary>
        private int _studentId;

        /// <summary>
        /// The whole loaded list; only its AllowSaveExcuse flag and its Observations are used here.
        /// </summary>
        private LessonNoteList _lessonNotes;
        /// <summary>
        /// Notes whose ItemID matches the requested ids; null until OnStart has loaded, which
        /// UpdateData and the menu treat as empty.
        /// </summary>
        private List<LessonNote> _observations;

        /// <summary>
        /// False until OnStart sets it; only the teacher branch of OnCreateOptionsMenu reads it.
        /// </summary>
        private bool _editable;
        private TextView _otherTypeLabel;
        private TextView _typeLabel;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ObservationScreen);
            InitToolbar(Resource.Id.Toolbar, true, true);

            // Done here because OnStart, which runs after OnCreate, reads mArgs.idx.
            mArgs = OpenClearObservationsArgs.Parse(Intent.Extras);

            // find Items
            mCaption = FindViewById<TextView>(Resource.Id.existingObservationsPanel);
            mColorBar = FindViewById<View>(Resource.Id.observationBarView);
            mType = FindViewById<TextView>(Resource.Id.observationTypeText);
            mType2 = FindViewById<TextView>(Resource.Id.observationDiscText);
            _otherTypeLabel = FindViewById<TextView>(Resource.Id.observationDiscTextLabel);
            _typeLabel = FindViewById<TextView>(Resource.Id.observationTypeTextLabel);
            mTime = FindViewById<TextView>(Resource.Id.observationTimeText);
            mTeacher = FindViewById<TextView>(Resource.Id.observationTeacherText);
            mNote = FindViewById<TextView>(Resource.Id.observationInfoText);


            // OnStart overrides this title in the branch without a student id.
            ToolbarText = LocalizationHelper.GetLocalizedText("ObservationsTitleLabel");
        }

        private void UpdateData()
        {
            // With a null or empty list only the two type values are hidden; the other views keep
            // their layout contents.
            if (_observations?.Any() is true)
            {
                // Only the first note's fields are shown; any further notes only add to the count
                // in the type text.
                var observation = _observations.First();

                mCaption.Text = observation.Course;
                // The cast expects the bar's background to be a GradientDrawable; a parse failure
                // below propagates to the catch in OnStart.
                var panelBackgroundDrawable = (Android.Graphics.Drawables.GradientDrawable)mColorBar.Background;

                // An empty colour string falls back to a white fill.
                if (!string.IsNullOrEmpty(observation.BackgroundColor))
                {
                    var color = Color.ParseColor(observation.BackgroundColor);
                    panelBackgroundDrawable.SetColor(color);
                }
                else
                {
                    var color = Color.White;
                    panelBackgroundDrawable.SetColor(color);
                }
                // A 2 pixel gray border is drawn whatever the fill colour.
                panelBackgroundDrawable.SetStroke(2, Color.Gray);
                mType.Text = observation.TypeName;
                // For example, type name X with three matched notes gives "X - 3".
                if (_observations.Count > 1)
                    mType.Text = $"{mType.Text} - {_observations.Count}";
                // Each label is hidden together with its value, so an empty field leaves no
                // dangling caption.
                mType.Visibility = string.IsNullOrEmpty(mType.Text) ? ViewStates.Gone :
                    ViewStates.Visible;
                _typeLabel.Visibility = string.IsNullOrEmpty(mType.Text) ? ViewStates.Gone :
                    ViewStates.Visible;
                mType2.Text = observation.DiscName;
                mType2.Visibility = string.IsNullOrEmpty(mType2.Text) ? ViewStates.Gone :
                    ViewStates.Visible;
                _otherTypeLabel.Visibility = string.IsNullOrEmpty(mType2.Text) ? ViewStates.Gone :
                    ViewStates.Visible;
                // Day.month.year with 24-hour time.
                mTime.Text = observation.TimeStamp.ToString("dd.MM.yyyy HH:mm");
                // The teacher name is preferred; the personnel name fills in when it is empty.
                mTeacher.Text = !string.IsNullOrEmpty(observation.TeacherName) ?
                    observation.TeacherName :
                    observation.PersonnelName;
                mNote.Text = observation.ObservationInfo;
            }
            else
            {
                mType.Visibility = ViewStates.Gone;
                mType2.Visibility = ViewStates.Gone;
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.observation_menu, menu);
            var editMenuItem = menu.FindItem(Resource.Id.ObservationEdit);
            var removeMenuItem = menu.FindItem(Resource.Id.ObservationDelete);
            var clearanceMenuItem = menu.FindItem(Resource.Id.ObservationClear);

            // Offline, all three actions are hidden and the method returns early, so no
            // server-backed action is offered.
            if (!ConnectivityHelper.Instance.IsConnected)
            {
                editMenuItem?.SetVisible(false);
                removeMenuItem?.SetVisible(false);
                clearanceMenuItem?.SetVisible(false);
                return base.OnCreateOptionsMenu(menu);
            }
            // Only a teacher may edit or delete, and only when the editability check in OnStart
            // returned true.
            bool isTeacher = ViewModel.SessionService.SelectedUserRole?.UserType == UserLevel.Teacher;
            if (isTeacher)
            {
                editMenuItem?.SetVisible(_editable);
                removeMenuItem?.SetVisible(_editable);
            }
            else
            {
                editMenuItem?.SetVisible(false);
                removeMenuItem?.SetVisible(false);
            }

            // Clearance needs the list to allow saving an excuse, at least one note, every note
            // requiring clearance, and none already cleared (a ClearanceDate of DateTime.MinValue
            // counts as not cleared).
            clearanceMenuItem?.SetVisible((_lessonNotes?.AllowSaveExcuse ?? false) &&
                                          (_observations?.Any() ?? false) &&
                                          _observations.All(x => x.RequiresClearance) &&
                                          _observations.All(x => x.ClearanceDate == DateTime.MinValue));
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.ObservationDelete:
                {
                    // Delete works on exactly one note; with several matched it shows the count
                    // and keeps the screen open.
                    if (_observations.Count > 1)
                    {
                        Toast.MakeText(this, $"Error. Too many observations selected ({_observations.Count})", ToastLength.Long)?.Show();
                        return true;
                    }
                    if (!_observations.Any())
                        return true;
                    var builder = new MaterialAlertDialogBuilder(this);
                    builder.SetMessage(Resource.String.RemoveLessonNote);
                    builder.SetTitle(Resource.String.RemoveLessonNoteConfirmation);
                    // The async handler has nowhere to return errors to, so failures are caught
                    // inside it.
                    builder.SetPositiveButton(Resource.String.Yes, async (sender, eventargs) =>
                    {
                        try
                        {
                            // On success a toast is shown and Finish closes the screen; on failure
                            // the error is tracked and the screen stays open.
                            await FetchDataWithErrorHandling(async () => { await ViewModel.RemoveLessonNote(_studentId, _observations.First()); });
                            Toast.MakeText(this, Resource.String.RemovedText, ToastLength.Short)?.Show();
                            Finish();
                        }
                        catch (Exception e)
                        {
                            Crashes.TrackError(e);
                            Toast.MakeText(this, Resource.String.RemovedTextError, ToastLength.Short)?.Show();
                        }
                    });
                    builder.SetNegativeButton(Resource.String.No, (sender, eventargs) => { });
                    builder.Create().Show();
                    return true;
                }
                case Resource.Id.ObservationEdit:
                {
                    // Same single-note rule as delete.
                    if (_observations.Count > 1)
                    {
                        Toast.MakeText(this, $"Error. Too many observations selected({_observations.Count})", ToastLength.Long)?.Show();
                        return true;
                    }
                    if (!_observations.Any())
                        return true;
                    // The note travels as JSON under "lessonNote" together with "studentId".
                    var intent = NavigatorHelper.NewIntent(this, mDeprecatedPersonObject, typeof(ObservationEditActivity));
                    intent.PutExtra("lessonNote", JsonConvert.SerializeObject(_observations.FirstOrDefault()));
                    intent.PutExtra("studentId", _studentId);
                    StartActivity(intent);
                    return true;
                }
                case Resource.Id.ObservationClear:
                {
                    Intent intent = NavigatorHelper.NewIntent(this, mDeprecatedPersonObject, typeof(ObservationClearanceActivity));
                    // Unlike edit and delete, clearance gets every loaded item id; the menu only
                    // shows it when at least one note is loaded.
                    intent.PutExtra(ObservationClearanceActivity.ItemIdIntentExtraName, _observations.Select(x => x.ItemID).ToArray());
                    StartActivity(intent);
                    return true;
                }
            }
            // Items not handled above, such as the toolbar's up button, go to the base class.
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Subscribed only while resumed and removed in OnPause, keeping the pair balanced so
            // the shared helper does not hold a paused activity.
            ConnectivityHelper.Instance.ConnectivityChanged += InstanceOnConnectivityChanged;
        }

        protected override void OnPause()
        {
            base.OnPause();
            ConnectivityHelper.Instance.ConnectivityChanged -= InstanceOnConnectivityChanged;
        }

        private void InstanceOnConnectivityChanged(object? sender, ConnectivityChangedEventArgs e)
        {
            // Makes OnCreateOptionsMenu run again with the new connectivity state.
            InvalidateOptionsMenu();
        }

        /// <summary>
        /// Runs every time the screen becomes visible, including on return from the edit or
        /// clearance screens, so the data is reloaded then; as async void, exceptions are caught
        /// here and tracked instead of escaping.
        /// </summary>
        protected override async void OnStart()
        {
            base.OnStart();
            try
            {
                var args = OpenClearObservationsArgs.Parse(Intent.Extras);
                // Two ways in: with a non-zero student id only the first requested item id is
                // shown, and editability is only asked for while online as a teacher; without one
                // the guardian/own lesson notes are filtered by every id in the arguments and
                // nothing is editable.
                if (args?.studentid is not null && args.studentid != 0)
                {
                    _studentId = args.studentid;
                    // Only the first requested id is used; with an empty list this is 0.
                    var id = mArgs.idx.FirstOrDefault();
                    var cachedLessonNotes = await ViewModel.GetStudentLessonNotesFromCache(args.studentid);
                    // The cached notes are read first and handed to FetchDataWithErrorHandling
                    // along with the server call.
                    _lessonNotes = await FetchDataWithErrorHandling(() => ViewModel.GetStudentLessonNotesFromServer(args.studentid), cachedLessonNotes);
                    _observations = _lessonNotes?.Observations?.Where(note => note.ItemID == id).ToList();
                    // Check if data is editable
                    _editable = ConnectivityHelper.Instance.IsConnected &&
                                ViewModel.SessionService.SelectedUserRole?.UserType == UserLevel.Teacher ?
                        await FetchDataWithErrorHandling(() => ViewModel.IsLessonNoteEditable(_studentId, _observations.FirstOrDefault()), false) :
                        false;
                }
                else
                {
                    // The guardian or own-notes view takes its title from the view model.
                    ToolbarText = ViewModel.GetLessonNoteTitle();
                    var cachedLessonNotes = await ViewModel.GetLessonNotesFromCache();
                    _lessonNotes = await FetchDataWithErrorHandling(() => ViewModel.GetLessonNotesFromServer(), cachedLessonNotes);
                    // Every id in the arguments is kept, so several notes can be shown at once.
                    _observations = _lessonNotes?.Observations?.Where(note => mArgs.idx.Contains(note.ItemID)).ToList();
                    _editable = false;
                }
                // Views are filled first, then the menu is rebuilt from the freshly loaded notes
                // and _editable.
                UpdateData();
                InvalidateOptionsMenu();
            }
            catch (Exception ex) {
                Crashes.TrackError(ex);
            }
        }
    }
}
