#nullable enable
namespace Wilma.Core.ViewModels.Contracts
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Wilma.Core.Services.Contracts;
    using Wilma.Lib.V2.DataSources.Json;
    using Wilma.Lib.V2.Models;
    using Wilma.Lib.V2.Net;
    using Wilma.Lib.V2.Utils;

    /// <summary>
    /// Handles adding accounts.
    /// </summary>
    public interface IAddAccountViewModel
    {
        /// <summary>
        /// Gets the session service for user handling.
        /// </summary>
        ISessionService SessionService { get; }

        /// <summary>
        /// Fetches server information.
        /// </summary>
        /// <param name="server">The server from which to fetch info.</param>
        /// <returns>Task and the server info or <see langword="null" />.</returns>
        Task<ServerInfo?> FetchServerInfo(SelectedWilmaServer server);

        /// <summary>
        /// Fetches server information.
        /// </summary>
        /// <param name="url">The server url from which to fetch info.</param>
        /// <returns>Task and the server info or <see langword="null" />.</returns>
        Task<ServerInfo?> FetchServerInfo(string url);

        /// <summary>
        /// Fetches information about supported servers.
        /// </summary>
        /// <returns>Task and the list of servers.</returns>
        Task<List<WilmaUrlEntity>?> FetchWilmaUrlEntityList();

        /// <summary>
        /// Login with the specified credentials.
        /// </summary>
        /// <param name="url">Url of the server to which to log in.</param>
        /// <param name="username">The username to log in with.</param>
        /// <param name="password">The password to log in with.</param>
        /// <returns>Task and the account info.</returns>
        Task<UserAccountModel?> Login(string url, string username, string password);

        /// <summary>
        /// Login with Oidc.
        /// </summary>
        /// <param name="provider">Provider of openID.</param>
        /// <param name="wilmaUrl">The Wilma URL.</param>
        /// <returns>Task and the account info.</returns>
        public Task<UserAccountModel?> LoginOidc(OidcProvider provider, string wilmaUrl);

        /// <summary>
        /// Find existing account. Fast doesn't do network fetch.
        /// </summary>
        /// <param name="url">Url of the host.</param>
        /// <param name="username">Username to find.</param>
        /// <returns>account model if found.</returns>
        UserAccountModel? FetchExistingUserAccount(string url, string username);

        /// <summary>
        /// Fetch badge counts for child users of <paramref name="userModel"/>.
        /// </summary>
        /// <param name="userModel">Parent user.</param>
        /// <returns>Task and the badge count.</returns>
        Task<int> FetchBadgeCountAsync(UserModel userModel);

        /// <summary>
        /// Fetch user photos for <paramref name="userModels"/>.
        /// </summary>
        /// <param name="userModels">User models to fetch photos for.</param>
        /// <returns>Task.</returns>
        Task FetchUserPhotos(UserModel[] userModels);

        /// <summary>
        /// Logout the account.
        /// </summary>
        /// <param name="userAccount">Account to log out.</param>
        /// <returns>Task.</returns>
        Task Logout(UserAccountModel? userAccount);
    }
}
