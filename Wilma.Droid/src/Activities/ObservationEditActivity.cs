/*
 * Shows a form for one observation entry. It either edits an existing lesson note passed as JSON
 * together with a student id, or adds a new entry for a student and event selection passed as a
 * serializable extra. OnCreate picks the mode from the intent and binds the views. OnStart fills
 * the timestamp and, once, calls LoadUIData, which checks in edit mode that the note may be
 * edited, ensures the view model's editor settings exist and builds the two type drop-downs. Item
 * clicks store the chosen types in those shared settings, and Save reads them back with the form
 * fields to call the matching save method on the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Google.Android.Material.TextField;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using Wilma.Core.Model;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Activities;
using Wilma.Droid.Adapters;
using Wilma.Droid.Extensions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Observation;

namespace Wilma.Droid.Activities
{
    /// <summary>
    /// Throughout the class, a null _selectedEvents marks edit mode: _lessonNote and _studentId are
    /// used only then, and the selection only otherwise.
    /// </summary>
    [Activity(Label = "@string/ObservationsTitleLabel")]
    public class ObservationEditActivity : WilmaActivity<ILessonNoteEditorViewModel>
    {
        /// <summary>
        /// Set only in edit mode, deserialized from the "lessonNote" JSON extra; OnStart,
        /// InitializeMiscUi and SetDropDownsEditMode read it and would throw if it were missing.
        /// </summary>
        private LessonNote _lessonNote;
        private int _studentId;
        public const string PARAM_STUDENTSELECTION = "studentselection";

        private TextView _timestampTextView;
        private AutoCompleteTextView _observationTypeSpinner;
        private AutoCompleteTextView _observationOtherTypeSpinner;
        private TextInputEditText _commentBox;
        private TextInputEditText _duration;
        private SwitchCompat _commentVisibleToGuardians;
        private SwipeRefreshLayout _swipeRefreshLayout;
        private ObservationTypeSpinnerAdapter _typeSpinnerAdapter;
        private ObservationOtherTypeSpinnerAdapter _otherTypeSpinnerAdapter;
        /// <summary>
        /// Set only when the "lessonNote" and "studentId" extras are not both present; supplies the
        /// type lists, students and events for a new entry.
        /// </summary>
        private StudentObservationEventsModel _selectedEvents;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.lessonnote_task_view);

            InitToolbar(Resource.Id.toolbar, true, true);

            // Both extras must be present for edit mode; with either one missing, the activity
            // falls back to reading the selection under PARAM_STUDENTSELECTION.
            if (Intent.HasExtra("lessonNote") && Intent.HasExtra("studentId"))
            {
                ToolbarText = LocalizationHelper.GetLocalizedText("ObservationsTitleLabel");
                _lessonNote = JsonConvert.DeserializeObject<LessonNote>(Intent.GetStringExtra("lessonNote"));
                // Defaults to 0 only if the extra holds no int, since its presence was checked
                // above.
                _studentId = Intent.GetIntExtra("studentId", 0);
            }
            else
            {
                ToolbarText = LocalizationHelper.GetLocalizedText("ObservationAdd");
                _selectedEvents = Intent?.Extras?.GetSerializable<StudentObservationEventsModel>(PARAM_STUDENTSELECTION);
            }

            _timestampTextView = FindViewById<TextView>(Resource.Id.lessonnote_task_view_timestamp);
            _observationTypeSpinner = FindViewById<AutoCompleteTextView>(Resource.Id.lessonnote_task_view_spinner_categories);
            _observationOtherTypeSpinner = FindViewById<AutoCompleteTextView>(Resource.Id.lessonnote_task_view_spinner_evaluations);
            _commentBox = FindViewById<TextInputEditText>(Resource.Id.lessonnote_editor_message);
            _duration = FindViewById<TextInputEditText>(Resource.Id.lessonnote_editor_duration);
            _commentVisibleToGuardians = FindViewById<SwitchCompat>(Resource.Id.lessonnote_editor_visibility_switch);

            _swipeRefreshLayout = FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            // Pull-to-refresh is disabled, so the layout serves only as a progress spinner driven
            // through Refreshing in LoadUIData and Save.
            _swipeRefreshLayout.Enabled = false;
        }

        protected override async void OnStart()
        {
            base.OnStart();

            try
            {
                // The timestamp is shown only in edit mode and is formatted as two-digit day,
                // month and four-digit year, then 24-hour hours and minutes.
                if (_selectedEvents is null)
                    _timestampTextView.Text = _lessonNote.TimeStamp.ToString("dd.MM.yyyy HH:mm");
                // The fields are filled once, so a screen started again keeps the user's edits.
                if (_typeSpinnerAdapter is null)
                    LoadUIData();
            }
            catch (Exception e)
            { Crashes.TrackError(e); }
        }

        /// <summary>
        /// Runs as async void, so OnStart does not wait for it; every failure is caught here, stops
        /// the spinner, shows a long toast and is reported to Crashes.
        /// </summary>
        private async void LoadUIData()
        {
            try
            {
                if (_selectedEvents is null)
                {
                    _swipeRefreshLayout.Refreshing = true;

                    var result = await ViewModel.IsEventEditable(_studentId, _lessonNote);

                    _swipeRefreshLayout.Refreshing = false;

                    // When the note may not be edited, the selectors are never built, so
                    // _typeSpinnerAdapter stays null and the next OnStart calls this method again.
                    if (!result)
                        return;
                }

                // The settings must exist before the selectors are built, because
                // SetDropDownsEditMode and both click listeners write into them without a null
                // check.
                if (ViewModel.GetLessonNoteEditorSettings() == null)
                    ViewModel.SetLessonNoteEditorSettings(new LessonNoteEditorSettings());

                InitializeTypeSelectors();
                if (_selectedEvents is null)
                    InitializeMiscUi();
            }
            catch (Exception e)
            {
                _swipeRefreshLayout.Refreshing = false;
                Toast.MakeText(this, "Tietojen haku ei onnistunut.", ToastLength.Long)?.Show();
                Crashes.TrackError(e);
            }
        }

        private void InitializeMiscUi()
        {
            _commentVisibleToGuardians.Checked = _lessonNote.ObservationInfoVisible;
            _duration.Text = _lessonNote.Duration.ToString();
            _commentBox.Text = _lessonNote.ObservationInfo;
        }

        private void InitializeTypeSelectors()
        {

            bool isCreatingNewEvent = _selectedEvents is null;

            // In edit mode the adapter lists come from the view model, otherwise from the
            // selection; the click listeners index into the same lists by position.
            _typeSpinnerAdapter = new ObservationTypeSpinnerAdapter(
                        this,
                    isCreatingNewEvent ? (IList<ObservationTypeModel>)ViewModel.ObservationTypes : _selectedEvents.ObservationTypes,
                        Resource.Layout.observation_type_spinner_item,
                        Resource.Id.text1
                    );

            _observationTypeSpinner.Adapter = _typeSpinnerAdapter;

            _otherTypeSpinnerAdapter = new ObservationOtherTypeSpinnerAdapter(
                        this,
                    isCreatingNewEvent ? (IList<OtherTypeModel>)ViewModel.OtherTypes : _selectedEvents.OtherTypes,
                        Resource.Layout.observation_type_spinner_item,
                        Resource.Id.text1
                    );

            _observationOtherTypeSpinner.Adapter = _otherTypeSpinnerAdapter;


            // The null-selection case, edit mode, goes to SetDropDownsEditMode, and a present
            // selection goes to SetDropDownsCreateMode.
            if (isCreatingNewEvent)
                SetDropDownsEditMode();
            else
                SetDropDownsCreateMode();

            _observationTypeSpinner.ItemClick += TypeSelectedListener;
            _observationOtherTypeSpinner.ItemClick += OtherTypeSelectedListener;
        }

        /// <summary>
        /// Shows the first title of each selection list without filtering. Only the text is set, so
        /// the editor settings keep no type until an item is clicked.
        /// </summary>
        private void SetDropDownsCreateMode()
        {
            if (_selectedEvents?.OtherTypes?.FirstOrDefault() is not null)
                _observationOtherTypeSpinner.SetText(_selectedEvents?.OtherTypes?.FirstOrDefault().Title, false);


            if (_selectedEvents?.ObservationTypes?.FirstOrDefault() is not null)
                _observationTypeSpinner.SetText(_selectedEvents?.ObservationTypes?.FirstOrDefault().Title, false);
        }

        /// <summary>
        /// Matches the note's TypeId and DiscId against the view model lists. A match is both
        /// stored in the editor settings and shown. SingleOrDefault throws if two items share an
        /// ItemID, and LoadUIData's catch then reports the failure.
        /// </summary>
        private void SetDropDownsEditMode()
        {
            var observationType = ViewModel.ObservationTypes.SingleOrDefault(i => i.ItemID == _lessonNote.TypeId);

            if (observationType != null)
            {
                ViewModel.GetLessonNoteEditorSettings().ObservationTypeModel = observationType;
                _observationTypeSpinner.SetText(observationType.Title, false);
            }
            else
            {
                if (_selectedEvents?.ObservationTypes?.FirstOrDefault() != null)
                    _observationTypeSpinner.SetText(_selectedEvents?.ObservationTypes?.FirstOrDefault().Title, false);
            }

            var otherType = ViewModel.OtherTypes.SingleOrDefault(i => i.ItemID == _lessonNote.DiscId);

            if (otherType != null)
            {
                ViewModel.GetLessonNoteEditorSettings().OtherTypeModel = otherType;
                _observationOtherTypeSpinner.SetText(otherType.Title, false);
            }
            else
            {
                if (_selectedEvents?.OtherTypes?.FirstOrDefault() is not null)
                    _observationOtherTypeSpinner.SetText(_selectedEvents?.OtherTypes?.FirstOrDefault().Title, false);
            }
        }

        private void TypeSelectedListener(object sender, AdapterView.ItemClickEventArgs e)
        {
            // e.Position is an index into whichever list the adapter was built from, picked by the
            // same null test.
            ViewModel.GetLessonNoteEditorSettings().ObservationTypeModel = (_selectedEvents is null ? (IList<ObservationTypeModel>)ViewModel.ObservationTypes : _selectedEvents.ObservationTypes)[e.Position];
        }

        private void OtherTypeSelectedListener(object sender, AdapterView.ItemClickEventArgs e)
        {
            ViewModel.GetLessonNoteEditorSettings().OtherTypeModel = (_selectedEvents is null ? (IList<OtherTypeModel>)ViewModel.OtherTypes : _selectedEvents.OtherTypes)[e.Position];
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.lessonnotes_detail_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    // Clears the view model's lists before the base class handles the Home item.
                    ViewModel.ClearLists();
                    break;
                case Resource.Id.lessonnotes_detail_done:
                    // Save is async void and returns at its first await, so the base call below
                    // runs before saving finishes.
                    Save();
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }

        private async void Save()
        {
            try
            {
                _swipeRefreshLayout.Refreshing = true;

                var newLessonNote = new LessonNoteCreationModel {
                    AttendanceTypeId = ViewModel.GetLessonNoteEditorSettings()?.ObservationTypeModel?.ItemID ?? 0,
                    OtherTypeId = ViewModel.GetLessonNoteEditorSettings()?.OtherTypeModel?.ItemID ?? 0,
                    Message = _commentBox.Text?.Trim() ?? "",
                    Duration = int.Parse(string.IsNullOrEmpty(_duration.Text) ? "0" : _duration.Text),
                    MessageVisible = _commentVisibleToGuardians.Checked,
                    HasCourse = true
                };

                LessonSaveResultModel resultModel;
                // Edit mode saves the changes against the original note for a student model
                // carrying only the id. Otherwise one new note is saved for all selected students
                // and events.
                if (_selectedEvents == null)
                {
                    var studentModel = new WilmaStudentModel() { ItemID = _studentId };
                    resultModel = await FetchDataWithErrorHandling(() => ViewModel.SaveEditedLessonNote(_lessonNote, newLessonNote, studentModel));
                }
                else
                    resultModel = await FetchDataWithErrorHandling(() => ViewModel.SaveNewLessonNote(newLessonNote, _selectedEvents.Students, _selectedEvents.ObservationEventModels));

                _swipeRefreshLayout.Refreshing = false;

                // A null result or an empty error list both count as success. When errors exist,
                // each one goes on its own line of a single toast and the activity stays open.
                if (resultModel != null && resultModel.Errors?.Any() == true)
                {
                    var joinedErrors = string.Join("\n", resultModel?.Errors);

                    Toast.MakeText(this, joinedErrors, ToastLength.Long)?.Show();
                }
                else
                {
                    // The success toast appears only in edit mode. Both modes return Result.Ok,
                    // clear the view model's lists and close the activity.
                    if (_selectedEvents is null)
                        Toast.MakeText(this, "Tallennus onnistui", ToastLength.Long)?.Show();
                    SetResult(Result.Ok);
                    ViewModel.ClearLists();
                    Finish();
                }
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                _swipeRefreshLayout.Refreshing = false;
                Toast.MakeText(this, "Tallennus ei onnistunut", ToastLength.Long)?.Show();
            }
        }
    }
}
