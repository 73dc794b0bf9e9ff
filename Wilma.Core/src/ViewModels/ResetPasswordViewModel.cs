using Wilma.Lib.V2.Services.Contracts;
using Wilma.Lib.V2.Utils;
using Wilma.Lib.V2.ViewModels.Contracts;

namespace Wilma.Core.ViewModels;

/// <summary>
/// Asks the school server to send a password reset link; a malformed e-mail is refused before any
/// call.
/// </summary>
public class ResetPasswordViewModel(IResetPasswordService resetPasswordService) : IResetPasswordViewModel
{
    private readonly IResetPasswordService _resetPasswordService = resetPasswordService;

    public async Task<ResetPasswordResult> SendResetPasswordLink(string email, string username, string serveraddr)
    {
        if (!ValidateEmail(email))
        {
            return ResetPasswordResult.InvalidEmail;
        }

        return await _resetPasswordService.SendResetPassowrdLink(serveraddr, email, username).ConfigureAwait(false);
    }

    public bool ValidateEmail(string email) => _resetPasswordService.ValidateEmail(email);
}
