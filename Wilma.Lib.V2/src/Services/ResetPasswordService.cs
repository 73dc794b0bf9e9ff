/*
 * Sends a password-reset request for a user to a Wilma server given by URI, after a local email
 * format check, and maps the server's reply to a ResetPasswordResult. ValidateEmail is public and
 * also serves as the first gate of SendResetPassowrdLink, so an invalid email returns before any
 * client is built.
 */
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Lib.V2.Utils;

namespace Wilma.Lib.V2.Services;

/// <inheritdoc cref="IResetPasswordService" />
public class ResetPasswordService : IResetPasswordService
{
    private readonly IResetPasswordDataSource _resetPasswordDataSource;

    private readonly IRestClientProvider _restClientProvider;

    public ResetPasswordService(IResetPasswordDataSource resetPasswordDataSource, IRestClientProvider restClientProvider)
    {
        _resetPasswordDataSource = resetPasswordDataSource;
        _restClientProvider = restClientProvider;
    }

    /// <inheritdoc/>
    public async Task<ResetPasswordResult> SendResetPassowrdLink(string wilmauri, string email, string username)
    {
        // The email is checked before the URI, so a bad email together with an empty URI reports
        // InvalidEmail.
        if (! ValidateEmail(email))
        {
            return ResetPasswordResult.InvalidEmail;
        }

        if (string.IsNullOrEmpty(wilmauri))
        {
            return ResetPasswordResult.UnknownError;
        }

        IWilmaRestClient client = _restClientProvider.GetSessionFreeRestClient(new Uri(wilmauri));
        var resetPasswordJson = await _resetPasswordDataSource.SendResetPasswordLinkAsync(client, username, email);

        // Only an exact, case-sensitive "ok" counts as success; any other result text becomes
        // UnknownError.
        if (resetPasswordJson.Result.Equals("ok"))
        {
            return ResetPasswordResult.Ok;
        }

        return ResetPasswordResult.UnknownError;
    }

    /// <inheritdoc/>
    public bool ValidateEmail(string email)
    {
        if (string.IsNullOrEmpty(email))
        {
            return false;
        }

        if (!email.Contains("@"))
        {
            return false;
        }

        if (string.IsNullOrEmpty(email.Substring(email.LastIndexOf('.') + 1)))
        {
            return false;
        }

        var at = email.Substring(email.IndexOf('@'));

        if (email.IndexOf('@') == 0)
        {
            return false;
        }

        if (at.Contains("."))
        {
            return true;
        }

        return false;
    }
}
