/*
 * Supplies the selected role's lesson notes newest first, from the server through the session's
 * relogin wrapper or from the local cache, along with the subset still awaiting clearance and a
 * count of that subset. Each method reads the role from the session service when called, except
 * the count method, which takes the role as an argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Models;

namespace Wilma.Core.ViewModels
{
    public class LessonNotesViewModel : ILessonNotesViewModel
    {
        private readonly ISessionService _sessionService;
        private readonly ILessonNotesService _lessonNotesService;
        public ISessionService SessionService => _sessionService;

        public LessonNotesViewModel(ISessionService sessionService, ILessonNotesService lessonNotesService)
        {
            _sessionService = sessionService;
            _lessonNotesService = lessonNotesService;
        }
        /// <summary>
        /// Returns only the notes from the server list, dropping the rest of the response, sorted
        /// newest first by TimeStamp.
        /// </summary>
        public async Task<List<LessonNote>> GetLessonNotesFromServerAsync()
        {
            var userModel = _sessionService.SelectedUserRole;
            var lessonNoteList = await SessionService.ApiCallTryReloginIfRequiredAsync<LessonNoteList>(
                () => _lessonNotesService.ListOfLessonNotesAsync(userModel)).ConfigureAwait(false);
            return lessonNoteList.Observations.OrderByDescending(note => note.TimeStamp).ToList();
        }
        /// <summary>
        /// Cached counterpart of the server list, read without the relogin wrapper.
        /// </summary>
        public async Task<List<LessonNote>> GetLessonNotesFromCache()
        {
            var userModel = _sessionService.SelectedUserRole;
            var resultCached = await _lessonNotesService.ListFromCache(userModel).ConfigureAwait(false);
            return (resultCached.Observations.OrderByDescending(note => note.TimeStamp)).ToList();
        }
        public async Task<List<LessonNote>> GetClearanceLessonNotesServerAsync()
        {
            var userModel = _sessionService.SelectedUserRole;
            var lessonNotes = await SessionService.ApiCallTryReloginIfRequiredAsync<LessonNoteList>(
                () => _lessonNotesService.ListOfLessonNotesAsync(userModel)).ConfigureAwait(false);
            // Keeps notes that require clearance and whose ClearanceDate still equals
            // DateTime.MinValue, the default for an unset date; a note with any other clearance
            // date is dropped.
            return (lessonNotes.Observations.Where(e => e.RequiresClearance && e.ClearanceDate == DateTime.MinValue)
                .OrderByDescending(x => x.TimeStamp)).ToList();
        }
        public async Task<List<LessonNote>> GetClearanceLessonNotesCache()
        {
            var userModel = _sessionService.SelectedUserRole;
            var lessonNotesCached = await _lessonNotesService.ListFromCache(userModel).ConfigureAwait(false);
            // Same filter and order, applied to the cached notes.
            return (lessonNotesCached.Observations.Where(e => e.RequiresClearance && e.ClearanceDate == DateTime.MinValue)
                .OrderByDescending(x => x.TimeStamp)).ToList();
        }
        /// <summary>
        /// Counts notes pending clearance for the given role; a null role gives 0 with no server
        /// call.
        /// </summary>
        public async Task<int> GetClearanceLessonNotesServerCountAsync(UserModel userModel)
        {
            if (userModel == null)
            {
                return 0;
            }
            var lessonNotes = await SessionService.ApiCallTryReloginIfRequiredAsync<LessonNoteList>(
                () => _lessonNotesService.ListOfLessonNotesAsync(userModel)).ConfigureAwait(false);
            return lessonNotes.Observations.Where(e => e.RequiresClearance && e.ClearanceDate == DateTime.MinValue)
                .OrderByDescending(x => x.TimeStamp).ToList().Count;
        }
    }
}
