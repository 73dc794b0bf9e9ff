/*
 * Sends a reset link for an email, a username and a server address, and checks an email
 * synchronously.
 */
using Wilma.Lib.V2.Utils;

namespace Wilma.Lib.V2.ViewModels.Contracts; 

public interface IResetPasswordViewModel {
    Task<ResetPasswordResult> SendResetPasswordLink(string email, string username, string serveraddr);
    bool ValidateEmail(string email);
}
