/*
 * Returns the selected user role's current, future or past course groups, read either from the
 * group service's cache or through a live call that the session service wraps with its
 * relogin-if-required handling. The three methods follow the same pattern, differing only in which
 * service pair they call, and callers never receive null.
 */
using Wilma.Lib.V2.Constants;
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Models;
using Wilma.Core.ViewModels.Contracts;

namespace Wilma.Core.ViewModels;

/// <inheritdoc/> 
public class GroupViewModel : IGroupViewModel
{
    private readonly IGroupService _groupService;

    /// <inheritdoc/> 
    public ISessionService SessionService { get; }

    /// <inheritdoc/> 
    public GroupViewModel(IGroupService courseGroupService, ISessionService sessionService)
    {
        _groupService = courseGroupService;
        SessionService = sessionService;
    }

    /// <inheritdoc/> 
    public async Task<List<CourseGroupModel>> GetCurrentGroups(bool useCache)
    {
        var user = SessionService.SelectedUserRole;
        // With no role selected, no service call is made and an empty list is returned.
        if (user is null)
        {
            return new();
        }

        // Only the live branch goes through ApiCallTryReloginIfRequiredAsync; the cache read is
        // awaited directly.
        var groups = useCache
            ? await _groupService.GetCurrentGroupsCacheAsync(user).ConfigureAwait(false)
            : await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
                _groupService.GetCurrentGroupsAsync(user)
             ).ConfigureAwait(false);

        // A null result from either branch becomes an empty list, and ToList gives the caller its
        // own new list.
        return groups?.ToList() ?? new();
    }

    /// <inheritdoc/> 
    public async Task<List<CourseGroupModel>> GetFutureGroups(bool useCache)
    {
        var user = SessionService.SelectedUserRole;
        if (user is null)
        {
            return new();
        }

        var groups = useCache
            ? await _groupService.GetFutureGroupsCacheAsync(user).ConfigureAwait(false)
            : await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
                _groupService.GetFutureGroupsAsync(user)
             ).ConfigureAwait(false);

        return groups?.ToList() ?? new();
    }

    /// <inheritdoc/> 
    public async Task<List<CourseGroupModel>> GetPastGroups(bool useCache)
    {
        var user = SessionService.SelectedUserRole;
        if (user is null)
        {
            return new();
        }

        var groups = useCache
            ? await _groupService.GetPastGroupsCacheAsync(user).ConfigureAwait(false)
            : await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
                _groupService.GetPastGroupsAsync(user)
                ).ConfigureAwait(false);

        return groups?.ToList() ?? new();
    }
}
