/*
 * Serves the lesson note screens for the selected user role: it fetches note lists from the server
 * or the local cache, looks up a note's edit data to remove it or to test whether it can be
 * edited, saves clearance info and builds screen titles. Each method that needs the role reads it
 * from the session service when called. Server calls go through the session's relogin-retry
 * wrapper, except the unawaited clearance-info fetch near the end, while cache reads are made
 * directly. Lists from both sources come back newest first, but only server lists keep the
 * server's AllowSaveExcuse flag. Clearance info is read from the cache first and from the server
 * only when the cache gives null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Observation;
using Wilma.Utils.Crashlytics.Analytics;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Core.ViewModels
{
    public class LessonNoteDetailsViewModel : ILessonNoteDetailsViewModel
    {
        private readonly ILessonNotesService _lessonNotesService;
        private readonly ISessionService _sessionService;
        public ISessionService SessionService => _sessionService;

        public LessonNoteDetailsViewModel(ILessonNotesService lessonNotesService, ISessionService sessionService)
        {
            _lessonNotesService = lessonNotesService;
            _sessionService = sessionService;
        }

        /// <summary>
        /// Returns one student's notes from the server, newest first by TimeStamp;
        /// OrderByDescending is stable, so notes with equal timestamps keep the server's order.
        /// </summary>
        public async Task<LessonNoteList> GetStudentLessonNotesFromServer(int studentItemId)
        {
            var userModel = _sessionService.SelectedUserRole;
            // The service call is passed as a lambda so the wrapper can run it again after a
            // relogin; userModel is read once beforehand, so a retry uses the same role.
            var list = await SessionService.ApiCallTryReloginIfRequiredAsync<LessonNoteList>(
                () => _lessonNotesService.ListOfStudentLessonNotesAsync(userModel, studentItemId)).ConfigureAwait(false);
            var sortedByDate = list.Observations.OrderByDescending(note => note.TimeStamp);
            return new LessonNoteList()
            {
                Observations = sortedByDate.ToList(),
                AllowSaveExcuse = list.AllowSaveExcuse
            };
        }
        /// <summary>
        /// Cached version of the student list; AllowSaveExcuse is forced to false whatever the
        /// cache holds.
        /// </summary>
        public async Task<LessonNoteList> GetStudentLessonNotesFromCache(int studentItemId)
        {
            var userModel = _sessionService.SelectedUserRole;
            var resultCached = await _lessonNotesService.ListOfStudentLessonNotesCacheAsync(userModel, studentItemId);
            var sortedByDate = resultCached.Observations.OrderByDescending(note => note.TimeStamp);
            return new LessonNoteList()
            {
                Observations = sortedByDate.ToList(),
                AllowSaveExcuse = false
            };
        }

        /// <summary>
        /// Same as the student server query, but for the role's own note list.
        /// </summary>
        public async Task<LessonNoteList> GetLessonNotesFromServer()
        {
            var userModel = _sessionService.SelectedUserRole;
            var list = await SessionService.ApiCallTryReloginIfRequiredAsync<LessonNoteList>(
                () => _lessonNotesService.ListOfLessonNotesAsync(userModel)).ConfigureAwait(false);
            var sortedByDate = list.Observations.OrderByDescending(note => note.TimeStamp);
            return new LessonNoteList()
            {
                Observations = sortedByDate.ToList(),
                AllowSaveExcuse = list.AllowSaveExcuse
            };
        }
        public async Task<LessonNoteList> GetLessonNotesFromCache()
        {
            var userModel = _sessionService.SelectedUserRole;
            // Reads the role's list with ListFromCache, outside the relogin wrapper, and like the
            // student cache call always returns AllowSaveExcuse false.
            var resultCached = await _lessonNotesService.ListFromCache(userModel).ConfigureAwait(false);
            var sortedByDate = resultCached.Observations.OrderByDescending(note => note.TimeStamp);
            return new LessonNoteList()
            {
                Observations = sortedByDate.ToList(),
                AllowSaveExcuse = false
            };
        }
        /// <summary>
        /// Removes a note in two server calls: it fetches the edit data for the note's student and
        /// timestamp, finds the event whose Index equals the note's ItemID, then saves a change
        /// aimed at that event's id.
        /// </summary>
        public async Task RemoveLessonNote(int studentItemId, LessonNote lessonNote)
        {
            try
            {
                var userModel = _sessionService.SelectedUserRole;
                var data = await SessionService.ApiCallTryReloginIfRequiredAsync<ObservationEditAggregateDataModel>(
                    () => _lessonNotesService.GetObservationEditStudentAsync(userModel, studentItemId, lessonNote.TimeStamp)).ConfigureAwait(false);
                // SingleOrDefault expects at most one student in the edit data; more than one
                // throws, and the catch below logs and rethrows it.
                var student = data.StudentData.SingleOrDefault();
                var eventModel = student?.Events.FirstOrDefault(x => x.Index == lessonNote.ItemID);
                // A missing student, a missing event or an empty event id ends the call without an
                // exception: the failure is only sent as an analytics event holding the student
                // id, note id and timestamp, and no change is saved.
                if (eventModel == null || string.IsNullOrEmpty(eventModel.Eventid))
                {
                    Analytics.TrackEvent("Failed RemoveLessonNote", new Dictionary<string, string>
                    {
                        { "observation", $"student {studentItemId} {lessonNote.ItemID} {lessonNote.TimeStamp}" },
                    });

                    return;
                }
                // The change holds one item aimed at the found event id, with type, other type and
                // duration zero and an empty, hidden message, and EditGroup set to false.
                var observationChangeModel = new ObservationChangeModel();
                observationChangeModel.EditGroup = false;
                observationChangeModel.ObservationChangeItems =
                    new List<ObservationChangeItemModel>()
                    {
                        new ObservationChangeItemModel
                        {
                            TargetEvent = eventModel?.Eventid,
                            ObservationType = 0,
                            OtherType = 0,
                            Message = string.Empty,
                            MessageVisible = false,
                            Duration = 0
                        }
                    };
                await SessionService.ApiCallTryReloginIfRequiredAsync<LessonSaveResultModel>(
                    () => _lessonNotesService.SaveLessonNoteAsync(userModel, observationChangeModel)).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Every failure in this method, including those from the relogin wrapper, goes to
                // crash tracking and is then rethrown unchanged.
                Crashes.TrackError(e);
                throw;
            }
        }
        /// <summary>
        /// Passes the report text, the excuse and any number of notes straight to the service
        /// through the relogin wrapper and returns the server's response.
        /// </summary>
        public async Task<ReportingAbsenceExcusesJson> SaveLessonNoteClearanceInfo(string reportText, ExcuseModel excuse, params LessonNote[] note)
        {
            var user = _sessionService.SelectedUserRole;
            return await SessionService.ApiCallTryReloginIfRequiredAsync<ReportingAbsenceExcusesJson>(
                () => _lessonNotesService.SaveLessonNoteClearanceInfoAsync(user, reportText, excuse, note)).ConfigureAwait(false);
        }
        /// <summary>
        /// Fetches the same edit data as removal and reports whether the matching event's Editable
        /// value is above zero.
        /// </summary>
        public async Task<bool> IsLessonNoteEditable(int studentId, LessonNote lessonNote)
        {
            try
            {
                var userModel = _sessionService.SelectedUserRole;
                var data = await SessionService.ApiCallTryReloginIfRequiredAsync<ObservationEditAggregateDataModel>(
                    () => _lessonNotesService.GetObservationEditStudentAsync(userModel, studentId, lessonNote.TimeStamp)).ConfigureAwait(false);
                // Unlike removal, the student is matched by id here, and a missing student gives
                // false.
                var student = data.StudentData.FirstOrDefault(x => x.ItemID == studentId);
                var eventModel = student?.Events.FirstOrDefault(x => x.Index == lessonNote.ItemID);
                // A null student or event makes the lifted comparison null > 0, which is false; an
                // Editable of 1 gives true and 0 gives false.
                return eventModel?.Editable > 0;
            }
            catch (ApiErrorException e) when (e.StatusCode == (int)HttpStatusCode.Forbidden)
            {
                // A Forbidden API error means the note cannot be edited and is not an error; any
                // other exception reaches the caller.
                return false;
            }
        }

        /// <summary>
        /// Gives the localized label alone, or, when the role has a non-empty name, the label, " -
        /// " and that name, so a role named X gives the label followed by " - X".
        /// </summary>
        public string GetLessonNoteTitle()
        {
            var lessonNotesTitle = LocalizationHelper.GetLocalizedText("ObservationsTitleLabel");
            if (!string.IsNullOrEmpty(SessionService.SelectedUserRole?.Name))
            {
                return $"{lessonNotesTitle} - {SessionService.SelectedUserRole?.Name}";
            }
            return lessonNotesTitle;
        }

        /// <summary>
        /// Same pattern as the note title, but using the toolbar label.
        /// </summary>
        public string GetLessonNotesListTitleForCurrentRole()
        {
            var toolbarTitleLessonNotes = LocalizationHelper.GetLocalizedText("ToolbarTitleObservations");
            if (!string.IsNullOrEmpty(SessionService.SelectedUserRole?.Name))
            {
                return $"{toolbarTitleLessonNotes} - {SessionService.SelectedUserRole?.Name}";
            }
            return toolbarTitleLessonNotes;
        }
        public async Task<ObservationClearanceInfoModel> GetLessonNoteClearanceInfoAsync()
        {
            var userModel = _sessionService.SelectedUserRole;
            // With no role selected, an empty model is returned and neither the cache nor the
            // server is called.
            if (userModel == null)
            {
                return new ObservationClearanceInfoModel();
            }
            var lessonNotesClearanceInfo = await _lessonNotesService.GetObservationClearanceInfoCacheAsync(userModel).ConfigureAwait(false);
            // A null cache result is replaced by a server fetch through the relogin wrapper.
            if (lessonNotesClearanceInfo == null)
            {
                lessonNotesClearanceInfo = await SessionService.ApiCallTryReloginIfRequiredAsync<ObservationClearanceInfoModel>(
                    () => _lessonNotesService.GetObservationClearanceInfoAsync(userModel)).ConfigureAwait(false);
            }
            var isCacheExpired = await _lessonNotesService.IsObservationClearanceInfoCacheTimeValid(userModel).ConfigureAwait(false);
            // When the cache time check returns true, the value already in hand is returned at
            // once.
            if (isCacheExpired)
            {
                return lessonNotesClearanceInfo;
            }
            try
            {
                // Otherwise a server fetch is started and its task discarded, outside the relogin
                // wrapper; the method does not wait for it and returns the value it already holds.
                _ = _lessonNotesService.GetObservationClearanceInfoAsync(userModel);
            }
            catch
            {
            }

            return lessonNotesClearanceInfo;
        }
    }
}
