using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Utils.Crashlytics.Crashes;
using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Core.ViewModels;

/// <summary>
/// Adding and removing accounts: the server list and server info, password and OpenID sign-in
/// through the session service, and the roles' photos.
/// </summary>
public class AddAccountViewModel : IAddAccountViewModel
{
    private readonly IWilmaServerService _wilmaServerService;
    private readonly IUserService _userService;
    private readonly IMessageService _messageService;
    private readonly IOpenIdAuthenticationProvider _openIdAuthenticationProvider;
    private readonly IAuthenticationProviderFactory _authenticationProviderFactory;

    public ISessionService SessionService { get; }

    public AddAccountViewModel(
        IWilmaServerService wilmaServerService,
        ISessionService sessionService,
        IUserService userService,
        IMessageService messageService,
        IOpenIdAuthenticationProvider openIdAuthenticationProvider,
        IAuthenticationProviderFactory authenticationProviderFactory)
    {
        _wilmaServerService = wilmaServerService;
        SessionService = sessionService;
        _userService = userService;
        _messageService = messageService;
        _openIdAuthenticationProvider = openIdAuthenticationProvider;
        _authenticationProviderFactory = authenticationProviderFactory;
    }

    /// <summary>
    /// A server in OpenID test mode offers no providers to the app; otherwise only providers with a
    /// name to show on their button are kept.
    /// </summary>
    public static List<OidcProvider> ValidateProviders(bool testMode, IEnumerable<OidcProvider>? providers)
    {
        if (testMode || providers is null)
        {
            return [];
        }

        return providers.Where(x => !string.IsNullOrEmpty(x?.Name)).ToList();
    }

    public async Task<ServerInfo?> FetchServerInfo(SelectedWilmaServer server)
    {
        return await FetchServerInfo(server.Url).ConfigureAwait(false);
    }

    public async Task<ServerInfo?> FetchServerInfo(string url)
    {
        return await _wilmaServerService.FetchServerInfo(url).ConfigureAwait(false);
    }

    /// <summary>
    /// The cached list is used while it is valid; an empty cache falls back to the server.
    /// </summary>
    public async Task<List<WilmaUrlEntity>?> FetchWilmaUrlEntityList()
    {
        var list = await _wilmaServerService.FetchWilmaListFromCache().ConfigureAwait(false);
        if (list is { Count: > 0 })
        {
            return list;
        }

        return await _wilmaServerService.FetchWilmaList().ConfigureAwait(false);
    }

    /// <summary>
    /// The session service signs the new account in, stores it and reads its roles. An account
    /// that needs a second sign-in step is stored with that status, the form key of this sign-in
    /// and no roles, so the code step can find it and finish the sign-in.
    /// </summary>
    public async Task<UserAccountModel?> Login(string url, string username, string password)
    {
        var account = new UserAccountModel
        {
            WilmaUrl = url,
            Username = username,
            Password = password
        };

        try
        {
            return await SessionService.ReloginAsync(account, true).ConfigureAwait(false);
        }
        catch (MfaRequiredException e)
        {
            account.FormKey = e.FormKey;
            account.LoginStatus = LoginStatus.LoginFailedMfa;
            await SessionService.AddOrUpdateUserAccountAsync(account).ConfigureAwait(false);
            return account;
        }
    }

    /// <summary>
    /// Registers through the provider's sign-in page, then signs the registered account in as for a
    /// password login.
    /// </summary>
    public async Task<UserAccountModel?> LoginOidc(OidcProvider provider, string wilmaUrl)
    {
        var account = await _openIdAuthenticationProvider.Register(provider, wilmaUrl).ConfigureAwait(false);
        return await SessionService.ReloginAsync(account, true).ConfigureAwait(false);
    }

    public UserAccountModel? FetchExistingUserAccount(string url, string username)
    {
        var id = UserAccountModel.CreateId(url, username);
        return SessionService.GetServers(x => x.Id.Equals(id, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
    }

    /// <summary>
    /// Sum of the unread messages of the roles that belong to the same account as the given user.
    /// </summary>
    public async Task<int> FetchBadgeCountAsync(UserModel userModel)
    {
        var count = 0;
        foreach (var role in SessionService.GetSessions(x => x.ParentId == userModel.ParentId))
        {
            count += await _messageService.GetUnreadMessageCount(role).ConfigureAwait(false);
        }

        return count;
    }

    /// <summary>
    /// A role keeps its current photo when the server has none for it.
    /// </summary>
    public async Task FetchUserPhotos(UserModel[] userModels)
    {
        foreach (var userModel in userModels)
        {
            var photo = await _userService.GetUserPhotoAsync(userModel).ConfigureAwait(false);
            if (photo is { Length: > 0 })
            {
                userModel.Photo = photo;
            }
        }
    }

    /// <summary>
    /// Signs out on the server and removes the account with its roles. A failed sign-out is
    /// reported and the account is removed anyway.
    /// </summary>
    public async Task Logout(UserAccountModel? userAccount)
    {
        if (userAccount is null)
        {
            return;
        }

        try
        {
            await _authenticationProviderFactory.GetLoginProvider(userAccount).Logout(userAccount).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            Crashes.TrackError(e);
        }

        await SessionService.RemoveUserAccountAsync(userAccount).ConfigureAwait(false);
    }
}
