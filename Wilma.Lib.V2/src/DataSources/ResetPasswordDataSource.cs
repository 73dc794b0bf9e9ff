/*
 * Requests a password-reset link: the username and email go into a POST request to /forgotpasswd,
 * which the given client sends, and the method returns the client's result typed as
 * ResetPasswordJson.
 */
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources
{
    public class ResetPasswordDataSource : IResetPasswordDataSource
    {
        public async Task<ResetPasswordJson> SendResetPasswordLinkAsync(IWilmaRestClient client, string username, string email)
        {
            var resetPasswordRequest = new ResetPasswordPostRequest("/forgotpasswd")
            {
                Username = username,
                Email = email
            };
            var result = await client.PostAsync<ResetPasswordJson, ResetPasswordPostRequest>(resetPasswordRequest);
            return result;
        }
    }
}
