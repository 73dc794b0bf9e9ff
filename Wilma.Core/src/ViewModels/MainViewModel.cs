/*
 * Re-signs in stored Wilma accounts whose LoginStatus is OfflineNotAvailable and answers simple
 * questions about accounts, sessions and the push token for the main screen. SetUpUserAccounts
 * walks the offline accounts and calls LoginWithMigration, which races a login against a time
 * limit and, when it runs late, asks the migration service whether the account has moved to
 * another server. LoginFunction sorts sign-in failures into LoginStatus values written straight
 * onto the shared account objects. When a login reports no response or an invalid response,
 * SetUpUserAccounts fetches the server list and tries the migrated account once more.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Utils.Crashlytics.Crashes;
using Wilma.Lib.V2.Exceptions;

namespace Wilma.Core.ViewModels
{
    public class MainViewModel : IMainViewModel
    {
        public ISessionService SessionService { get; }

        private readonly IPushNotificationService _pushNotificationService;
        private readonly IMfaService _mfaService;
        private readonly IWilmaMigrationService _wilmaMigrationService;
        private readonly IUserService _userService;

        /// <summary>
        /// Only sessionService is checked for null; the other services are stored exactly as passed
        /// in.
        /// </summary>
        public MainViewModel(ISessionService sessionService, IPushNotificationService pushNotificationService, IMfaService mfaService, IWilmaMigrationService wilmaMigrationService, IUserService userService)
        {
            if (sessionService == null)
            {
                throw new ArgumentNullException(nameof(sessionService));
            }

            _pushNotificationService = pushNotificationService;
            SessionService = sessionService;
            _mfaService = mfaService;
            _wilmaMigrationService = wilmaMigrationService;
            _userService = userService;
        }

        /// <summary>
        /// An empty server list gives false.
        /// </summary>
        public bool HasSignedInUserAccount() =>
            SessionService.GetServers().Any(x => x.LoginStatus == LoginStatus.LoggedIn);

        public async Task InitializeSessionsAsync()
        {
            await SessionService.InitializeSessionsAsync();
        }

        /// <summary>
        /// Each account's failure is caught inside the loop, so one bad account never stops the
        /// rest from being tried.
        /// </summary>
        public async Task SetUpUserAccounts()
        {
            var offlineAccounts = SessionService.GetServers().Where(x => x.LoginStatus == LoginStatus.OfflineNotAvailable);
            // The server list is shared across loop iterations and fetched only while it is empty.
            // For example, if three accounts all report no response and the first fetch returns
            // servers, FetchWilmaServers runs once; if it returns an empty list, the next account
            // fetches again.
            List<WilmaUrlEntity> wilmaUrls = new List<WilmaUrlEntity>();
            foreach (var offlineAccount in offlineAccounts)
            {
                try
                {
                    // LoginWithMigration passes shouldThrow: true, so no-response and
                    // invalid-response failures come back here after LoginFunction has already
                    // marked the account offline.
                    await LoginWithMigration(offlineAccount);
                }
                catch (ServerNotRespondingException)
                {
                    // The retry passes shouldThrow: false, so a second no-response or
                    // invalid-response failure only leaves the account offline instead of
                    // throwing. An account that is not migrated is set back to
                    // OfflineNotAvailable.
                    async Task FetchWilmaUrls()
                    {
                        if (!wilmaUrls.Any())
                        {
                            wilmaUrls = await _wilmaMigrationService.FetchWilmaServers();
                        }

                        {
                            if ((await _wilmaMigrationService.ValidateAndUpdateAccount(offlineAccount, wilmaUrls)).Migrated == true)
                            {
                                await LoginFunction(offlineAccount, false);
                            }
                            else
                            {
                                offlineAccount.LoginStatus = LoginStatus.OfflineNotAvailable;
                            }
                        }
                    }

                    try
                    {
                        await FetchWilmaUrls();
                    }
                    catch (Exception recoveryError)
                    {
                        // Any failure while fetching, validating or retrying marks the account
                        // offline and is reported to Crashes, and the loop moves on to the next
                        // account.
                        offlineAccount.LoginStatus = LoginStatus.OfflineNotAvailable;
                        Crashes.TrackError(recoveryError);
                    }
                }
                catch (InvalidResponseException)
                {
                    // Same recovery as the no-response case, applied to invalid responses.
                    async Task FetchWilmaUrls()
                    {
                        if (!wilmaUrls.Any())
                        {
                            wilmaUrls = await _wilmaMigrationService.FetchWilmaServers();
                        }

                        {
                            if ((await _wilmaMigrationService.ValidateAndUpdateAccount(offlineAccount, wilmaUrls)).Migrated == true)
                            {
                                await LoginFunction(offlineAccount, false);
                            }
                            else
                            {
                                offlineAccount.LoginStatus = LoginStatus.OfflineNotAvailable;
                            }
                        }
                    }

                    try
                    {
                        await FetchWilmaUrls();
                    }
                    catch (Exception recoveryError)
                    {
                        offlineAccount.LoginStatus = LoginStatus.OfflineNotAvailable;
                        Crashes.TrackError(recoveryError);
                    }
                }
                catch (Exception e)
                {
                    // Any other error, including unknown errors that LoginFunction rethrows, marks
                    // the account offline and is reported.
                    offlineAccount.LoginStatus = LoginStatus.OfflineNotAvailable;
                    Crashes.TrackError(e);
                }
            }
            
        }

        /// <summary>
        /// If the original login finishes within the limit, its result stands. Otherwise a migrated
        /// account gets a fresh login, and an account that is not migrated waits for the original
        /// one. When the server list is empty, the method returns without waiting for the original
        /// login.
        /// </summary>
        private async Task LoginWithMigration(UserAccountModel userAccountModel)
        {
            // The 5-second limit does not stop the login; if it runs late it keeps going, and once
            // the account is migrated its token is cancelled so that it leaves LoginStatus to the
            // new login.
            var timeoutTask = Task.Delay(TimeSpan.FromSeconds(5));
            var originalLogin = new CancellationTokenSource();

            // The token lets the filtered catch in LoginFunction silence this login's late failure
            // once a newer login has replaced it.
            Task loginTask = LoginFunction(userAccountModel, shouldThrow: true, originalLogin.Token);

            await Task.WhenAny(loginTask, timeoutTask);

            // IsCompleted is also true for a faulted task, so awaiting it rethrows the failure to
            // SetUpUserAccounts. For example, a no-response error raised after two seconds
            // surfaces here.
            if (loginTask.IsCompleted)
            {
                await loginTask;
                return;
            }
            
            // A failure from the fetch or the validation propagates to the catches in
            // SetUpUserAccounts.
            var wilmaUrls = await _wilmaMigrationService.FetchWilmaServers();

            if (wilmaUrls.Any())
            {
                var migrationResult = await _wilmaMigrationService.ValidateAndUpdateAccount(userAccountModel, wilmaUrls);

                if (migrationResult.Migrated)
                {
                    // The token is cancelled before the new login starts, so a later failure of
                    // the old login is swallowed and cannot overwrite the status set by the new
                    // one.
                    originalLogin.Cancel();
                    await LoginFunction(userAccountModel, shouldThrow: true);
                }
                else
                {
                    // The original login's own outcome or exception decides the result.
                    await loginTask;
                }
                return;
            }

        }

        /// <summary>
        /// Maps each sign-in failure to a LoginStatus on the account; only no-response and
        /// invalid-response errors honour shouldThrow, and unknown errors always rethrow. A login
        /// whose token is cancelled has been replaced by a later one and sets no status.
        /// </summary>
        private async Task LoginFunction(UserAccountModel offlineAccount, bool shouldThrow, CancellationToken replaced = default)
        {
            // Catch clauses are tried in order, so a replaced login swallows every exception, even
            // unknown ones, before any status is written. HandlerMfaStatus swallows its own
            // errors, so only ReloginAsync and Subscribe reach these catches.
            try
            {
                var stopwatch = Stopwatch.StartNew();
                var reloggedUserAccount = await SessionService.ReloginAsync(offlineAccount, true);
                await HandlerMfaStatus(reloggedUserAccount);
                await _pushNotificationService.Subscribe(reloggedUserAccount);
            }
            catch (Exception) when (replaced.IsCancellationRequested)
            {
            }
            catch (LoginFailedException)
            {
                offlineAccount.LoginStatus = LoginStatus.NotLoggedIn;
            }
            catch (PasswordChangedException)
            {
                offlineAccount.LoginStatus = LoginStatus.NotLoggedIn;
            }
            catch (MfaRequiredException)
            {
                // A login that needs multi-factor authentication is sent to password sign-in
                // rather than marked offline.
                offlineAccount.LoginStatus = LoginStatus.PasswordSignIn;
            }
            catch (ApiErrorException)
            {
                offlineAccount.LoginStatus = LoginStatus.OfflineNotAvailable;
            }
            catch (ServerErrorException)
            {
                offlineAccount.LoginStatus = LoginStatus.OfflineNotAvailable;
            }
            catch (ServerNotRespondingException)
            {
                offlineAccount.LoginStatus = LoginStatus.OfflineNotAvailable;
                // Only LoginWithMigration asks for the rethrow, so that the caller can try
                // migration.
                if (shouldThrow)
                {
                    throw;
                }
            }
            catch (InvalidResponseException)
            {
                offlineAccount.LoginStatus= LoginStatus.OfflineNotAvailable;
                if (shouldThrow)
                {
                    throw;
                }
            }
            catch (Exception)
            {
                // Unknown errors are rethrown whatever shouldThrow says.
                offlineAccount.LoginStatus = LoginStatus.OfflineNotAvailable;
                throw;
            }
        }

        /// <summary>
        /// Runs only for a LoggedIn account that holds an MFA cookie. If the service reports MFA
        /// off or returns no info (?? false), the cookie is cleared and the account saved again.
        /// Every exception is ignored, so an MFA lookup never fails a login.
        /// </summary>
        private async Task HandlerMfaStatus(UserAccountModel reloggedUserAccount)
        {
            try
            {
                //Get mfa Status
                if (reloggedUserAccount.LoginStatus is LoginStatus.LoggedIn && reloggedUserAccount.MfaCookie != null)
                {
                    var mfa = (await _mfaService.GetMfaInfo(reloggedUserAccount))?.payload.multiFactorAuthentication ?? false;
                    if (!mfa)
                    {
                        //remove mfaCookie
                        reloggedUserAccount.MfaCookie = null;
                        // mfa is false on this path, so this always stores false.
                        reloggedUserAccount.MultiFactorAuthentication = mfa;
                        //store to local db again
                        await SessionService.AddOrUpdateUserAccountAsync(reloggedUserAccount);
                    }
                }
            }
            catch (Exception)
            {
                //ignored
            }
        }

        /// <summary>
        /// A null result from either call gives false, because a null count never equals 1.
        /// </summary>
        public bool HasSingleUserAccount()
        {
            var userAccounts = SessionService.GetServers();
            var sessions = SessionService.GetSessions();
            return userAccounts?.Count() == 1 && sessions?.Count() == 1;
        }

        /// <summary>
        /// Only the first account returned by GetServers is checked.
        /// </summary>
        public bool HasActiveSingleUserAccount()
        {
            var userAccount = SessionService.GetServers().FirstOrDefault();
            return userAccount.LoginStatus == LoginStatus.LoggedIn;
        }

        public async Task<bool> IsPushNotificationTokenStored()
        {
            var token = await _pushNotificationService.GetStoredToken();
            // A null or empty token counts as not stored.
            return !string.IsNullOrEmpty(token);
        }

        /// <summary>
        /// Sessions whose HasUserImage is anything other than false keep their current photo.
        /// </summary>
        public async Task RefreshRolePhotosFromCache()
        {
            var roles = SessionService.GetSessions();
            foreach (var role in roles)
            {
                if (role.HasUserImage is false)
                {
                    // ConfigureAwait(false) lets the following Photo assignments run off the
                    // calling context, for example on a thread-pool thread.
                    var cachedPhoto = await _userService.GetUserPhotoFromCacheAsync(role).ConfigureAwait(false);
                    role.Photo = cachedPhoto;
                }
            }
        }
    }
}
