/*
 * Manages the user's Wilma server accounts (`Servers`) and their roles (`Sessions`), all held by
 * `IUserAccountManager`, along with the current role and server it exposes. A list of the three
 * most recently selected role ids is kept in settings; it feeds initial role selection and the
 * quick-switch list. `ReloginAsync` logs an account in again and rebuilds or patches its roles and
 * photos. API calls go through `ApiCallTryReloginIfRequiredAsync`, which checks connectivity and
 * hands the call to `ApiCallTryReloginOnLoginFailed`, wrapped by `WithLog`. If that call fails or
 * stalls, the service logs in again or migrates the server, then runs the call once more;
 * remaining errors are mapped to the account's `LoginStatus` by `HandleApiCallErrorsAsync`.
 * `SelectedServer` and `SelectedUserRole` read the manager's current server and role, so relogin
 * and migration change what every later call sees.
 */
using Newtonsoft.Json;
using System.Linq;
using Wilma.Core.Helpers;
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Extensions;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Net;
using Wilma.Lib.V2.Services;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Utils.Crashlytics;
using Wilma.Utils.Crashlytics.Crashes;
using Enumerators = Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Core.Services;

public class SessionService : ISessionService
{
    private readonly IAuthenticationProviderFactory _authenticationProviderFactory;
    internal readonly IUserAccountManager _userAccountManager;
    private readonly IUserService _userService;
    internal readonly ISettingsService _settingsService;
    private readonly IWilmaMigrationService _wilmaMigrationService;
    private readonly IAuthTokenHandler _authTokenHandler;
    /// <summary>
    /// Settings key whose value is its own name; it stores a string array of role ids, most
    /// recently selected first.
    /// </summary>
    internal const string SelectedUserRoleIdKey = nameof(SelectedUserRoleIdKey);
    /// <summary>
    /// How long an API call may run before the service checks whether the selected server should be
    /// migrated.
    /// </summary>
    private const int MigrationWaitSeconds = 8;

    /// <summary>
    /// Raised with null event args after a relogin in the generic call wrapper or after a
    /// successful server migration.
    /// </summary>
    public event EventHandler AccountsChanged;

    public SessionService(
        IAuthenticationProviderFactory authenticationProviderFactory,
        IUserAccountManager userAccountManager,
        IUserService userService,
        ISettingsService settingsService,
        IWilmaMigrationService wilmaMigrationService,
        IAuthTokenHandler authTokenHandler
    )
    {
        _authenticationProviderFactory = authenticationProviderFactory;
        _userAccountManager = userAccountManager;
        _userService = userService;
        _settingsService = settingsService;
        _wilmaMigrationService = wilmaMigrationService;
        _authTokenHandler = authTokenHandler;
    }

    /// <summary>
    /// Returns the manager's sequence as is; callers see the manager's collection, not a snapshot.
    /// </summary>
    public IEnumerable<UserModel> GetSessions()
    {
        return _userAccountManager.Sessions;
    }

    public IEnumerable<UserAccountModel> GetServers()
    {
        return _userAccountManager.Servers;
    }

    /// <summary>
    /// The filter is deferred: it runs again against the current sessions every time the result is
    /// enumerated.
    /// </summary>
    public IEnumerable<UserModel> GetSessions(Func<UserModel, bool> predicate)
    {
        return _userAccountManager.Sessions.Where(predicate);
    }

    public IEnumerable<UserAccountModel> GetServers(Func<UserAccountModel, bool> predicate)
    {
        return _userAccountManager.Servers.Where(predicate);
    }

    /// <summary>
    /// Awaits the account manager's Load; the other members read the Sessions and Servers it holds.
    /// </summary>
    public async Task InitializeSessionsAsync()
    {
        await _userAccountManager.Load();
    }

    /// <summary>
    /// True as soon as the manager holds at least one server account, whether or not any role
    /// exists for it.
    /// </summary>
    public bool HasExistingUserAccounts => _userAccountManager.Servers.Any();

    public UserModel SelectedUserRole => _userAccountManager.CurrentRole;

    /// <summary>
    /// Number of slots in the stored recent-role id array.
    /// </summary>
    private const int StoredUsersRoleArrayLength = 3;

    /// <summary>Gets the last selected roles so that user can switch just using a hotkey</summary>
    /// <returns>List of roles that the user wants.</returns>
    public async Task<List<UserModel>> GetLastSelectedRoles()
    {
        var selectedRoles = await GetSelectedUserRoleIds();
        var users = _userAccountManager.Sessions.Where(x => selectedRoles.Contains(x.Id));
        var result = new List<UserModel>(selectedRoles.Length);

        // Walks the stored ids rather than the filtered sessions, so the result keeps
        // most-recent-first order; ids with no matching session, including empty slots, are
        // skipped.
        foreach (var id in selectedRoles)
        {
            var user = users.FirstOrDefault(x => x.Id == id);
            if (user != null)
            {
                result.Add(user);
            }
        }

        return result;
    }

    /// <summary>
    /// Setting a null user clears the current role and leaves the stored recent list untouched.
    /// </summary>
    public async Task SetSelectedUserAsync(UserModel user)
    {
        _userAccountManager.CurrentRole = user;

        if (user != null)
        {
            var selectedUserRoleIds = await GetSelectedUserRoleIds();

            // Index 0 is the most recently selected role, so reselecting it needs no settings
            // write.
            if (selectedUserRoleIds[0] == user.Id)
            {
                // User is already the first in the list => no need to update it
                return;
            }

            var matchingIndex = Array.IndexOf(selectedUserRoleIds, user.Id);
            // Either branch shifts entries right and puts the user in front. With [A, B, C],
            // selecting D copies two items to get [A, A, B] and then [D, A, B], so C drops off the
            // end. Selecting C copies only the two items before it, giving [C, A, B]. Array.Copy
            // handles the overlap as if the source were copied first.
            if (matchingIndex == -1)
            {
                Array.Copy(selectedUserRoleIds, 0, selectedUserRoleIds, 1, selectedUserRoleIds.Length - 1);
                selectedUserRoleIds[0] = user.Id;
            }
            else
            {
                // User was in the list but not in the front
                Array.Copy(selectedUserRoleIds, 0, selectedUserRoleIds, 1, matchingIndex);
                selectedUserRoleIds[0] = user.Id;
            }

            // write the selected user id in setting
            await _settingsService.WriteToSettings(SelectedUserRoleIdKey, selectedUserRoleIds);
        }
    }

    public UserAccountModel SelectedServer => _userAccountManager.CurrentServer;


    public UserModel GetExistingUserRole(int primusId, Enumerators.UserLevel userLevel)
    {
        return _userAccountManager.Sessions.FirstOrDefault(x => x.PrimusID == primusId && x.UserType == userLevel);
    }

    public async Task SetCurrentAccountStatusAsync(Enumerators.LoginStatus loginStatus)
    {
        // Skips persistence when there is no current server or the status is already the requested
        // one, so repeated calls do not rewrite the account.
        if (_userAccountManager.CurrentServer == null) return;
        if (_userAccountManager.CurrentServer.LoginStatus == loginStatus) return;
        var account = _userAccountManager.CurrentServer;
        account.LoginStatus = loginStatus;
        await AddOrUpdateUserAccountAsync(account);
    }

    /// <summary>
    /// Synchronous twin of TrySetInitialRoleAsync that blocks on the settings reads and writes. It
    /// repairs the stored recent list against the existing sessions, persists it if it changed, and
    /// makes the role in slot 0 current.
    /// </summary>
    public bool TrySetInitialRole(out UserModel userModel)
    {
        if (!HasExistingUserAccounts)
        {
            userModel = null;
            return false;
        }

        string[] selectedUserRoleIds = GetSelectedUserRoleIds().GetAwaiter().GetResult();

        var sessionRoleIds = _userAccountManager.Sessions.Select(obj => obj.Id).ToHashSet();
        // Keeps stored ids that still name a session, in their stored order; a null array yields
        // an empty one.
        var existingSelectedIds = selectedUserRoleIds?.Where(id => sessionRoleIds.Contains(id)).ToArray() ?? [];


        // The list is rewritten only when fewer than three stored ids are valid; with three valid
        // ids the settings stay as they are.
        if (existingSelectedIds.Length < StoredUsersRoleArrayLength)
        {
            selectedUserRoleIds ??= new string[StoredUsersRoleArrayLength];
            var newIds = _userAccountManager.Sessions.Select(obj => obj.Id)
                .Except(existingSelectedIds).ToArray();
            int freeSlots = StoredUsersRoleArrayLength - existingSelectedIds.Length;

            // Clears slots whose id no longer has a session, so they count as free below.
            SetItemsToNullWhereNotFound(ref selectedUserRoleIds, existingSelectedIds);

            if (freeSlots > 0)
            {
                int i = 0;
                // Fills empty slots left to right with session ids not yet listed. Stored [A, X,
                // null] with sessions {A, B, C} becomes [A, null, null] and then [A, B, C].
                for (int j = 0; j < selectedUserRoleIds.Length; j++)
                {
                    if (string.IsNullOrEmpty(selectedUserRoleIds[j]) && i < newIds.Length)
                        selectedUserRoleIds[j] = newIds[i++];
                }
            }

            _settingsService.WriteToSettings(SelectedUserRoleIdKey, selectedUserRoleIds).GetAwaiter().GetResult();
        }

        // Only slot 0 chooses the role, compared case-insensitively. If that slot is still empty,
        // for example stored [null, A, B] with sessions {A, B}, no role is found and false is
        // returned.
        userModel = _userAccountManager.Sessions.FirstOrDefault(x =>
            x.Id.Equals(selectedUserRoleIds.FirstOrDefault(), StringComparison.InvariantCultureIgnoreCase));
        _userAccountManager.CurrentRole = userModel;
        return SelectedUserRole != null;
    }

    /// <summary>
    /// Nulls every entry of targetArray that is absent from searchArray; entries already null stay
    /// null, and the array is changed in place.
    /// </summary>
    private void SetItemsToNullWhereNotFound(ref string[] targetArray, string[] searchArray)
    {
        var searchSet = new HashSet<string>(searchArray);
        for (int i = 0; i < targetArray.Length; i++)
        {
            if (targetArray[i] != null && !searchSet.Contains(targetArray[i]))
            {
                targetArray[i] = null;
            }
        }
    }

    /// <summary>
    /// Same repair and selection as TrySetInitialRole, awaited instead of blocking. It returns the
    /// role made current, or null when there are no accounts or slot 0 names no session.
    /// </summary>
    public async Task<UserModel> TrySetInitialRoleAsync()
    {
        if (!HasExistingUserAccounts)
        {
            return null;
        }

        string[] selectedUserRoleIds = await GetSelectedUserRoleIds();

        var sessionRoleIds = _userAccountManager.Sessions.Select(obj => obj.Id).ToHashSet();
        var existingSelectedIds = selectedUserRoleIds?.Where(id => sessionRoleIds.Contains(id)).ToArray() ?? [];

        if (existingSelectedIds.Length < StoredUsersRoleArrayLength)
        {
            selectedUserRoleIds ??= new string[StoredUsersRoleArrayLength];
            var newIds = _userAccountManager.Sessions.Select(obj => obj.Id)
                .Except(existingSelectedIds).ToArray();
            int freeSlots = StoredUsersRoleArrayLength - existingSelectedIds.Length;

            SetItemsToNullWhereNotFound(ref selectedUserRoleIds, existingSelectedIds);

            if (freeSlots > 0)
            {
                int i = 0;
                for (int j = 0; j < selectedUserRoleIds.Length; j++)
                {
                    if (string.IsNullOrEmpty(selectedUserRoleIds[j]) && i < newIds.Length)
                        selectedUserRoleIds[j] = newIds[i++];
                }
            }

            await _settingsService.WriteToSettings(SelectedUserRoleIdKey, selectedUserRoleIds);
        }

        var role = _userAccountManager.Sessions.FirstOrDefault(x =>
            x.Id.Equals(selectedUserRoleIds.FirstOrDefault(), StringComparison.InvariantCultureIgnoreCase));
        _userAccountManager.CurrentRole = role;
        return _userAccountManager.CurrentRole;
    }

    /// <summary>
    /// Reads the recent-role list, converting the older single-string format into slot 0 of a
    /// three-slot array. It returns null only when the JSON read fails and the old-format value is
    /// empty. The converted array is not written back here; it is saved the next time a caller
    /// writes the list.
    /// </summary>
    private async Task<string[]> GetSelectedUserRoleIds()
    {
        // Get the user id who is selected
        string[] selectedUserRoleIds = null;

        try
        {
            selectedUserRoleIds = await _settingsService.ReadFromSettings<string[]>(SelectedUserRoleIdKey);

            // When selectedUserRoleIds was first introduced, no IDs were stored in it.
            // Now, as a precaution, we ensure that selectedUserRoleIds contains an array of
            // three elements, which we then pass to SetItemsToNullWhereNotFound.
            // This prevents NPE (Null Pointer Exception) during earlier initialization and
            // ensures that the ID are available where they are required.
            if (selectedUserRoleIds == null || selectedUserRoleIds.Length == 0)
            {
                selectedUserRoleIds = new string[StoredUsersRoleArrayLength];
            }
        }
        catch (JsonException)
        {
            // if the app was installed with older version we can now read the user id from previous version
            // and write it to the new storage
            var selectedUserRoleId = await _settingsService.ReadFromSettings<string>(SelectedUserRoleIdKey);
            if (!string.IsNullOrEmpty(selectedUserRoleId))
            {
                selectedUserRoleIds = new string[StoredUsersRoleArrayLength];
                selectedUserRoleIds[0] = selectedUserRoleId;
            }
        }

        // Callers index into this array, so its length is whatever was stored unless it was empty
        // or missing.
        return selectedUserRoleIds;
    }

    /// <summary>
    /// Logs the account in with the provider chosen for it and stores the returned account,
    /// including its new login status. Then it either rebuilds its roles from the server or only
    /// patches the form keys of the roles it already has.
    /// </summary>
    public async Task<UserAccountModel> ReloginAsync(UserAccountModel userAccountModel, bool forceFullRefresh = false)
    {
        var loggedInUser = await _authenticationProviderFactory.GetLoginProvider(userAccountModel).Login(userAccountModel);
        await AddOrUpdateUserAccountAsync(loggedInUser);
        
        // A sign-in that is waiting for an MFA code is stored but leaves the account's roles
        // untouched.
        if (loggedInUser.LoginStatus == Enumerators.LoginStatus.LoginFailedMfa)
            return loggedInUser;
        
        // A deferred query over the manager's sessions, re-run on each enumeration and matched
        // case-insensitively on the parent id.
        var oldRoles = GetSessions(x => x.ParentId.Equals(loggedInUser.Id, StringComparison.InvariantCultureIgnoreCase));

        // A full rebuild happens when forced or when no roles exist yet for this account.
        if (forceFullRefresh || oldRoles == null || !oldRoles.Any())
        {
            var roles = await _userService.GetUserModels(loggedInUser).ToArrayAsync();

            // Photos are read from the old roles before RemoveOldRoles runs, because the deferred
            // oldRoles query is enumerated again inside UpdatePhoto.
            await UpdatePhoto(oldRoles, roles);

            // remove single logins (Kirjautumisroolit) & multi logins (Ainaen kirjautuvat rooliryhmät) from local storage and UserAccountModel
            await RemoveOldRoles(loggedInUser);

            // add the newly logged user session session to user accounts
            await AddOrUpdateUserRolesAsync(roles);
            return loggedInUser;
        }

        // With existing roles, only the form key segment is synced, and only when it differs from
        // the account's.
        if (ShouldRefreshRoles(oldRoles, loggedInUser))
        {
            UpdateRoleFormKeys(oldRoles, loggedInUser);
            await AddOrUpdateUserRolesAsync(oldRoles.ToArray());
        }

        return loggedInUser;
    }

    /// <summary>
    /// Returns true when the roles must be resynced: no account, no old roles, or a form key
    /// segment that does not match.
    /// </summary>
    private bool ShouldRefreshRoles(IEnumerable<UserModel> oldRoles, UserAccountModel loggedInUser)
    {
        if (loggedInUser == null)
            return true;
        if (oldRoles == null || !oldRoles.Any())
            return true;
        return !AccountFormKeyPartMatchesRoleFormKeys(loggedInUser, oldRoles);
    }

    /// <summary>
    /// Compares only the first role's third form key segment with the account's,
    /// case-insensitively. A missing segment on either side counts as a mismatch.
    /// </summary>
    private bool AccountFormKeyPartMatchesRoleFormKeys(UserAccountModel account, IEnumerable<UserModel> roles)
    {
        if (account == null || roles == null)
            return false;

        string accountKey = GetFormKeyIndexedPart(account.FormKey);

        if (accountKey == null)
        {
            return false;
        }

        var firstRole = roles.FirstOrDefault();

        if (firstRole == null)
        {
            return false;
        }

        string roleKey = GetFormKeyIndexedPart(firstRole?.FormKey);

        if (roleKey == null || !string.Equals(roleKey, accountKey, StringComparison.InvariantCultureIgnoreCase))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns the third colon-separated part, or null if there is none. For "a:b:c:d" it returns
    /// "c"; "a:b" and empty input give null.
    /// </summary>
    private static string GetFormKeyIndexedPart(string formKey)
    {
        if (string.IsNullOrEmpty(formKey))
            return null;

        string[] parts = formKey.Split(':');
        if (parts.Length <= 2)
            return null;

        return parts[2];
    }

    /// <summary>
    /// Removes every session whose parent id matches the account id, case-insensitively.
    /// </summary>
    private async Task RemoveOldRoles(UserAccountModel loggedInUser)
    {
        await _userAccountManager.Remove(
            GetSessions(x => x.ParentId.Equals(loggedInUser.Id, StringComparison.InvariantCultureIgnoreCase))
            .ToArray());
    }

    /// <summary>
    /// Copies the account's third form key segment into each role's key in place; the caller then
    /// persists the roles. With account "p:q:new", role key "x:y:old:z" becomes "x:y:new:z". Roles
    /// with no key or fewer than three parts are left alone.
    /// </summary>
    private void UpdateRoleFormKeys(IEnumerable<UserModel> roles, UserAccountModel account)
    {
        string gen = GetFormKeyIndexedPart(account.FormKey);

        if (string.IsNullOrEmpty(gen))
            return;

        foreach (UserModel role in roles)
        {
            if (string.IsNullOrEmpty(role.FormKey))
                continue;

            string[] roleParts = role.FormKey.Split(':');
            if (roleParts.Length >= 3)
            {
                roleParts[2] = gen;
                role.FormKey = string.Join(":", roleParts);
            }
        }
    }

    private async Task UpdatePhoto(IEnumerable<UserModel> oldRoles, UserModel[] roles)
    {
        // If user already has a photo we should use it first.
        // Then later on we will try to update it.
        foreach (var role in roles)
        {
            var oldRole = oldRoles.FirstOrDefault(x => x.Id == role.Id);
            var photo = await _userService.GetUserPhotoFromCacheAsync(role);
            // A non-empty cached photo wins; otherwise the photo of the old role with the same id
            // is kept, or null if there was none.
            role.Photo = photo != null && photo.Any() ? photo : oldRole?.Photo;

            // Schedule a background refresh; we don't need to retain the returned task
            if (!await _userService.IsPhotoCacheValid(role).ConfigureAwait(false))
            {
                // Fire-and-forget refresh; LoadUpdatedPhotoAsync writes the result to whichever
                // stored session has this id when it finishes.
                Task.Run(() => LoadUpdatedPhotoAsync(role));
            }
        }
    }

    /// <summary>
    /// Returns the account whose id matches the role's parent id case-insensitively, or null when
    /// none matches.
    /// </summary>
    public UserAccountModel ServerForRole(UserModel user)
    {
        // We don't load actual instance of user account to 'Accounts' list
        var server = _userAccountManager.Servers
            .FirstOrDefault(x => x.Id.Equals(user.ParentId, StringComparison.InvariantCultureIgnoreCase));

        return server;
    }

 
    

    /// <summary>
    /// Entry point for API calls. It checks connectivity and runs the call with relogin and
    /// migration handling. On success it marks the current account Ok; on any failure it updates
    /// the account status for the error and rethrows.
    /// </summary>
    public async Task<TRet> ApiCallTryReloginIfRequiredAsync<TRet>(Func<Task<TRet>> action)
    {
        try
        {
            // NoInternetConnectivityException is not one of the handled types, so it changes no
            // status and is simply rethrown.
            if (!ConnectivityHelper.Instance.IsConnected)
            {
                throw new NoInternetConnectivityException();
            }

            var result = await ApiCallTryReloginOnLoginFailed(action).ConfigureAwait(false);
            await SetCurrentAccountStatusAsync(Enumerators.LoginStatus.Ok);
            return result;
        }
        catch (Exception exception)
        {
            // The handler's result is ignored; the original exception is always rethrown with its
            // stack intact.
            await HandleApiCallErrorsAsync(exception);
            throw;
        }
    }

    public async Task ApiCallTryReloginIfRequiredAsync(Func<Task> action)
    {
        try
        {
            if (!ConnectivityHelper.Instance.IsConnected)
            {
                throw new NoInternetConnectivityException();
            }

            await ApiCallTryReloginOnLoginFailed(action).ConfigureAwait(false);
            await SetCurrentAccountStatusAsync(Enumerators.LoginStatus.Ok);
        }
        catch (Exception exception)
        {
            await HandleApiCallErrorsAsync(exception);
            throw;
        }
    }

    /// <summary>
    /// Maps a failure to the current account's login status and returns true for recognized
    /// exception types. API and server errors are recognized but leave the status unchanged, and
    /// any other type returns false.
    /// </summary>
    private async Task<bool> HandleApiCallErrorsAsync(Exception ex)
    {
        switch (ex)
        {
            // A rejected login or changed password also drops the stored access and refresh
            // tokens, so the next login cannot reuse them.
            case LoginFailedException:
            case PasswordChangedException:
                await RemoveAccessTokenFromSecureStorage();
                await SetCurrentAccountStatusAsync(Enumerators.LoginStatus.LoginFailedPassword);
                break;
            case MfaRequiredException mfaRequired:
                // The code is sent with this sign-in's form key, not the one stored before it.
                if (_userAccountManager.CurrentServer != null)
                    _userAccountManager.CurrentServer.FormKey = mfaRequired.FormKey;
                // The new form key reaches storage through SetCurrentAccountStatusAsync only when
                // the status actually changes; otherwise only the in-memory account carries it.
                await SetCurrentAccountStatusAsync(Enumerators.LoginStatus.LoginFailedMfa);
                break;
            case ApiErrorException:
            case ServerErrorException:
                break;
            case ServerNotRespondingException:
                await SetCurrentAccountStatusAsync(Enumerators.LoginStatus.ServerNotResponding);
                break;
            // A missing session is reported with the same status as an unresponsive server.
            case NoSessionFoundException:
                await SetCurrentAccountStatusAsync(Enumerators.LoginStatus.ServerNotResponding);
                break;
            default:
                return false;
        }

        return true;
    }

    /// <summary>
    /// Removes the tokens of the current server account, which may be null.
    /// </summary>
    private async Task RemoveAccessTokenFromSecureStorage()
    {
        var user = _userAccountManager.CurrentServer;
        await _authTokenHandler.RemoveAccessAndRefreshToken(user);
    }

    /// <summary>
    /// Runs the call alongside an 8-second timer. If the call finishes first, its result or
    /// exception is used as is. If it is still running, the service fetches the migration server
    /// list; it migrates when a candidate applies and otherwise keeps waiting. Login and session
    /// failures lead to a relogin, while unresponsive or invalid responses lead to a migration. In
    /// both cases the call then runs once more, without the timer or WithLog.
    /// </summary>
    private async Task<TRet> ApiCallTryReloginOnLoginFailed<TRet>(Func<Task<TRet>> action)
    {
        bool doMigration = false;
        List<WilmaUrlEntity> wilmaUrls = null;

        try
        {
            // Start a delay task
            var delayTask = Task.Delay(TimeSpan.FromSeconds(MigrationWaitSeconds));

            var actionTask = WithLog(action);

            var completed = await Task.WhenAny(actionTask, delayTask);

            // Checks the action task itself rather than which task WhenAny returned, so an action
            // finishing together with the timer still counts as done.
            if (actionTask.IsCompleted)
            {
                return await actionTask; // Return result if action finished first
            }

            // Check the dict for migration candidates in parallel
            wilmaUrls = await _wilmaMigrationService.FetchWilmaServers();

            // Awaiting actionTask inside the try means its exceptions still reach the relogin and
            // migration catches below.
            if (wilmaUrls.Any())
            {
                // When migration is chosen here, the first call is not awaited again; only the
                // retried call after migration supplies the result.
                if (_wilmaMigrationService.ShouldMigrate(SelectedServer, wilmaUrls))
                {
                    doMigration = true;
                }
                else
                {
                    // Migration candidate not found, await remaining action
                    return await actionTask;
                }
            }
            else
            {
                return await actionTask;
            }
        }
        catch (LoginFailedException)
        {
            // Without a selected server there is nothing to relogin or migrate, so the exception
            // goes to the caller.
            if (ServerNotSelected()) throw;
        }
        catch (NoSessionFoundException)
        {
            if (ServerNotSelected()) throw;
        }
        catch (ServerNotRespondingException)
        {
            if (ServerNotSelected()) throw;
            doMigration = true;
        }
        catch (InvalidResponseException)
        {
            if (ServerNotSelected()) throw;
            doMigration = true;
        }

        // wilmaUrls is still null when the path came through a catch; MigrateSelectedServer
        // fetches the list itself in that case.
        if (doMigration)
        {
            await MigrateSelectedServer(wilmaUrls).ConfigureAwait(false);
        }
        else
        {
            // After a relogin, listeners are told the accounts changed before the call is retried
            // with the new credentials.
            await ReloginAsync(SelectedServer).ConfigureAwait(false);
            AccountsChanged?.Invoke(this, null);
        }

        // run the query again with new set of credentials
        return await action.Invoke().ConfigureAwait(false);
    }

    /// <summary>
    /// Migrates the selected server when the migration service reports a new address. It logs in on
    /// the migrated account and tries to reselect the previously selected role. If nothing was
    /// migrated, it changes nothing.
    /// </summary>
    private async Task MigrateSelectedServer(List<WilmaUrlEntity> wilmaUrls)
    {
        if (wilmaUrls == null || wilmaUrls.Count == 0)
        {
            wilmaUrls = await _wilmaMigrationService.FetchWilmaServers().ConfigureAwait(false);
        }

        // Preserve currently selected role/account (snapshot before migration)
        var selectedRole = _userAccountManager.CurrentRole;
        // Current role and server are captured first, because the validation and the relogin can
        // change what the manager reports.
        var selectedAccount = _userAccountManager.CurrentServer;

        // Validate & migrate account
        var migrated = await _wilmaMigrationService
            .ValidateAndUpdateAccount(SelectedServer, wilmaUrls).ConfigureAwait(false);

        // The migrated account is looked up among Servers by URL, name and username; it may be
        // null if none matches all three.
        if (migrated.Migrated)
        {
            // Select migrated server instance
            var migratedServer = _userAccountManager.Servers
                .FirstOrDefault(x => x.WilmaUrl == migrated.NewAccount.WilmaUrl
                                     && x.Name == migrated.NewAccount.Name
                                     && x.Username == migrated.NewAccount.Username);

            // Relogin using migrated server
            await ReloginAsync(migratedServer).ConfigureAwait(false);

            // Try to find and restore the preserved role/account
            var matchingSession = _userAccountManager.Sessions.FirstOrDefault(x =>
                x.PrimusID == selectedRole.PrimusID
                && x.UserType == selectedRole.UserType
                && x.ParentId == selectedAccount.Id
            );

            // The role is matched on PrimusID, user type and the snapshot account's id. If nothing
            // matches, null is passed, which clears the current role.
            await SetSelectedUserAsync(matchingSession);

            AccountsChanged?.Invoke(this, null);
        }
    }

    /// <summary>
    /// Same timer, migration and relogin flow as the generic overload. Unlike that overload, its
    /// relogin path does not raise AccountsChanged.
    /// </summary>
    private async Task ApiCallTryReloginOnLoginFailed(Func<Task> action)
    {
        bool doMigration = false;
        List<WilmaUrlEntity> wilmaUrls = null;

        try
        {
            // Start a delay task
            var delayTask = Task.Delay(TimeSpan.FromSeconds(MigrationWaitSeconds));

            var actionTask = WithLog(action);

            // Wait until either the action or the delay task completes
            var completed = await Task.WhenAny(actionTask, delayTask).ConfigureAwait(false);

            if (actionTask.IsCompleted)
            {
                await actionTask; // Await remaining action after delay
                return; // Return result if action finished first
            }

            // Check the dict for migration candidates in parallel
            wilmaUrls = await _wilmaMigrationService.FetchWilmaServers().ConfigureAwait(false);

            if (wilmaUrls.Any())
            {
                if (_wilmaMigrationService.ShouldMigrate(SelectedServer, wilmaUrls))
                {
                    doMigration = true;
                }
                else
                {
                    // Migration candidate not found, await remaining action
                    await actionTask; // This awaits the remaining work of action task
                    return; // Stop here — don't continue to Migrate or Relogin
                }
            }
            else
            {
                await actionTask; // Await remaining action after delay
                return;
            }
        }
        catch (LoginFailedException)
        {
            if (ServerNotSelected()) throw;
        }
        catch (NoSessionFoundException)
        {
            if (ServerNotSelected()) throw;
        }
        catch (ServerNotRespondingException)
        {
            if (ServerNotSelected()) throw;
            doMigration = true;
        }
        catch (InvalidResponseException)
        {
            if (ServerNotSelected()) throw;
            doMigration = true;
        }

        if (doMigration)
        {
            await MigrateSelectedServer(wilmaUrls).ConfigureAwait(false);
        }
        else
        {
            await ReloginAsync(SelectedServer).ConfigureAwait(false);
        }

        await action.Invoke().ConfigureAwait(false);
    }
    
    /// <summary>
    /// The relogin and migration paths need a current server; this is checked before using either.
    /// </summary>
    private bool ServerNotSelected()
    {
        return SelectedServer == null;
    }

    /// <summary>
    /// Runs the action and rethrows every exception. Login, password, MFA, unresponsive-server and
    /// missing-session failures pass through unlogged. API errors go to the analytics helper, and
    /// invalid responses or any other exception go to crash tracking.
    /// </summary>
    private async Task<TRet> WithLog<TRet>(Func<Task<TRet>> action)
    {
        try
        {
            return await action.Invoke().ConfigureAwait(false);
        }
        catch (LoginFailedException)
        {
            throw;
        }
        catch (PasswordChangedException)
        {
            throw;
        }
        catch (MfaRequiredException)
        {
            throw;
        }
        catch (ServerNotRespondingException)
        {
            throw;
        }
        catch (NoSessionFoundException)
        {
            throw;
        }
        catch (ApiErrorException e)
        {
            AnalyticsHelper.LogWilmaError(e, SelectedServer, SelectedUserRole);
            throw;
        }
        catch (InvalidResponseException e)
        {
            // Tags the report with the server URL and role type, with "none" when no server or
            // role is selected.
            Crashes.TrackError(e,
                new Dictionary<string, string>()
                {
                    { "WilmaUrl", SelectedServer?.WilmaUrl ?? "none" },
                    { "UserType", SelectedUserRole?.UserType.ToString() ?? "none" }
                }
            );
            throw;
        }
        catch (Exception e)
        {
            Crashes.TrackError(e,
                new Dictionary<string, string>()
                {
                    { "WilmaUrl", SelectedServer?.WilmaUrl ?? "none" },
                    { "UserType", SelectedUserRole?.UserType.ToString() ?? "none" }
                }
            );
            throw;
        }
    }

    /// <summary>
    /// Same logging rules as the generic WithLog, for actions without a result.
    /// </summary>
    private async Task WithLog(Func<Task> action)
    {
        try
        {
            await action.Invoke().ConfigureAwait(false);
        }
        catch (LoginFailedException)
        {
            throw;
        }
        catch (PasswordChangedException)
        {
            throw;
        }
        catch (MfaRequiredException)
        {
            throw;
        }
        catch (ServerNotRespondingException)
        {
            throw;
        }
        catch (NoSessionFoundException)
        {
            throw;
        }
        catch (ApiErrorException e)
        {
            AnalyticsHelper.LogWilmaError(e, SelectedServer, SelectedUserRole);
            throw;
        }
        catch (InvalidResponseException e)
        {
            Crashes.TrackError(e,
                new Dictionary<string, string>()
                {
                    { "WilmaUrl", SelectedServer?.WilmaUrl ?? "none" },
                    { "UserType", SelectedUserRole?.UserType.ToString() ?? "none" }
                }
            );
            throw;
        }
        catch (Exception e)
        {
            Crashes.TrackError(e,
                new Dictionary<string, string>()
                {
                    { "WilmaUrl", SelectedServer?.WilmaUrl ?? "none" },
                    { "UserType", SelectedUserRole?.UserType.ToString() ?? "none" }
                }
            );
            throw;
        }
    }

    /// <summary>
    /// A null account is ignored; otherwise it is passed to the manager as a one-item batch.
    /// </summary>
    public async Task AddOrUpdateUserAccountAsync(UserAccountModel userAccount)
    {
        if (userAccount == null) return;
        await _userAccountManager.AddOrUpdate(new[] { userAccount });
    }

    public async Task AddOrUpdateUserRolesAsync(UserModel[] userModels)
    {
        if (userModels == null) return;
        await _userAccountManager.AddOrUpdate(userModels);
    }

    public async Task RemoveUserAccountAsync(UserAccountModel userAccount)
    {
        if (userAccount == null) return;
        await _userAccountManager.Remove(new[] { userAccount }).ConfigureAwait(false);
    }

    /// <summary>
    /// Removes by id through the manager.
    /// </summary>
    public async Task RemoveUserAccountAsync(string Id)
    {
        await _userAccountManager.Remove(Id).ConfigureAwait(false);
    }

    /// <summary>
    /// Fetches a fresh photo and assigns it only if it is non-empty, so an empty fetch keeps the
    /// cached or old photo.
    /// </summary>
    private async Task LoadUpdatedPhotoAsync(UserModel role)
    {
        var photo = await _userService.GetUserPhotoAsync(role);
        // Looks the role up again by exact id, because the stored session may be a different
        // instance from the one passed in.
        var newRole = _userAccountManager.Sessions.FirstOrDefault(x => x.Id.Equals(role.Id));
        if (newRole != null && photo != null && photo.Any())
        {
            newRole.Photo = photo;
        }
    }
}
