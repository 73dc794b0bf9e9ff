/*
 * Moves a stored user account whose Wilma URL matches a server's former URL over to that server's
 * current URL. The server list comes from the server service, and a failed fetch becomes an empty
 * list, so no account matches. On a match, the account is removed under its old id and saved again
 * with the new URL and a reset login status. If saving fails, the old values are restored, the
 * error is tracked, and the result reports no migration. MigrationCompleted fires after each
 * successful move.
 */
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Net;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Utils.Crashlytics.Analytics;

namespace Wilma.Lib.V2.Services;

public class WilmaMigrationService : IWilmaMigrationService
{
    private readonly IWilmaServerService _wilmaServerService;
    private readonly IUserAccountManager _userAccountManager;

    public event EventHandler MigrationCompleted;

    public WilmaMigrationService(IWilmaServerService wilmaServerService, IUserAccountManager userAccountManager)
    {
        _wilmaServerService = wilmaServerService;
        _userAccountManager = userAccountManager;
    }

    public async Task<MigrationResult> ValidateAndUpdateAccount(UserAccountModel userAccount)
    {
        var wilmaUrlEntities = await FetchWilmaServers();
        return await ValidateAndUpdateAccount(userAccount, wilmaUrlEntities);
    }

    public async Task<MigrationResult> ValidateAndUpdateAccount(UserAccountModel userAccount, List<WilmaUrlEntity> wilmaUrlEntities)
    {
        WilmaUrlEntity? migratedAddress = null;
        try
        {
            // The match ignores case, and the first matching entry wins if several share a former
            // URL.
            migratedAddress = wilmaUrlEntities.FirstOrDefault(x => x.FormerUrl.Equals(userAccount.WilmaUrl, StringComparison.InvariantCultureIgnoreCase));

            if (migratedAddress == null)
            {
                return new MigrationResult { Migrated = false };
            }

            // The id is built before the URL is overwritten, because it has to name the entry
            // stored under the old URL.
            var oldId = UserAccountModel.CreateId(userAccount.WilmaUrl, userAccount.Username);
            var migrationResult = new MigrationResult { OldAccount = userAccount };
            var oldUrl = userAccount.WilmaUrl;
            var oldLoginStatus = userAccount.LoginStatus;

            // Update account with new URL
            userAccount.WilmaUrl = migratedAddress.Url;
            userAccount.LoginStatus = Constants.Enumerators.LoginStatus.Other;

            try
            {
                // Removing the old-id entry first keeps it from lingering once the account is
                // saved with its new URL.
                await _userAccountManager.Remove(oldId);
                await _userAccountManager.AddOrUpdate(userAccount);
            }
            catch
            {
                // Rollback restores the in-memory model and stores it again, then rethrows so the
                // outer handler tracks the failure and returns Migrated = false.
                userAccount.WilmaUrl = oldUrl;
                userAccount.LoginStatus = oldLoginStatus;
                await _userAccountManager.AddOrUpdate(userAccount);
                throw;
            }

            migrationResult.NewAccount = userAccount;
            migrationResult.Migrated = true;
            // The event carries null event args and is raised only after both store calls succeed.
            MigrationCompleted?.Invoke(this, null);
            return migrationResult;
        }
        catch (Exception ex)
        {
            // This is also reached if the rollback save throws, so account_WilmaUrl may hold
            // either the old or the new URL.
            Analytics.TrackEvent("Wilma_migration", new Dictionary<string, string>
            {
                { "status", "error" },
                { "error", ex.Message },
                { "account_WilmaUrl", userAccount?.WilmaUrl },
                { "from", migratedAddress?.FormerUrl },
                { "to", migratedAddress?.Url }
            });
            return new MigrationResult { Migrated = false };
        }
    }

    /// <summary>
    /// Uses the same case-insensitive match as ValidateAndUpdateAccount but changes nothing.
    /// </summary>
    public bool ShouldMigrate(UserAccountModel userAccount, List<WilmaUrlEntity> wilmaUrlEntities)
    {
        var migratedAddress = wilmaUrlEntities.FirstOrDefault(x => x.FormerUrl.Equals(userAccount.WilmaUrl, StringComparison.InvariantCultureIgnoreCase));
        return migratedAddress != null;
    }

    /// <summary>
    /// Any exception becomes an empty list, which ValidateAndUpdateAccount then reports as Migrated
    /// = false.
    /// </summary>
    public async Task<List<WilmaUrlEntity>> FetchWilmaServers()
    {
        try
        {
            return await _wilmaServerService.FetchWilmaList();
        }
        catch
        {
            return [];
        }
    }
}
