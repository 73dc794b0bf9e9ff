namespace Wilma.Core.Services.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Wilma.Lib.V2.Constants;
    using static Wilma.Lib.V2.Constants.Enumerators;
    using Wilma.Lib.V2.Models;

    /// <summary>
    /// Provides application session handling.
    /// Handles logins, saving sessions in database and application settings.
    /// </summary>
    public interface ISessionService
    {
        /// <summary>
        /// Raised on account change, i.e. change of role or addition of account.
        /// </summary>
        public event EventHandler AccountsChanged;

        /// <summary>
        /// Gets or sets is there any accounts saved.
        /// </summary>
        public bool HasExistingUserAccounts { get; }

        /// <summary>
        /// Gets currently selected user role.
        /// </summary>
        public UserModel SelectedUserRole { get; }

        /// <summary>
        /// Gets currently selected account.
        /// </summary>
        public UserAccountModel SelectedServer { get; }

        /// <summary>
        /// Performs an API call, and tries to relogin the user if required.
        /// </summary>
        /// <param name="call">An API call which may need relogin.</param>
        /// <returns>Task and whether the call succeeded.</returns>
        public Task ApiCallTryReloginIfRequiredAsync(Func<Task> call);

        /// <summary>
        /// Performs an API call, and tries to relogin the user if required.
        /// </summary>
        /// <typeparam name="TRet">The return type of the API call.</typeparam>
        /// <param name="call">An API call which may need relogin.</param>
        /// <returns>Task and whether the call succeeded.</returns>
        public Task<TRet> ApiCallTryReloginIfRequiredAsync<TRet>(Func<Task<TRet>> call);

        /// <summary>
        /// Get existing user by PrimusId.
        /// </summary>
        /// <param name="primusId">The id which identifies the user.</param>
        /// <param name="userLevel">The role of the user.</param>
        /// <returns><see cref="UserModel"/> which has matching PrimusId.</returns>
        public UserModel GetExistingUserRole(int primusId, UserLevel userLevel);

        /// <summary>
        /// Get server accounts which match predicate.
        /// </summary>
        /// <param name="predicate">Match condition.</param>
        /// <returns>Enumerable of matching server accounts.</returns>
        public IEnumerable<UserAccountModel> GetServers(Func<UserAccountModel, bool> predicate);

        /// <summary>
        /// Get user roles which match predicate.
        /// </summary>
        /// <param name="predicate">Match condition.</param>
        /// <returns>Enumerable of matching roles.</returns>
        public IEnumerable<UserModel> GetSessions(Func<UserModel, bool> predicate);

        /// <summary>
        /// Get all server accounts.
        /// </summary>
        /// <returns>Enumerable of matching roles.</returns>
        public IEnumerable<UserAccountModel> GetServers();

        /// <summary>
        /// Get all user roles.
        /// </summary>
        /// <returns>Enumerable of matching roles.</returns>
        public IEnumerable<UserModel> GetSessions();

        /// <summary>
        /// Initialize sessions, must be called before doing anything else.
        /// </summary>
        /// <returns>Task.</returns>
        public Task InitializeSessionsAsync();

        /// <summary>
        /// Login user to the given <see cref="UserAccountModel"/>.
        /// </summary>
        /// <param name="userAccountModel">Account to do the login on.</param>
        /// <param name="forceFullRefresh">Determines whether we refresh the whole dataset or partial dataset. Default is partial.</param>
        /// <returns>The logged in user account.</returns>
        public Task<UserAccountModel> ReloginAsync(UserAccountModel userAccountModel, bool forceFullRefresh = false);

        /// <summary>
        /// Get the Server for user's <paramref name="user"/>.
        /// </summary>
        /// <param name="user">Role which is queried.</param>
        /// <returns>server with given <paramref name="user"/> or <see langword="null"/> if not found.</returns>
        public UserAccountModel ServerForRole(UserModel user);

        /// <summary>
        /// Set status <see cref="LoginStatus"/> for current account.
        /// </summary>
        /// <param name="loginStatus">Status to set.</param>
        /// <returns><see langword="Task"/></returns>
        public Task SetCurrentAccountStatusAsync(LoginStatus loginStatus);

        /// <summary>
        /// Switch user to a different role.
        /// </summary>
        /// <param name="user">UserModel to be selected.</param>
        /// <returns>Task.</returns>
        public Task SetSelectedUserAsync(UserModel user);

        /// <summary>
        /// Try to set <paramref name="userModel"/>, returns bool indicating success.
        /// </summary>
        /// <param name="userModel">set after roll.</param>
        /// <returns>true if set.</returns>
        public bool TrySetInitialRole(out UserModel userModel);

        /// <summary>
        /// Try to set <see cref="SelectedUserRole"/> after relogin, returns last selected status or null.
        /// </summary>
        /// <returns>UserModel if returned.</returns>
        public Task<UserModel> TrySetInitialRoleAsync();

        /// <summary>
        /// Add or update user account. (Also sets new account as selected.)
        /// </summary>
        /// <param name="loggedInUserAccount">account to add or update.</param>
        /// <returns>Task.</returns>
        public Task AddOrUpdateUserAccountAsync(UserAccountModel loggedInUserAccount);

        /// <summary>
        /// Add or update user roles to relevant user account. Also sets the first user as the new selected user.
        /// </summary>
        /// <param name="userModels">users to add or update.</param>
        /// <returns>Task.</returns>
        public Task AddOrUpdateUserRolesAsync(UserModel[] userModels);

        /// <summary>
        /// Remove user account.
        /// </summary>
        /// <param name="userAccount">account to remove.</param>
        /// <returns>Task.</returns>
        public Task RemoveUserAccountAsync(UserAccountModel userAccount);

        /// <summary>
        /// Remove user account by Id.
        /// </summary>
        /// <param name="Id">Account Id to remove.</param>
        /// <returns>Task.</returns>
        public Task RemoveUserAccountAsync(string Id);

        /// <summary>
        /// Return last selected roles.
        /// </summary>
        /// <returns>Task with list of users.</returns>
        public Task<List<UserModel>> GetLastSelectedRoles();
    }
}
