/*
 * Gathers rosters and per-event observation data for entering lesson notes, and turns a filled-in
 * note into change items sent to the server. GetEventsForGroup and GetEventsForClass each fetch a
 * roster plus the observation-edit data for a date. They attach each student's matching events to
 * that student and build a deduplicated, schedule-ordered list of events whose Index is zero or
 * less. SaveNewLessonNote matches chosen events against the Events already attached to each chosen
 * student, so a student whose Events is null contributes nothing. SaveEditedLessonNote refetches
 * one student's events and targets the event whose Index equals the old note's ItemID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Observation;
using Wilma.Core.Services;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.ViewModels.LessonNotes
{
    /// <summary>
    /// Every server call is wrapped in the session service's relogin-retry call and uses the
    /// currently selected user role.
    /// </summary>
    public class AddLessonNotesViewModel : IAddLessonNotesViewModel
    {

        private readonly ILessonNotesService _lessonNotesService;
        private readonly ISessionService _sessionService;
        private readonly IProfileService _profileService;
        private readonly IGroupDetailService _GroupDetailService;

        public ISessionService SessionService { get { return _sessionService; } }
        public AddLessonNotesViewModel(ILessonNotesService lessonNotesService, ISessionService sessionService, IProfileService profileService, IGroupDetailService GroupDetailService)
        {
            _lessonNotesService = lessonNotesService;
            _sessionService = sessionService;
            _profileService = profileService;
            _GroupDetailService = GroupDetailService;
           
        }

        /// <summary>
        /// The two fetches run one after the other, and ConfigureAwait(false) lets the rest of the
        /// method continue off the caller's context.
        /// </summary>
        public async Task<StudentObservationEventsModel> GetEventsForGroup(int groupId, DateTime datetime)
        {
            var groupDetails = await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _GroupDetailService.GetGroupDetailsAsync(_sessionService.SelectedUserRole, groupId)).ConfigureAwait(false);
            var observationEdit = await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _lessonNotesService.GetObservationEditGroupAsync(_sessionService.SelectedUserRole, groupId, datetime)).ConfigureAwait(false);

            var items = new List<ObservationEventModel>();
            var result = new StudentObservationEventsModel();

            IEnumerable<CourseGroupModel> CourseGroupModels = groupDetails;
            // When the group lookup returns null or nothing, Students stays null and no events are
            // collected, but the observation and other types are still copied below.
            if (CourseGroupModels?.Any() == true)
            {
                // Only the first group's students are used, even if several groups come back.
                result.Students = groupDetails.FirstOrDefault()?.Students.ToList();

                foreach (var student in result.Students)
                {
                    // Matching here is by ItemID alone; the class variant also requires the
                    // ClassId to match.
                    var searchResult = observationEdit.StudentData.FirstOrDefault(x => x.ItemID == student.ItemID);

                    if (searchResult != null)
                    {
                        foreach (var studentEvent in searchResult.Events)
                        {
                            // The list is created on the first matching event, so a student with
                            // no matching data keeps a null Events.
                            if (student.Events == null) student.Events = new List<ObservationEventModel>();
                            student.Events.Add(studentEvent);
                            // Every event goes onto the student, but the shared list keeps one
                            // event per distinct Data and only those with Index at or below zero.
                            // For example, if two students both have Data X at Index 0 and one has
                            // Data Y at Index 2, items holds only X.
                            if (!items.Any(x => x.Data.Equals(studentEvent.Data)) && studentEvent.Index <= 0)
                            {
                                items.Add(studentEvent);
                            }
                        }
                    }
                }
            }
            result.ObservationTypes = observationEdit.ObservationTypes;
            result.OtherTypes = observationEdit.OtherTypes;
            result.ObservationEventModels = items.OrderBy(x => x, new ScheduleComparer()).ToList();

            return result;
        }

        /// <summary>
        /// Same assembly as GetEventsForGroup, but built from the class roster. Event data must
        /// belong to this classId.
        /// </summary>
        public async Task<StudentObservationEventsModel> GetEventsForClass(int classId, DateTime datetime)
        {
            IEnumerable<WilmaClassModel> WilmaClassModels = await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _profileService.GetProfilesClassDetailsAsync(_sessionService.SelectedUserRole, classId)).ConfigureAwait(false);
            var observationEdit = await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _lessonNotesService.GetObservationEditClassAsync(_sessionService.SelectedUserRole, classId, datetime)).ConfigureAwait(false);


            var items = new List<ObservationEventModel>();
            var result = new StudentObservationEventsModel();
            result.Students = WilmaClassModels.FirstOrDefault()?.Students.ToList();

            // A null Students skips the loop, so the result carries types but no students.
            if (result.Students != null)
            foreach (var student in result.Students)
            {
                var searchResult = observationEdit.StudentData.FirstOrDefault(x => x.ItemID == student.ItemID && x.ClassId == classId);
                if (searchResult != null)
                {
                    foreach (var studentEvent in searchResult.Events)
                    {
                        if (student.Events == null) student.Events = new List<ObservationEventModel>();
                        student.Events.Add(studentEvent);
                        if (!items.Any(x => x.Data.Equals(studentEvent.Data)) && studentEvent.Index <= 0)
                        {
                            items.Add(studentEvent);
                        }
                    }
                }
            }
            result.ObservationTypes = observationEdit.ObservationTypes;
            result.OtherTypes = observationEdit.OtherTypes;
            result.ObservationEventModels = items.OrderBy(x => x, new ScheduleComparer()).ToList();

            return result;
        }

        /// <summary>
        /// Builds one change item for each pair of selected student and selected event when the
        /// student has an event with equal Data and Index at or below zero. For example, with 2
        /// students and 3 events, where one student matches 2 events and the other matches 3, 5
        /// items are sent. All of them carry the same note fields.
        /// </summary>
        public async Task<LessonSaveResultModel> SaveNewLessonNote(LessonNoteCreationModel lessonNote,List<WilmaStudentModel> selectedStudents, List<ObservationEventModel> selectedEvents)
        {
            var userModel = _sessionService.SelectedUserRole;

            var observationChangeModel = new ObservationChangeModel();
            var observationChangeItems = new List<ObservationChangeItemModel>();

            foreach (var student in selectedStudents)
            {
                foreach (var selectedEvent in selectedEvents)
                {
                    IEnumerable<ObservationEventModel> studetEvents = (student.Events ?? new List<ObservationEventModel>()).Where(
                        x => x.Data.Equals(selectedEvent.Data) && x.Index <= 0);

                    if (studetEvents.Any())
                    {
                        // Only the first matching event's Eventid is targeted; pairs without a
                        // match are skipped silently.
                        var observationChageItem = new ObservationChangeItemModel
                        {
                            TargetEvent = studetEvents.FirstOrDefault().Eventid,
                            ObservationType = lessonNote.AttendanceTypeId,
                            OtherType = lessonNote.OtherTypeId,
                            Message = lessonNote.Message,
                            MessageVisible = lessonNote.MessageVisible,
                            Duration = lessonNote.Duration
                        };
                        observationChangeItems.Add(observationChageItem);
                    }
                }

            }
            // When no pair matched, the request is still sent with an empty item list.
            observationChangeModel.EditGroup = lessonNote.HasCourse;
            observationChangeModel.ObservationChangeItems = observationChangeItems;
            // This await has no ConfigureAwait, so it resumes on the captured context, unlike the
            // fetch methods.
            return await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _lessonNotesService.SaveLessonNoteAsync(userModel, observationChangeModel));
           

        }
      
        public async Task<LessonSaveResultModel> SaveEditedLessonNote(LessonNote oldLessonNote, LessonNoteCreationModel newlessonNote, WilmaStudentModel students)
        {
            var user = _sessionService.SelectedUserRole;
         
            // Despite its name, this holds the observation-edit data for the student at the old
            // note's timestamp, not a single id.
            var eventId = await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _lessonNotesService.GetObservationEditStudentAsync(user, students.ItemID, oldLessonNote.TimeStamp));

            // New observation change model to edit lesson 

            var observationChangeModel = new ObservationChangeModel();
            var observationChangeItems = new List<ObservationChangeItemModel>();

            // Only the first StudentData entry is searched. Its events are kept only where Index
            // equals the old note's ItemID, which ties the note back to its event.
            var studentEvents = eventId.StudentData?.FirstOrDefault()?.Events.Where(x => x.Index.Equals(oldLessonNote.ItemID));

            // If no event matches, no item is built, but the save below still runs with an empty
            // list.
            if (studentEvents?.Any() == true)
            {

                // Generate observation change Item

                var observationChageItem = new ObservationChangeItemModel
                {
                    TargetEvent = studentEvents.FirstOrDefault().Eventid,
                    ObservationType = newlessonNote.AttendanceTypeId,
                    OtherType = newlessonNote.OtherTypeId,
                    Message = newlessonNote.Message,
                    MessageVisible = newlessonNote.MessageVisible,
                    Duration = newlessonNote.Duration                    
                };
                observationChangeItems.Add(observationChageItem);

            }

            observationChangeModel.EditGroup = newlessonNote.HasCourse;
            observationChangeModel.ObservationChangeItems = observationChangeItems;
         
            // Returns the server's save result for the single edited item, or for none.
            return await _sessionService.ApiCallTryReloginIfRequiredAsync(() => _lessonNotesService.SaveLessonNoteAsync(user, observationChangeModel));
          
        }
    }
}
