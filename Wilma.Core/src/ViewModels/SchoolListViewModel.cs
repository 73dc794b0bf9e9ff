/*
 * Serves school profile lists and class student rosters for the selected user role, each as a
 * cached read or as a server call through the session's re-login wrapper. The user is read from
 * SessionService at every call, and roster results are flattened across all returned class
 * details. It also reports whether the role may add lesson notes.
 */
using Wilma.Core.Helpers;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.ViewModels
{
    public class SchoolListViewModel(ISessionService sessionService, IProfileService profileService) : ISchoolListViewModel
    {
        private readonly IProfileService _profileService = profileService;
        public ISessionService SessionService { get; } = sessionService;

        /// <summary>
        /// Returns the cached profile list copied into a new list, or an empty list when the cache
        /// yields null.
        /// </summary>
        public async Task<List<WilmaSchoolModel>> FetchWilmaSchoolsFromCacheAsync()
        {
            
            var currentUser = SessionService.SelectedUserRole;
            return await _profileService.GetProfilesListCache(currentUser) is var profilesListCache && profilesListCache != null
                ? profilesListCache.ToList() : [];
        }

        /// <summary>
        /// Flattens the students of every cached class detail and removes duplicates with Distinct,
        /// which uses the student model's equality; a null or empty cache gives an empty list.
        /// </summary>
        public async Task<List<WilmaStudentModel>> FetchClassStudentsFromCacheAsync(int classId)
        {
            
            var currentUser = SessionService.SelectedUserRole;
            var profilesClassDetailsCache = await _profileService.GetProfilesClassDetailsCache(currentUser, classId);
            return profilesClassDetailsCache != null
                ? profilesClassDetailsCache.Any()
                    ? profilesClassDetailsCache
                        .SelectMany(b => b.Students)
                        .Distinct()
                        .ToList()
                    : []
                : [];
        }

        /// <summary>
        /// Server variant; the result is copied into a new list.
        /// </summary>
        public async Task<List<WilmaSchoolModel>> FetchWilmaSchoolsAsync()
        {
            
            var currentUser = SessionService.SelectedUserRole;
            var wilmaSchools =
                await SessionService.ApiCallTryReloginIfRequiredAsync(() => _profileService.GetProfilesListAsync(currentUser));
            return wilmaSchools.ToList();
        }

        /// <summary>
        /// Unlike the cached variant, this returns null when the server call yields null, not an
        /// empty list.
        /// </summary>
        public async Task<List<WilmaStudentModel>?> FetchClassStudentsAsync(int classId)
        {
            
            var currentUser = SessionService.SelectedUserRole;
            var classDetails = await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
                _profileService.GetProfilesClassDetailsAsync(currentUser, classId));

            return classDetails?
                .SelectMany(b => b.Students)
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Delegates to the feature-visibility helper for the lesson-note feature and the current
        /// role.
        /// </summary>
        public bool CanAddLessonNote()
        {
            return FeatureVisibilityHelper.IsFeatureVisible(SessionService.SelectedUserRole, Enumerators.Features.LessonNote);
        }
    }
}
