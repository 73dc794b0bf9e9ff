/*
 * Each test builds its own Autofac container with TestHost.BuildContainer, resolves the view model
 * a screen would use, and runs one account job against the server at TestHost.Url. The server's
 * side is checked through the Web.Store collections. A container is disposed at the end of its
 * using scope, and a container built later reads the accounts and settings an earlier one stored.
 * The MFA and push tests use this to act out a new start of the app. Assertions use Assert.Same
 * where the session service must hand back the very object Login returned.
 */
using Autofac;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Lib.V2.Utils;
using Wilma.Lib.V2.ViewModels.Contracts;
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Tests;

/// <summary>
/// The account jobs, each from the view model a screen resolves, against the school-server
/// replacement. One class, so the jobs run one after another on the shared server.
/// </summary>
public class AccountJobTests
{
    [Fact]
    public async Task AddAccountByPassword()
    {
        using var container = TestHost.BuildContainer();
        var viewModel = container.Resolve<IAddAccountViewModel>();

        // FetchServerInfo is called here with a SelectedWilmaServer and later with a plain URL
        // string. ValidateProviders filters the server's OIDC providers by its test-mode flag, and
        // the provider named "School sign-in" must survive that filter.
        var serverInfo = await viewModel.FetchServerInfo(new SelectedWilmaServer { Url = TestHost.Url });
        Assert.Contains(AddAccountViewModel.ValidateProviders(serverInfo.OIDC_test_mode, serverInfo.OIDC_Providers), p => p.Name == "School sign-in");
        Assert.Contains(await viewModel.FetchWilmaUrlEntityList(), e => e.Url == TestHost.Url);

        // A wrong password throws LoginFailedException and must store nothing, so the session
        // service still reports no accounts afterwards.
        await Assert.ThrowsAsync<LoginFailedException>(() => viewModel.Login(TestHost.Url, "teacher", "wrong"));
        Assert.False(viewModel.SessionService.HasExistingUserAccounts);

        var account = await viewModel.Login(TestHost.Url, "teacher", "teacher123");
        // Assert.Same proves the lookup by URL and username returns the stored account object
        // itself.
        Assert.Same(account, viewModel.FetchExistingUserAccount(TestHost.Url, "teacher"));
        // Assert.Single fails unless the teacher has exactly one role session under the account.
        var role = Assert.Single(viewModel.SessionService.GetSessions(r => r.ParentId == account.Id));
        Assert.Equal("!0011", role.Slug);
        // With a single role, TrySetInitialRoleAsync picks that role, and the account becomes
        // SelectedServer.
        Assert.Same(role, await viewModel.SessionService.TrySetInitialRoleAsync());
        Assert.Equal(account, viewModel.SessionService.SelectedServer);
    }

    [Fact]
    public async Task AddAccountByOpenIdAndSignInAgain()
    {
        using var container = TestHost.BuildContainer();
        var viewModel = container.Resolve<IAddAccountViewModel>();
        // Single() also checks that the server offers exactly one OIDC provider.
        var provider = (await viewModel.FetchServerInfo(TestHost.Url)).OIDC_Providers.Single();

        // An OIDC sign-in stores the e-mail address as the username and marks the account with
        // HasOpenId.
        var account = await viewModel.LoginOidc(provider, TestHost.Url);
        Assert.Equal("teacher@school.example", account.Username);
        Assert.True(account.HasOpenId);
        Assert.Contains(viewModel.SessionService.GetSessions(), r => r.ParentId == account.Id);

        // OidcReLogin must produce a fresh non-empty form key. ProviderName maps the account's
        // OidcClientID back to the provider's display name.
        var again = await container.Resolve<IReLoginViewModel>().OidcReLogin(account);
        Assert.Equal("School sign-in", container.Resolve<IReLoginViewModel>().ProviderName(account.OidcClientID));
        Assert.False(string.IsNullOrEmpty(again.FormKey));
    }

    [Fact]
    public async Task MfaCodeTrustsTheDevice()
    {
        using var container = TestHost.BuildContainer();
        // The guardian's password sign-in does not throw. It returns an account whose LoginStatus
        // asks for an MFA code.
        var account = await container.Resolve<IAddAccountViewModel>().Login(TestHost.Url, "guardian", "guardian123");
        Assert.Equal(LoginStatus.LoginFailedMfa, account.LoginStatus);

        var mfa = container.Resolve<IMfaViewModel>();
        // The code "000000" is refused and "123456" is accepted. SaveMfaLoginStatus then stores
        // the guardian's two role sessions.
        Assert.False((await mfa.CheckMfaCode(account, "000000")).Success);
        var response = await mfa.CheckMfaCode(account, "123456");
        Assert.True(response.Success);
        await mfa.SaveMfaLoginStatus(account, response);
        Assert.Equal(2, mfa.SessionService.GetSessions(r => r.ParentId == account.Id).Count());

        // A new start of the app: the stored cookie lets the password sign-in pass without a code.
        using var restarted = TestHost.BuildContainer();
        // The second container shares only the stored data. ReloginAsync is called with true as
        // its second argument, and the role count stays at 2, so no duplicates are added.
        var session = restarted.Resolve<ISessionService>();
        var signedIn = await session.ReloginAsync(account, true);
        Assert.False(string.IsNullOrEmpty(signedIn.FormKey));
        Assert.Equal(2, session.GetSessions(r => r.ParentId == account.Id).Count());
    }

    [Fact]
    public async Task SwitchRoleSignInAgainAndRemoveAccount()
    {
        using var container = TestHost.BuildContainer();
        var viewModel = container.Resolve<IAddAccountViewModel>();
        var session = viewModel.SessionService;
        var account = await viewModel.Login(TestHost.Url, "pupil", "pupil123");
        // Single() checks that the pupil has exactly one role.
        var role = session.GetSessions(r => r.ParentId == account.Id).Single();

        // Selecting a role sets SelectedUserRole and moves the role to the front of the
        // last-selected list.
        await session.SetSelectedUserAsync(role);
        Assert.Equal(role, session.SelectedUserRole);
        Assert.Equal(role, (await session.GetLastSelectedRoles()).First());

        // Signing in again changes the session part of every form key, roles included.
        var oldKey = account.FormKey;
        // ReloginAsync updates the same account object in place, which is why the old key is
        // captured first.
        await session.ReloginAsync(account);
        Assert.NotEqual(oldKey, account.FormKey);
        // Split(':')[2] compares the third colon-separated field of the account's key and the
        // role's key.
        Assert.Equal(account.FormKey.Split(':')[2], role.FormKey.Split(':')[2]);

        // Logout removes both the server entry and every role session whose ParentId is the
        // account's Id.
        await viewModel.Logout(account);
        Assert.DoesNotContain(session.GetServers(), a => a.Id == account.Id);
        Assert.DoesNotContain(session.GetSessions(), r => r.ParentId == account.Id);
    }

    [Fact]
    public async Task ResetPassword()
    {
        using var container = TestHost.BuildContainer();
        var viewModel = container.Resolve<IResetPasswordViewModel>();
        // The store is shared by all tests, so the count is taken first and compared relatively.
        var asked = Web.Store.ResetRequests.Count;

        // ValidateEmail rejects text without '@'. "teacher@school" has no dot in its domain, and
        // SendResetPasswordLink returns InvalidEmail for it without sending a request.
        Assert.False(viewModel.ValidateEmail("teacher.school.example"));
        Assert.Equal(ResetPasswordResult.InvalidEmail, await viewModel.SendResetPasswordLink("teacher@school", "teacher", TestHost.Url));
        Assert.Equal(asked, Web.Store.ResetRequests.Count);

        // A valid address returns Ok and adds exactly one request.
        Assert.Equal(ResetPasswordResult.Ok, await viewModel.SendResetPasswordLink("teacher@school.example", "teacher", TestHost.Url));
        Assert.Equal(asked + 1, Web.Store.ResetRequests.Count);
    }

    [Fact]
    public async Task PushRegistrationAtStartAndRemoval()
    {
        // The first container saves a device token and adds the teacher account. It is disposed
        // before the next start.
        using (var first = TestHost.BuildContainer())
        {
            await first.Resolve<ITokenHandler>().SaveToken("device-token");
            await first.Resolve<IAddAccountViewModel>().Login(TestHost.Url, "teacher", "teacher123");
        }

        // The next start signs the stored accounts in again and registers the device with each.
        using var container = TestHost.BuildContainer();
        // Init is called with the Android device type before any sign-in. The resulting
        // registration records DeviceType "4".
        container.Resolve<IPushNotificationService>().Init(Wilma.Lib.V2.Constants.WilmaApi.PushDeviceType.Android);
        var main = container.Resolve<IMainViewModel>();
        // InitializeSessionsAsync loads the stored accounts without signing them in. Only
        // SetUpUserAccounts signs them in and registers the token.
        await main.InitializeSessionsAsync();
        Assert.False(main.HasSignedInUserAccount());
        await main.SetUpUserAccounts();
        Assert.True(main.HasSignedInUserAccount());
        Assert.Contains(Web.Store.PushRegistrations, p => p.Channel == "device-token" && p.DeviceType == "4");

        // Unsubscribing removes every registration for the token's channel.
        await container.Resolve<ISettingsViewModel>().UnsubscribePushNotifications();
        Assert.DoesNotContain(Web.Store.PushRegistrations, p => p.Channel == "device-token");
    }
}
