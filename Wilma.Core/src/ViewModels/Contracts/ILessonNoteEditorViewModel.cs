/*
 * Holds the editor state as settable lists of observation events, students, observation types and
 * other types, along with selected events, selected students and a CurrentDate. InitializeEditor
 * takes a StudentObservationEventsModel, Add and Remove methods change the selections, and editor
 * settings can be read and set.
 */
using Wilma.Core.Model;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models.Observation;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface ILessonNoteEditorViewModel
    {

        List<ObservationEventModel> ObservationEventModels { get; set; }
        List<ObservationEventModel> SelectedEvents { get; set; }
        List<WilmaStudentModel> SelectedStudents { get; set; }
        List<WilmaStudentModel> Students { get; set; }
        List<ObservationTypeModel> ObservationTypes { get; set; }
        List<OtherTypeModel> OtherTypes { get; set; }
        
        List<WilmaStudentModel> GetStudentsWithEvents();
        DateTime CurrentDate { get; set; }
        LessonNoteEditorSettings GetLessonNoteEditorSettings();

        string GetCurrentDateText();
        /// <summary>
        /// Takes the event list as an argument instead of reading SelectedEvents, so any list can
        /// be passed.
        /// </summary>
        string GetFirstSelectedEventDateText(List<ObservationEventModel> selectedEvents);
        void AddEvent(ObservationEventModel observationEventModel);
        void RemoveEvent(ObservationEventModel observationEventModel);
        void ClearLists();
        void AddStudent(WilmaStudentModel student);
        void RemoveStudent(WilmaStudentModel student);
        void InitializeEditor(StudentObservationEventsModel lessonNoteEventModel);
        void SetLessonNoteEditorSettings(LessonNoteEditorSettings lessonNoteEditorSettings);
        Task<bool> IsEventEditable(int studentItemId, LessonNote lessonNote);
        /// <summary>
        /// Saving an edit needs the previous note, the new creation model and a single student.
        /// Saving a new note takes lists of students and events. Both return a
        /// LessonSaveResultModel.
        /// </summary>
        Task<LessonSaveResultModel> SaveEditedLessonNote(LessonNote oldLessonNote, LessonNoteCreationModel lessonNote, WilmaStudentModel students);
        Task<LessonSaveResultModel> SaveNewLessonNote(LessonNoteCreationModel lessonNote, List<WilmaStudentModel> students, List<ObservationEventModel> events);
    }
}
