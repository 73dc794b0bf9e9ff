/*
 * Holds the state behind a lesson note editor: the lists loaded by InitializeEditor, the events
 * and students the user has selected, and editor settings. Selections are deduplicated by Eventid
 * and ItemID. Saving turns a selection into an ObservationChangeModel sent through
 * ILessonNotesService, and every service call is wrapped in
 * ISessionService.ApiCallTryReloginIfRequiredAsync. The editing paths first fetch the student's
 * current edit data, and IsEventEditable also replaces ObservationTypes and OtherTypes from that
 * data. ClearLists resets state between uses.
 */
using Wilma.Core.Model;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Observation;

namespace Wilma.Core.ViewModels.LessonNotes;

public class LessonNoteEditorViewModel : ILessonNoteEditorViewModel
{
    /// <summary>
    /// Written only when GetFirstSelectedEventDateText returns text, and kept otherwise, including
    /// across ClearLists.
    /// </summary>
    private string _currentDateText;
    private LessonNoteEditorSettings _lessonNoteEditorSettings;
    private readonly ILessonNotesService _lessonNotesService;
    private readonly ISessionService _sessionService;

    public List<ObservationEventModel> ObservationEventModels { get; set; } = new();

    public List<ObservationEventModel> SelectedEvents { get; set; } = new();

    public List<WilmaStudentModel> Students { get; set; } = new();

    public List<WilmaStudentModel> SelectedStudents { get; set; } = new();

    public List<ObservationTypeModel> ObservationTypes { get; set; } = new();

    public List<OtherTypeModel> OtherTypes { get; set; } = new();
    public DateTime CurrentDate { get; set; } = DateTime.Now;

    public LessonNoteEditorViewModel(ISessionService sessionService, ILessonNotesService lessonNotesService)
    {
        _sessionService = sessionService;
        _lessonNotesService = lessonNotesService;
    }

    /// <summary>
    /// Assigns the model's list references rather than copies, so a later ClearLists empties
    /// Students inside the passed model too. SelectedEvents and SelectedStudents are left
    /// untouched.
    /// </summary>
    public void InitializeEditor(StudentObservationEventsModel lessonNoteEventModel)
    {
        ObservationEventModels = lessonNoteEventModel.ObservationEventModels;
        Students = lessonNoteEventModel.Students;
        ObservationTypes = lessonNoteEventModel.ObservationTypes;
        OtherTypes = lessonNoteEventModel.OtherTypes;
    }

    /// <summary>
    /// Returns the students who own an Index 0 event whose Data equals the Data of any selected
    /// event. For example, with one selected event of Data X, a student with {Index 0, Data X} is
    /// included, while one holding only {Index 3, Data X} is not. Students with null Events are
    /// skipped, and null Students gives an empty list.
    /// </summary>
    public List<WilmaStudentModel> GetStudentsWithEvents()
    {
        if (Students is not null)
        {
            var result = new List<WilmaStudentModel>();
            foreach (var student in Students)
            {
                if (student.Events is not null && SelectedEvents.Any(eventModel => student.Events.Exists(studentEvent => studentEvent.Index == 0 && studentEvent.Data.Equals(eventModel.Data))))
                {
                    result.Add(student);
                }
            }

            return result;
        }

        return new List<WilmaStudentModel>();
    }
    public void AddEvent(ObservationEventModel observationEventModel)
    {
        if (!SelectedEvents.Any(x => x.Eventid.Equals(observationEventModel.Eventid)))
        {
            SelectedEvents.Add(observationEventModel);
        }
    }

    /// <summary>
    /// Removes the stored element with the same Eventid, which may be a different instance from the
    /// argument, and removes only the first such match.
    /// </summary>
    public void RemoveEvent(ObservationEventModel observationEventModel)
    {
        if (SelectedEvents.Any(x => x.Eventid == observationEventModel.Eventid))
        {
            var eventToRemove = SelectedEvents.FirstOrDefault(x => x.Eventid.Equals(observationEventModel.Eventid));
            SelectedEvents.Remove(eventToRemove);
        }
    }

    public void AddStudent(WilmaStudentModel student)
    {
        if (SelectedStudents.All(x => x.ItemID != student.ItemID))
        {
            SelectedStudents.Add(student);
        }
    }

    public void RemoveStudent(WilmaStudentModel student)
    {
        if (SelectedStudents.Any(x => x.ItemID == student.ItemID))
        {
            var studentToRemove = SelectedStudents.FirstOrDefault(x => x.ItemID == student.ItemID);
            SelectedStudents.Remove(studentToRemove);
        }
    }

    /// <summary>
    /// Leaves ObservationEventModels, OtherTypes and the cached date text as they are. CurrentDate
    /// is reset to now.
    /// </summary>
    public void ClearLists()
    {
        SelectedEvents?.Clear();
        SelectedStudents?.Clear();
        Students?.Clear();
        CurrentDate = DateTime.Now;
        ObservationTypes?.Clear();
        _lessonNoteEditorSettings = null;
    }

    /// <summary>
    /// Reads the first element of the list passed in, not SelectedEvents. The result has the form
    /// "dd.MM.yyyy", then the localized TimeAtLocalized text, then "HH.mm", taken from Startat. An
    /// empty list or Startmins of zero or less returns null and leaves the cached text unchanged.
    /// </summary>
    public string GetFirstSelectedEventDateText(List<ObservationEventModel> selectedEvents)
    {
        var firstSelectedEvent = selectedEvents.FirstOrDefault();
        var date = firstSelectedEvent?.Startat.ToString("dd.MM.yyyy");
        var @at = LocalizationHelper.GetLocalizedText("TimeAtLocalized");
        if (firstSelectedEvent != null && firstSelectedEvent.Startmins > 0)
        {
            _currentDateText = $"{date} {@at} {firstSelectedEvent.Startat.ToString("HH.mm")}";
            return _currentDateText;
        }

        return null;
    }

    public void SetLessonNoteEditorSettings(LessonNoteEditorSettings lessonNoteEditorSettings)
    {
        _lessonNoteEditorSettings = lessonNoteEditorSettings;
    }

    public LessonNoteEditorSettings GetLessonNoteEditorSettings()
    {
        return _lessonNoteEditorSettings;
    }

    public string GetCurrentDateText()
    {
        return _currentDateText;
    }

    private bool IsUserTeacher()
    {
        return _sessionService.SelectedUserRole.UserType == UserLevel.Teacher;
    }

    /// <summary>
    /// Returns false for non-teachers without any service call. Otherwise it fetches edit data for
    /// the student at the note's TimeStamp and expects StudentData to contain that student. Within
    /// that student it picks the event whose Index equals the note's ItemID. A missing event gives
    /// null, and null &gt; 0 evaluates to false.
    /// </summary>
    public async Task<bool> IsEventEditable(int studentItemId, LessonNote lessonNote)
    {
        if (!IsUserTeacher())
        {
            return false;
        }

        var user = _sessionService.SelectedUserRole;
        var observationEditAggregateDataModel = await _sessionService.ApiCallTryReloginIfRequiredAsync(() =>
                _lessonNotesService.GetObservationEditStudentAsync(user, studentItemId, lessonNote.TimeStamp))
            .ConfigureAwait(false);
        ObservationTypes = observationEditAggregateDataModel.ObservationTypes;
        OtherTypes = observationEditAggregateDataModel.OtherTypes;
        var result = observationEditAggregateDataModel.StudentData.FirstOrDefault(x => x.ItemID == studentItemId).Events
            .FirstOrDefault(x => x.Index == lessonNote.ItemID);
        return result?.Editable > 0;
    }
    /// <summary>
    /// Creates one change item for each student and selected event pair where the student has an
    /// event with the same Data and Index of zero or less. That event's Eventid becomes the target.
    /// For example, 2 students and 3 events, with one student lacking a match for one event, give 5
    /// items. Every item carries the same type, message, visibility and duration from lessonNote.
    /// If nothing matches, the request is still sent with an empty list.
    /// </summary>
    public async Task<LessonSaveResultModel> SaveNewLessonNote(LessonNoteCreationModel lessonNote, List<WilmaStudentModel> selectedStudents, List<ObservationEventModel> selectedEvents)
    {
        var userModel = _sessionService.SelectedUserRole;
        var observationChangeModel = new ObservationChangeModel();
        var observationChangeItemModels = new List<ObservationChangeItemModel>();
        foreach (var student in selectedStudents)
        {
            foreach (var selectedEvent in selectedEvents)
            {
                var studentEvent = student.Events.Where(x => x.Data.Equals(selectedEvent.Data) && x.Index <= 0); //studentei kuulu available eventseistä ne joissa sama datapvm ja indexi 0 eli dummy
                if (studentEvent.Any())
                {
                    var observationChangeEventItemModel = new ObservationChangeItemModel
                    {
                        TargetEvent = studentEvent.FirstOrDefault().Eventid,
                        ObservationType = lessonNote.AttendanceTypeId,
                        OtherType = lessonNote.OtherTypeId,
                        Message = lessonNote.Message,
                        MessageVisible = lessonNote.MessageVisible,
                        Duration = lessonNote.Duration,
                    };

                    observationChangeItemModels.Add(observationChangeEventItemModel);
                }
            }
        }

        observationChangeModel.EditGroup = lessonNote.HasCourse;
        observationChangeModel.ObservationChangeItems = observationChangeItemModels;

        return await _sessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _lessonNotesService.SaveLessonNoteAsync(userModel, observationChangeModel));
    }

    /// <summary>
    /// Refetches the student's edit data at the old note's TimeStamp and targets the event whose
    /// Index equals the old note's ItemID. This yields at most one change item, with its values
    /// taken from newlessonNote.
    /// </summary>
    public async Task<LessonSaveResultModel> SaveEditedLessonNote(LessonNote oldLessonNote, LessonNoteCreationModel newlessonNote, WilmaStudentModel students)
    {
        var user = _sessionService.SelectedUserRole;
        var observationChangeModel = new ObservationChangeModel();
        var observationChangeItemModels = new List<ObservationChangeItemModel>();
        var observationEditAggregateDataModel = await _sessionService.ApiCallTryReloginIfRequiredAsync(() =>
                _lessonNotesService.GetObservationEditStudentAsync(user, students.ItemID, oldLessonNote.TimeStamp))
            .ConfigureAwait(false);
        // Uses the first StudentData entry without matching it by ItemID. A null StudentData or no
        // matching event leaves the item list empty, and the save request is sent anyway.
        var studentEvent = observationEditAggregateDataModel.StudentData?.FirstOrDefault()?.Events.Where(x => x.Index.Equals(oldLessonNote.ItemID));

        if (studentEvent != null && studentEvent.Any())
        {
            var observationChangeEventItemModel = new ObservationChangeItemModel
            {
                TargetEvent = studentEvent.FirstOrDefault().Eventid,
                ObservationType = newlessonNote.AttendanceTypeId,
                OtherType = newlessonNote.OtherTypeId,
                Message = newlessonNote.Message,
                MessageVisible = newlessonNote.MessageVisible,
                Duration = newlessonNote.Duration,
            };

            observationChangeItemModels.Add(observationChangeEventItemModel);
        }

        observationChangeModel.EditGroup = newlessonNote.HasCourse;
        observationChangeModel.ObservationChangeItems = observationChangeItemModels;

        return await _sessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _lessonNotesService.SaveLessonNoteAsync(user, observationChangeModel));
    }
}
