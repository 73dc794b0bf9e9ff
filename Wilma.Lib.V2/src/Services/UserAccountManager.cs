/*
 * Keeps two in-memory maps, server accounts and the user roles that belong to them, and mirrors
 * each map to its own secure-storage key after every change. A role links to its account through
 * ParentId, which holds the account's Id. Load must run first: it migrates older stored
 * credentials once, then replaces both maps with what storage holds. Removing an account also
 * removes its access and refresh tokens and every role whose ParentId matches it. The current role
 * is held only as an id and resolved against the role map on each read.
 */
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Security.Cryptography;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Net;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Lib.V2.Utils;
using Wilma.Utils.Crashlytics;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Lib.V2.Services
{
    public class UserAccountManager : IUserAccountManager
    {
        private readonly ISettingsService _settingsServiceV2;
        private readonly IAuthTokenHandler _authTokenHandler;
        internal const string LEGACY_STORAGE_KEY = "CREDENTIALS_KEY";
        /// <summary>
        /// Empty string means no role is selected; the getter then finds no entry and yields null.
        /// </summary>
        private string currentRoleId = string.Empty;
        /// <summary>
        /// Accounts keyed by their Id; role ParentId values refer to these keys.
        /// </summary>
        private ConcurrentDictionary<string, UserAccountModel> _userAccounts =
            new ConcurrentDictionary<string, UserAccountModel>();

        
        /// <summary>
        /// Roles keyed by their own Id, across all accounts.
        /// </summary>
        private ConcurrentDictionary<string, UserModel> _users
            = new ConcurrentDictionary<string, UserModel>();
        
        public UserAccountManager(ISettingsService settingsServiceV2, IAuthTokenHandler authTokenHandler)
        {
            _settingsServiceV2 = settingsServiceV2;
            _authTokenHandler = authTokenHandler;
        }

        public UserModel? CurrentRole
        {
            get { return GetUserOrDefaultWithKey(); }
            // Only the id is kept, so the getter follows later replacements of the role with the
            // same Id, and returns null once it is removed.
            set { currentRoleId = value == null ? string.Empty : value.Id; }
        }

        /// <summary>
        /// Any exception during the lookup is also turned into null, so reading CurrentRole does
        /// not throw.
        /// </summary>
        private UserModel? GetUserOrDefaultWithKey()
        {
            try
            {
                if (_users.TryGetValue(currentRoleId, out UserModel userModel))
                {
                    return userModel;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Derived from the selected role's ParentId; null when no role is selected or its account
        /// is not in the map.
        /// </summary>
        public UserAccountModel? CurrentServer
        {
            get
            {
                if (CurrentRole != null && _userAccounts.TryGetValue(CurrentRole.ParentId, out UserAccountModel accountModel))
                {
                    return accountModel;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// A snapshot list, so later changes to the map do not show up in it.
        /// </summary>
        public ReadOnlyCollection<UserAccountModel> Servers =>
             _userAccounts.Values.ToList().AsReadOnly();

        /// <summary>
        /// Leaves out roles whose UserType is Username and sorts the rest by Name.
        /// </summary>
        public ReadOnlyCollection<UserModel> Sessions =>
            _users.Values.Where(x => x.UserType != UserLevel.Username).OrderBy(x => x.Name ).ToList().AsReadOnly();

        /// <summary>
        /// Validation runs per model while adding. If a later model lacks Username or WilmaUrl, the
        /// earlier ones stay in memory, the exception propagates and the save is skipped. A model
        /// with an existing Id replaces the stored one.
        /// </summary>
        public async Task AddOrUpdate(params UserAccountModel[] userAccountModels)
        {
            foreach (var model in userAccountModels)
            {
                if (String.IsNullOrEmpty(model.Username) || String.IsNullOrEmpty(model.WilmaUrl))
                {
                    throw new InvalidObjectException();
                }
                else
                {

                    _userAccounts.AddOrUpdate(model.Id, model, (key, oldValue) => model);

                }
            }
            await SaveUserAccountModels();
        }

        /// <summary>
        /// Each role needs a ParentId and a non-zero PrimusID. It has the same partial-add
        /// behaviour on an invalid model as the account overload.
        /// </summary>
        public async Task AddOrUpdate(params UserModel[] userModels)
        {
            foreach (var model in userModels)
            {
                if (String.IsNullOrEmpty(model.ParentId) || model.PrimusID == 0)
                {
                    throw new InvalidObjectException();
                }
                else
                {
                    _users.AddOrUpdate(model.Id, model, (key, oldValue) => model);
                }
            }
            await SaveUserModels();
        }

        internal static string _userAccountStorageKey = "UserAccountStorageKey";
        internal static string _userModelStorageKey = "UserModelStorageKey";

        /// <summary>
        /// Migration has to run before the reads so that accounts converted from the legacy key are
        /// included. Awaits use ConfigureAwait(false), so the rest runs off the caller's context.
        /// </summary>
        public async Task Load()
        {
            await TryToMigrateIfNecessary()
                .ConfigureAwait(false);
            var userAccounts = await ReadUserAccountsFromSecureStorageAsync()
                .ConfigureAwait(false);
            var users = await ReadUserModelsFromSecureStorageAsync()
                .ConfigureAwait(false);

            _userAccounts.Clear();
            foreach (var userAccount in userAccounts)
            {
                // Stored login state is not trusted after a restart; every account starts as
                // Other.
                userAccount.LoginStatus = LoginStatus.Other;
                // If storage holds two entries with the same Id, the first one is kept.
                _userAccounts.TryAdd(userAccount.Id, userAccount);
            }

            _users.Clear();
            foreach (var userModel in users)
            {
                _users.TryAdd(userModel.Id, userModel);
            }
        }

        private async Task<IEnumerable<UserModel>> ReadUserModelsFromSecureStorageAsync()
        {
            // Nothing stored gives an empty sequence, so Load then leaves the map empty.
            var users = await _settingsServiceV2.ReadFromSecureStorage<List<UserModel>>(_userModelStorageKey);
            return users ?? Enumerable.Empty<UserModel>();
        }
        private async Task<IEnumerable<UserAccountModel>> ReadUserAccountsFromSecureStorageAsync()
        {
            var accounts = await _settingsServiceV2.ReadFromSecureStorage<List<UserAccountModel>>(_userAccountStorageKey);
            return accounts ?? Enumerable.Empty<UserAccountModel>();
        }

        /// <summary>
        /// Ids not present in the map are skipped. Tokens are removed only for accounts that were
        /// actually removed.
        /// </summary>
        public async Task Remove(params UserAccountModel[] userAccountModels)
        {
            if (!userAccountModels.Any()) { return; }

            List<string> parentIdTobeRemoved = new List<string>();
            foreach (var accountModel in userAccountModels)
            {
                if (_userAccounts.TryRemove(accountModel.Id, out UserAccountModel userAccount))
                {
                   await _authTokenHandler.RemoveAccessAndRefreshToken(userAccount);
                    parentIdTobeRemoved.Add(userAccount.Id);
                }
            }

            if (parentIdTobeRemoved.Any())
            {
                // The nested call removes and saves the dependent roles before the account list is
                // saved.
                await Remove(_users.Where(x => parentIdTobeRemoved.Distinct().Contains(x.Value.ParentId)).Select(x => x.Value).ToArray());
            }

            await SaveUserAccountModels();
        }

        /// <summary>
        /// Same cascade as the array overload, but looked up by the account Id alone.
        /// </summary>
        public async Task Remove(string userAccountId)
        {
            List<string> parentIdTobeRemoved = new List<string>();

            if(_userAccounts.TryRemove(userAccountId, out UserAccountModel userAccount))
            {
                await _authTokenHandler.RemoveAccessAndRefreshToken(userAccount);
                parentIdTobeRemoved.Add(userAccountId);
            }

            if (parentIdTobeRemoved.Any())
            {
                await Remove(_users.Where(x => parentIdTobeRemoved.Distinct().Contains(x.Value.ParentId)).Select(x => x.Value).ToArray());
            }

            await SaveUserAccountModels();
        }

        public async Task Remove(params UserModel[] userModels)
        {
            if (!userModels.Any()) { return; }

            foreach (var userModel in userModels)
            {
                // A role that is already absent is ignored.
                _users.TryRemove(userModel.Id, out UserModel model);
            }

            await SaveUserModels();
        }

        private async Task SaveUserAccountModels()
        {
            if (_userAccounts == null)
            {
                return;
            }
            await _settingsServiceV2.WriteToSecureStorage(_userAccountStorageKey, _userAccounts.Values.ToList());
        }
        private async Task SaveUserModels()
        {
            if (_users == null)
            {
                return;
            }
            await _settingsServiceV2.WriteToSecureStorage(_userModelStorageKey, _users.Values.ToList());
        }

        internal const string MIGRATED_VERSION_KEY = "MIGRATED_VERSION_KEY";
        /// <summary>
        /// Runs at most once per installation. Once version 1 is written, later calls return at the
        /// first check. Any failure is reported and swallowed, so the version is not written and
        /// the next Load tries again.
        /// </summary>
        internal async Task TryToMigrateIfNecessary()
        {
            try
            {
                var matchingVersion = await _settingsServiceV2.ReadFromSecureStorage<int>(MIGRATED_VERSION_KEY);
                if (matchingVersion >= 1)
                {
                    return; //already done, will skip.
                }

                // The legacy data sits under its own key and is left in place; only converted
                // accounts are written under the new key.
                var rawData = await _settingsServiceV2.ReadFromSecureStorage<SerializedSettings>(LEGACY_STORAGE_KEY);
                if (rawData == null)
                {
                    //nothing can be migrated, no account data present
                    return;
                }

                var userAccountModels = LoadFromLegacyStorageKey(rawData);
                await _settingsServiceV2.WriteToSecureStorage(_userAccountStorageKey, userAccountModels);

                //lock migration done
                await _settingsServiceV2.WriteToSecureStorage(MIGRATED_VERSION_KEY, 1);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Copies the URL, username, password, OIDC values, MFA cookie and MFA flag of each legacy
        /// entry into an account model with LoginStatus Other. An empty Settings list gives an
        /// empty result.
        /// </summary>
        internal List<UserAccountModel> LoadFromLegacyStorageKey(SerializedSettings legacyUserAccounts)
        {
            var userAccountModels = new List<UserAccountModel>();
            foreach (var userAccountSetting in legacyUserAccounts.Settings)
            {
                var userAccountModel = new UserAccountModel
                {
                    WilmaUrl = userAccountSetting.Url,
                    Username = userAccountSetting.Username,
                    Password = userAccountSetting.Password,
                    OidcRefreshToken = userAccountSetting.OidcRefreshToken,
                    OidcConfiguration = userAccountSetting.OidcConfiguration,
                    OidcClientID = userAccountSetting.OidcClientID,
                    MfaCookie = userAccountSetting.MfaCookie,
                    MultiFactorAuthentication = userAccountSetting.MultiFactorAuthentication,
                    LoginStatus = LoginStatus.Other
                };
                userAccountModels.Add(userAccountModel);
            }
            return userAccountModels;
        }
    }

    /// <summary>
    /// The shape the legacy key is deserialized into.
    /// </summary>
    public class SerializedSettings
    {
        public List<SerializedUserAccountSetting> Settings { get; set; } = new List<SerializedUserAccountSetting>();
    }

    /// <summary>
    /// One stored account in the legacy format, with its roles nested under UserModels.
    /// </summary>
    public class SerializedUserAccountSetting
    {
        public string Url { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string PinCode { get; set; }
        public int PinCodeAttempts { get; set; }
        public string OidcRefreshToken { get; set; }
        public string OidcConfiguration { get; set; }
        public string OidcClientID { get; set; }
        public string MfaCookie { get; set; }
        public bool MultiFactorAuthentication { get; set; }
        public List<SerializedUserModel> UserModels { get; set; } = new();
    }

    /// <summary>
    /// A role as written in the legacy format.
    /// </summary>
    public class SerializedUserModel : DataSources.Json.BaseJsonEnvelope
    {
        public string? LegacyUniqueID { get; set; }
        public string? Name { get; set; }
        public int Type { get; set; }
        public int PrimusID { get; set; }
        public string? Slug { get; set; }
        public string? School { get; set; }
        public bool EarlyEduUser { get; set; }
        public string Photo { get; set; }
    }
}
